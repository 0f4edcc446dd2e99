/*
 * Drop-down editor that lets the user pick a data member from the edited object's LookupSource
 * value. It reuses the framework's non-public DesignBindingPicker and DesignBinding types, which
 * it loads by name through reflection. The types are resolved lazily and cached, and a single
 * picker instance is created and reused. EditValue wraps the current value with LookupSource as a
 * DesignBinding, hands it to the picker's Pick method, and returns the DataMember of the binding
 * that comes back.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    internal class IxtelixLookupSourceDataMemberFieldEditor : UITypeEditor
    {
        #region Fields

        Type _designBindingPickerType;
        Type _designBindingType;
        object _designBindingPicker;

        #endregion

        #region Properties

        Type DesignBindingPickerType
        {
            get
            {
                // Resolved once by assembly-qualified name and cached for later calls.
                if ( _designBindingPickerType == null )
                {
                    _designBindingPickerType = Type.GetType( "System.Windows.Forms.Design.DesignBindingPicker, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" );
                }
                return _designBindingPickerType;
            }
        }

        Type DesignBindingType
        {
            get
            {
                if ( _designBindingType == null )
                {
                    _designBindingType = Type.GetType( "System.Windows.Forms.Design.DesignBinding, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" );
                }
                return _designBindingType;
            }
        }

        object DesignBindingPicker
        {
            get
            {
                if ( _designBindingPicker == null )
                {
                    // The true argument allows a non-public constructor. One picker is created per
                    // editor instance and reused for every edit.
                    _designBindingPicker = Activator.CreateInstance( DesignBindingPickerType, true );
                }
                return _designBindingPicker;
            }
        }

        #endregion

        #region Override Methods

        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }

        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            if ( provider != null && context.Instance != null )
            {
                // Without a provider, an instance, or a LookupSource property on the instance, the
                // incoming value is returned unchanged.
                PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties( context.Instance )["LookupSource"];
                if ( propertyDescriptor != null )
                {
                    object lookupSource = propertyDescriptor.GetValue( context.Instance );
                    // Builds the current selection. The value must be a string or null for the
                    // cast.
                    object oldSelection = Activator.CreateInstance( DesignBindingType, new object[] { lookupSource, (string)value } );

                    object designBinding = InvokePickMethodFromDesignBindingPicker( context, provider, lookupSource, oldSelection );
                    // A null LookupSource or a null result from Pick keeps the old value.
                    // Otherwise the chosen binding's DataMember becomes the new value.
                    if ( lookupSource != null && designBinding != null )
                    {
                        value = designBinding.GetType().GetProperty( "DataMember" ).GetValue( designBinding, null );
                    }
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.DropDown;
        }

        #endregion

        #region Virtual Methods

        object InvokePickMethodFromDesignBindingPicker( ITypeDescriptorContext context, IServiceProvider provider, object lookupSource, object oldSelection )
        {
            BindingFlags pickBindingFlag = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            object[] pickParameters = new object[] { context, provider, false, true, false, lookupSource, string.Empty, oldSelection };
            // The eight arguments are matched positionally against the picker's public instance
            // Pick method. If nothing matches, InvokeMember throws MissingMethodException.
            return DesignBindingPickerType.InvokeMember( "Pick", pickBindingFlag, null, DesignBindingPicker, pickParameters );
        }

        #endregion

    }
}
