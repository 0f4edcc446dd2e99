using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TalnoTor.Configuration.DesignTime;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
    /// <summary>
    /// The designer host's part: one design surface whose root is named like the sample
    /// project's designed form, the controls created on it, and the property grid's way to an
    /// editor (its context, services and editor service).
    /// </summary>
    class Designer : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        static readonly IDesignerHost host;

        static Designer()
        {
            DesignHostStandIns.Install( IxtelixSettings.Settings.ActiveProjectDebugPath );
            DesignSurface surface = DesignHostStandIns.CreateSurface( "FormCliente" );
            host = ( IDesignerHost )surface.GetService( typeof( IDesignerHost ) );
            Form window = new Form();
            window.Controls.Add( ( Control )surface.View );
            window.Show();
            // Disposed before Mono's X connection closes, which its finalizer would need.
            AppDomain.CurrentDomain.ProcessExit += delegate { window.Dispose(); surface.Dispose(); };
        }

        /// <summary>
        /// A type of the sample project, resolved from its folder as the host resolves it.
        /// </summary>
        public static Type SampleType( string name )
        {
            return Type.GetType( name + ", Sample", true );
        }

        public static T Create<T>( Control parent = null ) where T : Control
        {
            T control = ( T )host.CreateComponent( typeof( T ) );
            ( parent ?? ( Control )host.RootComponent ).Controls.Add( control );
            return control;
        }

        public static DesignerActionList SmartTag( IComponent component )
        {
            return ( ( ComponentDesigner )host.GetDesigner( component ) ).ActionLists[0];
        }

        public static void Set( object instance, string property, object value )
        {
            TypeDescriptor.GetProperties( instance )[property].SetValue( instance, value );
        }

        /// <summary>
        /// Sets a smart tag's IsNumeric: Mono's DesignerActionUIService.Refresh, which the smart
        /// tag calls last, is not implemented; the rules have run by then.
        /// </summary>
        public static void SetIsNumeric( DesignerActionList smartTag, bool value )
        {
            Assert.IsType<NotImplementedException>( Record.Exception( () => Set( smartTag, "IsNumeric", value ) ) );
        }

        public static object Get( object instance, string property )
        {
            return TypeDescriptor.GetProperties( instance )[property].GetValue( instance );
        }

        public static T Field<T>( object instance, string name )
        {
            return ( T )instance.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( instance );
        }

        /// <summary>
        /// Runs action while closing every message box it shows; gives their texts.
        /// </summary>
        public static List<string> Messages( Action action )
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach ( Form box in Application.OpenForms.Cast<Form>().Where( f => f.GetType().Name == "MessageBoxForm" ).ToList() )
                {
                    texts.Add( Field<string>( box, "msgbox_text" ) );
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        readonly object instance;
        readonly PropertyDescriptor property;
        readonly Action<Form> onDialog;
        readonly Action<ListBox> onDropDown;

        /// <summary>
        /// The property grid over instance.property; onDialog acts on a shown dialog as the user
        /// would, onDropDown on a dropped-down list.
        /// </summary>
        public Designer( object instance, string property, Action<Form> onDialog = null, Action<ListBox> onDropDown = null )
        {
            this.instance = instance;
            this.property = TypeDescriptor.GetProperties( instance )[property];
            this.onDialog = onDialog;
            this.onDropDown = onDropDown;
        }

        /// <summary>
        /// Opens the property's editor with value, as the property grid's "..." or arrow does.
        /// </summary>
        public object Edit( object value )
        {
            return ( ( System.Drawing.Design.UITypeEditor )property.GetEditor( typeof( System.Drawing.Design.UITypeEditor ) ) ).EditValue( this, this, value );
        }

        public IContainer Container { get { return host.Container; } }
        public object Instance { get { return instance; } }
        public PropertyDescriptor PropertyDescriptor { get { return property; } }
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }

        public object GetService( Type serviceType )
        {
            return serviceType == typeof( IWindowsFormsEditorService ) ? this : host.GetService( serviceType );
        }

        public DialogResult ShowDialog( Form dialog )
        {
            dialog.Shown += delegate { onDialog( dialog ); };
            return dialog.ShowDialog();
        }

        public void DropDownControl( Control control )
        {
            onDropDown( ( ListBox )control );
        }

        public void CloseDropDown() { }
    }
}
