using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TalnoTor.Configuration.DesignTime;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Modal editor that picks an operation of the configured module from the security tables.
    /// </summary>
    internal class IxtelixRestrictionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// The dialog refuses to open, by throwing, while no module is configured; only OK
        /// replaces the value.
        /// </summary>
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            if ( provider != null )
            {
                IWindowsFormsEditorService wfes = provider.GetService( typeof( IWindowsFormsEditorService ) ) as IWindowsFormsEditorService;
                if ( wfes != null )
                {
                    ObjectContext objectContext = new ObjectContext( IxtelixSettings.Settings.ConnectionString );
                    IxtelixFormOperationsRestrictionEditor editor = new IxtelixFormOperationsRestrictionEditor( objectContext );
                    if ( wfes.ShowDialog( editor ) == DialogResult.OK )
                    {
                        value = editor.Value;
                    }
                }
            }
            return value;
        }
    }
}
