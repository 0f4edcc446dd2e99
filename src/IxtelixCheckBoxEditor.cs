/*
 * A property-grid type editor that, once asked for its edit style, subscribes itself through
 * reflection to the edited instance's PropertyChanged event and keeps CheckedValue and
 * UncheckedValue consistent with IsNumeric. While IsNumeric is true, each change to either value
 * must parse as an integer or a FormatException is raised. Switching IsNumeric on keeps valid
 * values or resets both to "1"/"0"; switching it off always resets both to "S"/"N". Every property
 * is read and written by name, so the instance must expose these properties with the types the
 * casts expect.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using TalnoTor.Windows.Forms;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Editor para o combobox check box.
    /// </summary>
    internal class IxtelixCheckBoxEditor : UITypeEditor
    {
        /// <summary>
        /// Each time the property grid asks for the edit style, this editor's handler is attached
        /// to the instance's PropertyChanged event, once per instance.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Get notified when the value is changed  
            AddEventHandler(context.Instance, "ControlPropertyChanged");

            return base.GetEditStyle(context);
        }

        void AddEventHandler(object target, string methodName)
        {
            System.Reflection.EventInfo eventInfo = target.GetType().
                GetEvent("PropertyChanged");
            Delegate handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodName);
            // Delegates built for the same target object and method compare equal, so removing
            // before adding keeps repeated GetEditStyle calls from stacking duplicate
            // subscriptions.
            eventInfo.RemoveEventHandler(target, handler);
            eventInfo.AddEventHandler(target, handler);
        }

        void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CheckedValue" || e.PropertyName == "UncheckedValue")
            {
                // A non-integer value throws out of the event handler to whatever code raised
                // PropertyChanged; non-numeric instances accept any text.
                if (IsNumeric(sender))    
                   ValidateProperty(sender, e.PropertyName);                
            }
            else if (e.PropertyName == "IsNumeric")
            {
                if (IsNumeric(sender))
                {
                    try
                    {
                        // If CheckedValue fails, UncheckedValue is never checked and both are
                        // reset, even when only one was invalid; e.g. "1"/"x" becomes "1"/"0".
                        this.ValidateProperty(sender, "CheckedValue");
                        this.ValidateProperty(sender, "UncheckedValue");
                    }
                    catch (FormatException)
                    {
                        this.SetText(sender, "CheckedValue", "1");
                        this.SetText(sender, "UncheckedValue", "0");
                    }
                }
                else if (!IsNumeric(sender))
                {
                    // Turning numeric off discards the previous values, including valid ones such
                    // as "1"/"0".
                    this.SetText(sender, "CheckedValue", "S");
                    this.SetText(sender, "UncheckedValue", "N");
                }
            }
        }

        private void ValidateProperty(object sender, string property)
        {
            try
            {
                // Accepts only values in the Int32 range: "12" passes, "1.5" throws
                // FormatException, "99999999999" throws OverflowException, null throws
                // ArgumentNullException; all three become one FormatException.
                int.Parse(this.GetText(sender, property));
            }
            catch(Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentNullException)
            {
               throw new FormatException("Valor inválido, somente valores numéricos são aceitos");
            }
        }

        private bool IsNumeric(object sender)
        {
            return (bool)(sender.GetType().GetProperty("IsNumeric").GetValue(sender, null));
        }

        private string GetText(object sender, string property)
        {
            return (string)(sender.GetType().GetProperty(property).GetValue(sender, null));
        }

        private void SetText(object sender, string property, string message)
        {
             sender.GetType().GetProperty(property).
                SetValue(sender, message, null);
        }
    }
}
