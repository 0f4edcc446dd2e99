/*
 * Modal property editor that opens IxtelixFormEagerLoadEditor for a binding navigator whose
 * FetchMode is Eager, and returns the form's Value when the user confirms. The navigator comes
 * either straight from the edited instance or, when editing goes through
 * IxtelixBindingNavigatorActionList, from that list's non-public LinkedControl field read by
 * reflection. Any other case shows a message and keeps the old value.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System;
using TalnoTor.Windows.Forms;
using System.Reflection;
using TalnoTor.EntityFramework.ComponentModel;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    internal class IxtelixEagerLoadEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // http://msdn.microsoft.com/en-us/library/ms171849(v=VS.90).aspx
            if (provider != null)
            {
                // Without the editor service no dialog can be shown, so the value comes back
                // unchanged.
                IWindowsFormsEditorService service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (service != null)
                {
                    IxtelixBindingNavigatorBase linkedControl = null;

                    // The exact-type check means subclasses of the action list fall through, leaving
                    // linkedControl null and showing the message; any navigator is taken.
                    if (context.Instance.GetType() == typeof(IxtelixBindingNavigatorActionList))
                    {
                        IxtelixBindingNavigatorActionList actionList = (IxtelixBindingNavigatorActionList)context.Instance;
                        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                        // The field is looked up by name among non-public instance fields; its
                        // value must be an IxtelixBindingNavigatorBase, or the cast below throws.
                        FieldInfo fieldInfo = actionList.GetType().GetField("LinkedControl", flags);
                        linkedControl = (IxtelixBindingNavigatorBase)fieldInfo.GetValue(actionList);
                    }
                    else if (context.Instance is IxtelixBindingNavigatorBase)
                    {
                        linkedControl = (IxtelixBindingNavigatorBase)context.Instance;
                    }

                    // A navigator in any other fetch mode, or none at all, falls through to the
                    // message.
                    if (linkedControl != null && linkedControl.FetchMode == FetchModeEnum.Eager)
                    {
                        IxtelixFormEagerLoadEditor editor = new IxtelixFormEagerLoadEditor(linkedControl);
                        // Only OK replaces the value; any other dialog result keeps the old one.
                        if (service.ShowDialog(editor) == DialogResult.OK)
                        {
                            value = editor.Value;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Just for eager fetch mode");
                    }
                }
            }

            return value;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // No preview box is painted beside the value in the property grid.
            return false;
        }
    }
}
