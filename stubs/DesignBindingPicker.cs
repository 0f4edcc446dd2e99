// Stand-in for the Windows Forms designer's internal DesignBindingPicker, which Mono's
// System.Design lacks: drops down the members of a data source and gives the chosen one.
using System.ComponentModel;

namespace System.Windows.Forms.Design
{
    public class DesignBindingPicker
    {
        private DesignBindingPicker()
        {
        }

        /// <summary>
        /// Lists rootDataSource's members in a drop-down (the toolkit passes no rootDataMember); a
        /// click chooses one. Returns null when nothing is chosen.
        /// </summary>
        public DesignBinding Pick(ITypeDescriptorContext context, IServiceProvider provider, bool showDataSources, bool showDataMembers, bool selectListMembers, object rootDataSource, string rootDataMember, DesignBinding initialSelection)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            ListBox members = new ListBox();
            if (rootDataSource != null)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(rootDataSource))
                    members.Items.Add(property.Name);
            }
            members.Click += delegate { service.CloseDropDown(); };
            service.DropDownControl(members);
            return members.SelectedItem == null ? null : new DesignBinding(rootDataSource, (string)members.SelectedItem);
        }
    }
}
