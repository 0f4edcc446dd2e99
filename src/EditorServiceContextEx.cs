/*
 * Lets a UITypeEditor run from designer code with the designer's component as the edited instance.
 * Container and GetService go through the component's site and give null once the component is
 * unsited. PropertyDescriptor is always null, and the change callbacks only return true or do
 * nothing, so no component-change events are raised here.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Type descriptor context over a designer: its component is the instance, and services come
    /// from the component's design site.
    /// </summary>
    internal class EditorServiceContextEx : ITypeDescriptorContext
    {
        private readonly ComponentDesigner _designer;

        public EditorServiceContextEx( ComponentDesigner designer )
        {
            _designer = designer;
        }

        public IContainer Container
        {
            get { return _designer.Component.Site == null ? null : _designer.Component.Site.Container; }
        }

        public object Instance
        {
            get { return _designer.Component; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return null; }
        }

        public object GetService( Type serviceType )
        {
            return _designer.Component.Site == null ? null : _designer.Component.Site.GetService( serviceType );
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public void OnComponentChanged()
        {
        }
    }
}
