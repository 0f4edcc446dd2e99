using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Reflection;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// CRUD Editor
    /// </summary>
    class IxtelixCrudEditor : UITypeEditor
    {
        /// <summary>
        /// Get Edit Style
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            // Modal makes the property grid show an ellipsis button that opens the picker dialog.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Base type of the forms that the picker lists.
        /// </summary>
        protected virtual Type FormBaseType
        {
            get { return typeof( IxtelixFormCrudBase ); }
        }

        /// <summary>
        /// Lets the user pick a form type derived from FormBaseType. The incoming value is
        /// returned unchanged when there is no provider or editor service, or the dialog is not
        /// confirmed with OK.
        /// </summary>
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            if ( provider != null )
            {
                IWindowsFormsEditorService wfes = provider.GetService( typeof( IWindowsFormsEditorService ) ) as IWindowsFormsEditorService;

                if ( wfes != null )
                {
                    // This is an exact type match. When the editor is opened from the smart tag,
                    // the instance is the action list and the control is read from its non-public
                    // LinkedControl field. Otherwise the instance itself must be a
                    // IxtelixLookupFieldBase, or the cast throws.
                    if ( context.Instance.GetType() == typeof( IxtelixLookupFieldActionList ) )
                    {
                        IxtelixLookupFieldActionList instance = ( IxtelixLookupFieldActionList )context.Instance;

                        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                        // LinkedControl must be found as a non-public instance field, not a
                        // property.
                        FieldInfo fieldInfo = instance.GetType().GetField( "LinkedControl", flags );
                        object instanceLinkedControl = fieldInfo.GetValue( instance );

                        IxtelixFormPickerEditor ixtelixFormPickerEditor = new IxtelixFormPickerEditor( ( IxtelixLookupFieldBase )instanceLinkedControl, FormBaseType );
                        if ( wfes.ShowDialog( ixtelixFormPickerEditor ) == DialogResult.OK )
                        {
                            value = ixtelixFormPickerEditor.Value;
                        }
                    }
                    else
                    {
                        IxtelixFormPickerEditor ixtelixFormPickerEditor = new IxtelixFormPickerEditor( ( IxtelixLookupFieldBase )context.Instance, FormBaseType );

                        if ( wfes.ShowDialog( ixtelixFormPickerEditor ) == DialogResult.OK )
                        {
                            value = ixtelixFormPickerEditor.Value;
                        }
                    }
                }
            }
            return value;
        }

        public override bool GetPaintValueSupported( ITypeDescriptorContext context ) 
        { 
            // No preview is painted next to the value.
            return false; 
        }
    }
}
