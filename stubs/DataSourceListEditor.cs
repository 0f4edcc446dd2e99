// Stand-in for the Windows Forms designer's DataSourceListEditor, which Mono's System.Design
// lacks: drops down the data sources on the design surface (the BindingSource components of the
// edited component's container) by their site names, and gives the chosen one.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;

namespace System.Windows.Forms.Design
{
    public class DataSourceListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ComponentCollection components = ((DesignerActionList)context.Instance).Component.Site.Container.Components;
            ListBox names = new ListBox();
            names.Items.AddRange(components.OfType<BindingSource>().Select(source => source.Site.Name).ToArray());
            object name = DesignBindingPicker.DropDown(provider, names);
            return name == null ? value : components[(string)name];
        }
    }
}
