// Stand-in for the Windows Forms designer's DesignBindingEditor, which Mono's System.Design lacks:
// drops down the members of the BindingSource components on the design surface, as
// "bindingSource.Member", and gives the chosen one as a DesignBinding.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;

namespace System.Windows.Forms.Design
{
    public class DesignBindingEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ListBox members = new ListBox { DisplayMember = "Text" };
            foreach (BindingSource source in ((DesignerActionList)context.Instance).Component.Site.Container.Components.OfType<BindingSource>())
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(source))
                    members.Items.Add(new { Text = source.Site.Name + "." + property.Name, Binding = new DesignBinding(source, property.Name) });
            }
            object member = DesignBindingPicker.DropDown(provider, members);
            return member == null ? value : TypeDescriptor.GetProperties(member)["Binding"].GetValue(member);
        }
    }
}
