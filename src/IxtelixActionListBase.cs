/*
 * Supplies a designer action list that reads and writes one data binding on the designed control,
 * chosen by property name. GetBind finds the control's Binding for a property and wraps its data
 * source and member in a DesignBinding built by reflection, so smart-tag properties can show it.
 * SetBind accepts either a string or an object exposing DataSource and DataMember. It converts a
 * string through a converter on this list. For a non-null object it replaces the control's binding
 * inside a designer transaction. Both methods keep their latest result in boundSelectedValue.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    internal class IxtelixActionListBase : DesignerActionList
    {
        /// <summary>
        /// Holds the last DesignBinding built by GetBind or the value given to SetBind; a string
        /// passed to SetBind is stored after conversion but does not change the control's bindings.
        /// </summary>
        private object boundSelectedValue;
        internal readonly IComponent LinkedControl;
        /// <summary>
        /// The designer whose Component is cast to Control when bindings are rewritten, and which
        /// wraps the string conversion context in SetBind.
        /// </summary>
        internal readonly ControlDesigner ControlOwner;

        public IxtelixActionListBase(IComponent component, ControlDesigner controlDesigner)
            : base(component)
        {
            ControlOwner = controlDesigner;
            LinkedControl = component;
        }

        /// <summary>
        /// Asks the linked component's design site, as .NET's own DesignerActionList does; Mono's
        /// DesignerActionList.GetService always returns null and is not virtual.
        /// </summary>
        public new object GetService(Type serviceType)
        {
            if (Component != null && Component.Site != null)
                return Component.Site.GetService(serviceType);
            return null;
        }

        internal PropertyDescriptor GetPropertyByName(string propName)
        {
            // Lookup goes through TypeDescriptor rather than plain reflection, so properties
            // supplied by type description providers are found too; an unknown name throws instead
            // of returning null.
            PropertyDescriptor property = TypeDescriptor.GetProperties(LinkedControl)[propName];
            if (null == property)
            {
                throw new ArgumentException("Matching property not found.", propName);
            }
            else
            {
                return property;
            }
        }

        internal void SetBind(string linkControlProp, object value, string currentPropName)
        {
            if (value is string)
            {
                // currentPropName must name a property of this action list, not of the control;
                // that property's converter turns the string into the stored value, with an
                // EditorServiceContextEx around ControlOwner as context.
                PropertyDescriptor currentBindingSourceProperty = TypeDescriptor.GetProperties(this)[currentPropName];
                TypeConverter converter = currentBindingSourceProperty.Converter;
                this.boundSelectedValue = converter.ConvertFrom(new EditorServiceContextEx(ControlOwner), CultureInfo.InvariantCulture, value);
            }
            else
            {
                this.boundSelectedValue = value;
                // A null value is stored but leaves the control's existing binding untouched; any
                // other object must expose DataSource and DataMember properties, such as a
                // DesignBinding.
                if (value != null)
                {
                    object dataSource = TypeDescriptor.GetProperties(this.boundSelectedValue)["DataSource"].GetValue(this.boundSelectedValue);
                    string dataMember = (string)TypeDescriptor.GetProperties(this.boundSelectedValue)["DataMember"].GetValue(this.boundSelectedValue);
                    this.SetSelectedValueBinding(linkControlProp, dataSource, dataMember);
                }
            }
        }

        internal object GetBind(string propertyName)
        {
            Binding selectedValueBinding = this.GetSelectedValueBinding(propertyName);
            // With no binding for the property, both parts are null, so the result is an empty
            // DesignBinding rather than null.
            string dataMember = (selectedValueBinding == null) ? null : selectedValueBinding.BindingMemberInfo.BindingMember;
            object dataSource = (selectedValueBinding == null) ? null : selectedValueBinding.DataSource;

            // The DesignBinding type is resolved by name from the assembly that defines
            // ControlDesigner and built through its (object, string) constructor.
            string designBindingTypeName = string.Format(CultureInfo.InvariantCulture, "System.Windows.Forms.Design.DesignBinding, {0}", typeof(ControlDesigner).Assembly.FullName);
            boundSelectedValue = TypeDescriptor.CreateInstance(null, Type.GetType(designBindingTypeName), new Type[2]
            {
                typeof(object),
                typeof(string)},
                new object[2]
                {
                    dataSource,
                    dataMember
                });

            return boundSelectedValue;
        }

        private void SetSelectedValueBinding(string linkControlProp, object dataSource, string dataMember)
        {
            Control control = (Control)this.ControlOwner.Component;
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            IComponentChangeService changeService = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(control)["DataBindings"];

            // Both services come from the component's site; without either, the bindings are left
            // as they are and only a debug assertion fires.
            if (host != null && changeService != null)
            {
                // The transaction groups the remove and the add into one undoable step.
                using (DesignerTransaction designerTransaction = host.CreateTransaction("TextBox DataSource RESX"))
                {
                    // Raising changing before and changed after the edit, both naming
                    // DataBindings, lets the designer record the change for undo and
                    // serialization.
                    changeService.OnComponentChanging(this.ControlOwner.Component, propertyDescriptor);
                    // The old binding is removed first, so the control ends with at most one
                    // binding from this method for the property; a null dataSource or empty
                    // dataMember leaves the property unbound.
                    Binding selectedValueBinding = this.GetSelectedValueBinding(linkControlProp);
                    if (selectedValueBinding != null)
                        control.DataBindings.Remove(selectedValueBinding);

                    if (control.DataBindings != null)
                    {
                        if (dataSource != null)
                        {
                            if (!String.IsNullOrEmpty(dataMember))
                                control.DataBindings.Add(linkControlProp, dataSource, dataMember);
                        }
                    }

                    changeService.OnComponentChanged(this.ControlOwner.Component, propertyDescriptor, null, null);
                    // Without Commit, disposing the transaction at the end of the using block
                    // cancels it.
                    designerTransaction.Commit();
                }
            }
            else
            {
                Debug.Fail("Could not get either IDEsignerHost or IComponentChangeService");
            }
        }

        private Binding GetSelectedValueBinding(string propertyName)
        {
            Control control = (Control)Component;
            Binding result = null;
            if (control.DataBindings != null)
            {
                // The loop does not stop at a match, so if several bindings share the property
                // name, the last one is returned.
                foreach (Binding item in control.DataBindings)
                {
                    if (item.PropertyName == propertyName)
                        result = item;
                }
            }

            return result;
        }
    }
}
