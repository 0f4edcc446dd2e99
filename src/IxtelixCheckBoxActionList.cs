/*
 * Backs the smart-tag panel of a check-box control. IsNumeric, CheckedValue and UncheckedValue are
 * forwarded to the linked control by property name, and ValueField goes through the base class's
 * GetBind and SetBind. The constructor subscribes ControlPropertyChanged to the control's
 * PropertyChanged, so changes to these values pass through one handler. With IsNumeric true, each
 * value must parse as an int. Switching IsNumeric on keeps both values only if both parse, and
 * otherwise sets "1" and "0". Switching it off sets "S" and "N". The IsNumeric setter then
 * refreshes the panel so the rewritten values appear.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Each public property is the member that a DesignerActionPropertyItem in GetSortedActionItems
    /// names, so renaming one without its item breaks that panel entry.
    /// </summary>
    class IxtelixCheckBoxActionList : IxtelixActionListBase
    {        
        readonly IxtelixCheckBoxBase linkedControl;

        public IxtelixCheckBoxActionList( IxtelixCheckBoxBase component, ControlDesigner designer )
            : base( component, designer )
        {
            // Typed copy of LinkedControl, used as the target of every property read and write and
            // of the event subscription.
            this.linkedControl = ( IxtelixCheckBoxBase )this.LinkedControl;

            // The handler is bound by method name, so renaming ControlPropertyChanged makes
            // construction fail. It fires for edits made in the property grid as well as in this
            // panel.
            this.AddEventHandler( this.linkedControl, "ControlPropertyChanged" );
        }

        [TypeConverter( typeof( BooleanConverter ) )]
        public bool IsNumeric
        {
            get
            {
                // This is an unboxing cast, so the control's IsNumeric must be a bool or it throws
                // InvalidCastException.
                return ( bool )GetPropertyByName( "IsNumeric" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "IsNumeric" ).SetValue( linkedControl, value );
                // The panel is refreshed so it shows the CheckedValue and UncheckedValue rewritten
                // by ControlPropertyChanged after the IsNumeric change.
                ( ( DesignerActionUIService )GetService( typeof( DesignerActionUIService ) ) ).Refresh( this.linkedControl );
            }        
        }

        /// <summary>
        /// Declared as object, but GetText reads it back as a string, so the control's value must
        /// be a string or null.
        /// </summary>
        public object CheckedValue
        {
            get
            {
                return GetPropertyByName( "CheckedValue" ).GetValue( linkedControl );
            }
            set
            {                
                GetPropertyByName( "CheckedValue" ).SetValue( linkedControl, value );
            }        
        }

        public object UncheckedValue
        {
            get
            {
                return GetPropertyByName( "UncheckedValue" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "UncheckedValue" ).SetValue( linkedControl, value );
            }
        }

        /// <summary>
        /// The editor and converter are named by assembly-qualified strings and load from
        /// System.Design at design time. Hidden keeps this panel property out of generated code.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ Editor( "System.Windows.Forms.Design.DesignBindingEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) ) ]
        [ DefaultValue( null ) ]
        [ Bindable( true, BindingDirection.OneWay ) ]
        [ TypeConverter( "System.Windows.Forms.Design.DesignBindingConverter, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ) ]
        public object ValueField
        {
            get
            {
                return GetBind( "ValueField" );
            }
            set
            {
                SetBind( "ValueField", value, "ValueField" );
            }
        }

        void AddEventHandler( object target, string methodName )
        {
            // The linked control must expose a public event named PropertyChanged whose handler
            // type fits ControlPropertyChanged.
            EventInfo eventInfo = target.GetType().GetEvent( "PropertyChanged" );
            // Throws ArgumentException if this class has no method of that name matching the
            // event's handler type.
            Delegate methodInvoker = Delegate.CreateDelegate( eventInfo.EventHandlerType, this, methodName );
            eventInfo.AddEventHandler( target, methodInvoker );
        }

        /// <summary>
        /// Only CheckedValue, UncheckedValue and IsNumeric changes are acted on. Any other property
        /// name falls through and is ignored.
        /// </summary>
        void ControlPropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if ( e.PropertyName == "CheckedValue" || e.PropertyName == "UncheckedValue" )
            {
                // A rejected value surfaces as the FormatException from ValidateProperty, thrown
                // out of this handler to whatever raised PropertyChanged.
                if ( VerifyIsNumeric( sender ) )
                {
                    ValidateProperty( sender, e.PropertyName );
                }
            }
            else if ( e.PropertyName == "IsNumeric" )
            {
                if ( VerifyIsNumeric( sender ) )
                {
                    // Both values are checked together, and if either fails, both are replaced.
                    // For example, CheckedValue "1" with UncheckedValue "abc" ends up as "1" and
                    // "0".
                    try
                    {
                        ValidateProperty( sender, "CheckedValue" );
                        ValidateProperty( sender, "UncheckedValue" );
                    }
                    catch ( FormatException )
                    {
                        this.SetText( sender, "CheckedValue", "1" );
                        this.SetText( sender, "UncheckedValue", "0" );
                    }
                }
                else if ( !VerifyIsNumeric( sender ) )
                {
                    // Turning numeric mode off always overwrites both values, even ones that were
                    // valid numbers.
                    this.SetText( sender, "CheckedValue", "S" );
                    this.SetText( sender, "UncheckedValue", "N" );
                }                
            }
        }

        /// <summary>
        /// The parsed number is discarded; only the check matters. A null value or one outside int
        /// range such as "3000000000" gets the same user-facing message.
        /// </summary>
        void ValidateProperty( object sender, string property )
        {
            try
            {
                // The parse uses the current culture, so "12" passes, while "1.5" or "abc" raise
                // FormatException and are rethrown below.
                int.Parse( this.GetText( sender, property ) );
            }
            catch ( Exception ex ) when ( ex is FormatException || ex is OverflowException || ex is ArgumentNullException )
            {
                throw new FormatException( "Valor inválido, somente valores numéricos são aceitos" );
            }
        }

        bool VerifyIsNumeric( object sender )
        {
            return ( bool )sender.GetType().GetProperty( "IsNumeric" ).GetValue( sender, null );
        }

        /// <summary>
        /// The named property must hold a string or null, because any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        string GetText( object sender, string property )
        {
            return ( string )sender.GetType().GetProperty( property ).GetValue( sender, null );
        }

        void SetText( object sender, string property, string message )
        {
            sender.GetType().GetProperty( property ).SetValue( sender, message, null );
        }

        /// <summary>
        /// All four entries sit under the single "Dados" header in the order added. Each first
        /// argument must match a property of this class by name.
        /// </summary>
        override public DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();            
            collection.Add( new DesignerActionHeaderItem( "Dados" ) );
            collection.Add( new DesignerActionPropertyItem( "IsNumeric", "IsNumeric", "Dados", "Escolha o tipo de valor a ser salvo no banco." ) );
            collection.Add( new DesignerActionPropertyItem( "CheckedValue", "CheckedValue", "Dados", "O valor a ser salvo no banco." ) );
            collection.Add( new DesignerActionPropertyItem( "UncheckedValue", "UncheckedValue", "Dados", "O valor a ser salvo no banco." ) );
            collection.Add( new DesignerActionPropertyItem( "ValueField", "ValueField", "Dados", "Escolha o campo a ser salvo." ) );
            return collection;
        }

    }
}
