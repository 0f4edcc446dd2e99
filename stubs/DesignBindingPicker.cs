// Stand-in for the Windows Forms designer's internal DesignBindingPicker, which Mono's
// System.Design lacks: drops down the members of a data source and gives the chosen one.
using System.ComponentModel;

namespace System.Windows.Forms.Design
{
    public class DesignBindingPicker
    {
        internal DesignBindingPicker()
        {
        }

        /// <summary>
        /// Lists rootDataSource's members in a drop-down (the toolkit passes no rootDataMember); a
        /// click chooses one. Returns null when nothing is chosen.
        /// </summary>
        public DesignBinding Pick(ITypeDescriptorContext context, IServiceProvider provider, bool showDataSources, bool showDataMembers, bool selectListMembers, object rootDataSource, string rootDataMember, DesignBinding initialSelection)
        {
            ListBox members = new ListBox();
            if (rootDataSource != null)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(rootDataSource))
                    members.Items.Add(property.Name);
            }
            object member = DropDown(provider, members);
            return member == null ? null : new DesignBinding(rootDataSource, (string)member);
        }

        /// <summary>
        /// Drops list down under the property until a click; gives the chosen item, or null when
        /// nothing is chosen.
        /// </summary>
        internal static object DropDown(IServiceProvider provider, ListBox list)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            list.Click += delegate { service.CloseDropDown(); };
            service.DropDownControl(list);
            return list.SelectedItem;
        }
    }
}
