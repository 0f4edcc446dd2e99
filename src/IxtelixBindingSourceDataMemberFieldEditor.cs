/*
 * Drop-down property editor that lets the user pick a data member of the edited object's
 * DataSource with the Windows Forms designer's binding picker, reached through reflection.
 * EditValue reads DataSource from the instance and wraps it, with the current string, into a
 * DesignBinding. It passes both to the picker's Pick method and returns the chosen DataMember
 * string. The picker type, the DesignBinding type and one picker instance are created lazily and
 * reused for later edits through this editor instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Reflection;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    internal class IxtelixBindingSourceDataMemberFieldEditor : UITypeEditor
    {
        private Type _designBindingPickerType = null;

        private Type DesignBindingPickerType
        {
            get
            {
                // Type.GetType returns null if the assembly cannot be loaded; a null result is not
                // cached, so the lookup is retried on the next access.
                if (_designBindingPickerType == null)
                    _designBindingPickerType = Type.GetType("System.Windows.Forms.Design.DesignBindingPicker, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");

                return _designBindingPickerType;
            }
        }

        private Type _designBindingType = null;

        private Type DesignBindingType
        {
            get
            {
                if (_designBindingType == null)
                    _designBindingType = Type.GetType("System.Windows.Forms.Design.DesignBinding, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                return _designBindingType;
            }
        }

        private object _designBindingPicker = null;

        private object DesignBindingPicker
        {
            get
            {
                if (_designBindingPicker == null)
                    _designBindingPicker = Activator.CreateInstance(DesignBindingPickerType, true);

                return _designBindingPicker;
            }
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // http://msdn.microsoft.com/es-es/library/system.componentmodel.design.designerinterfaces.aspx
            // http://msdn.microsoft.com/en-us/library/system.design.ibindingservice(v=vs.90).aspx
            if (provider != null && context.Instance != null)
            {
                // Without a DataSource property on the instance, the value comes back unchanged.
                PropertyDescriptor property = TypeDescriptor.GetProperties(context.Instance)["DataSource"];
                if (property != null)
                {
                    object dataSource = property.GetValue(context.Instance);
                    // The current value must be a string or null; it becomes the DataMember of the
                    // old selection handed to the picker.
                    object oldSelection = Activator.CreateInstance(this.DesignBindingType, dataSource, (string)value);
                    object newSelection = this.InvokePickMethodFromDesignBindingPicker(context, provider, dataSource, oldSelection);
                    // A null result from Pick, or a null data source, keeps the old value.
                    if (dataSource != null && newSelection != null)
                    {
                        // DataMember is read by reflection because the selection's type is only
                        // known at run time.
                        value = newSelection.GetType().GetProperty("DataMember").GetValue(newSelection, null);
                    }
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        private object InvokePickMethodFromDesignBindingPicker(ITypeDescriptorContext context, IServiceProvider provider, object dataSource, object oldSelection)
        {
            BindingFlags invokeMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // The arguments must match Pick's parameters in count and order; an empty string is
            // passed as the member before the old selection.
            object[] arguments = new object[]
            {
                context, provider, false, true, false, dataSource, string.Empty, oldSelection
            };

            return DesignBindingPickerType.InvokeMember("Pick", invokeMethod, null, DesignBindingPicker, arguments);
        }
    }
}
