// Stand-in for the Windows Forms designer's DataMemberFieldEditor, which Mono's System.Design
// lacks: drops down the fields of the edited instance's data source (the list that its
// ComplexBindingProperties name) through the DesignBindingPicker stand-in, and gives the chosen
// field's name.
using System.ComponentModel;
using System.Drawing.Design;

namespace System.Windows.Forms.Design
{
    public class DataMemberFieldEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ComplexBindingPropertiesAttribute binding = (ComplexBindingPropertiesAttribute)TypeDescriptor.GetAttributes(context.Instance)[typeof(ComplexBindingPropertiesAttribute)];
            object dataSource = TypeDescriptor.GetProperties(context.Instance)[binding.DataSource].GetValue(context.Instance);
            DesignBinding field = new DesignBindingPicker().Pick(context, provider, false, true, false, dataSource, string.Empty, new DesignBinding(dataSource, (string)value));
            return field == null ? value : field.DataMember;
        }
    }
}
