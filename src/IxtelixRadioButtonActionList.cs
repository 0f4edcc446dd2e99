/*
 * Backs the smart-tag panel of a radio-button control. IsNumeric and Value are forwarded to the
 * linked control by name, and ValueField goes through the base class's GetBind and SetBind. The
 * constructor subscribes ControlPropertyChanged to the control's PropertyChanged. While IsNumeric
 * is true, Value must parse as an int. Switching IsNumeric on replaces an unparsable Value with
 * "1", and switching it off sets Value to "Insira um valor". The IsNumeric setter refreshes the
 * panel afterwards so the rewritten Value is shown.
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
    class IxtelixRadioButtonActionList : IxtelixActionListBase
    {        
        readonly IxtelixRadioButtonBase linkedControl;

        public IxtelixRadioButtonActionList( IxtelixRadioButtonBase component, ControlDesigner designer )
            : base( component, designer )
        {
            // Typed copy of LinkedControl, used by every property accessor and by the event
            // subscription.
            this.linkedControl = ( IxtelixRadioButtonBase )this.LinkedControl;

            // The handler is bound by method name, so renaming ControlPropertyChanged makes
            // construction fail.
            this.AddEventHandler( this.linkedControl, "ControlPropertyChanged" );
        }

        [TypeConverter( typeof( BooleanConverter ) )]
        public bool IsNumeric
        {
            get
            {
                // This is an unboxing cast, so the control's IsNumeric must be a bool.
                return ( bool )GetPropertyByName( "IsNumeric" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "IsNumeric" ).SetValue( linkedControl, value );
                // The refresh shows the Value rewritten by ControlPropertyChanged after the IsNumeric
                // change.
                ( ( DesignerActionUIService )GetService( typeof( DesignerActionUIService ) ) ).Refresh( this.linkedControl );
            }        
        }

        /// <summary>
        /// Declared as object, but GetText reads it back as a string, so the control's Value must
        /// be a string or null.
        /// </summary>
        public object Value
        {
            get
            {
                return GetPropertyByName( "Value" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "Value" ).SetValue( linkedControl, value );
            }        
        }
        
        /// <summary>
        /// The binding editor and converter load by assembly-qualified name from System.Design.
        /// Hidden keeps this panel property out of generated code.
        /// </summary>
        [ TypeConverter( "System.Windows.Forms.Design.DesignBindingConverter, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ) ]
        [ Editor( "System.Windows.Forms.Design.DesignBindingEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) ) ]
        [ DefaultValue( null ) ]
        [ Bindable( true, BindingDirection.OneWay ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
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
            EventInfo eventInfo = target.GetType().GetEvent( "PropertyChanged" );
            // Throws ArgumentException if this class has no method of that name matching the
            // event's handler type, for example after a rename.
            Delegate methodInvoker = Delegate.CreateDelegate( eventInfo.EventHandlerType, this, methodName );
            eventInfo.AddEventHandler( target, methodInvoker );
        }

        void ControlPropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if ( e.PropertyName == "Value" )
            {
                // With numeric mode on, an invalid Value makes ValidateProperty throw
                // FormatException out of this handler to whatever raised PropertyChanged.
                if ( VerifyIsNumeric( sender ) )
                {
                    ValidateProperty( sender );
                }
            }
            else if ( e.PropertyName == "IsNumeric" )
            {
                if ( VerifyIsNumeric( sender ) )
                {
                    // When numeric mode is switched on, a valid Value such as "42" is kept, and
                    // anything unparsable becomes "1".
                    try
                    {
                        ValidateProperty( sender );
                    }
                    catch ( FormatException )
                    {
                        this.SetText( sender, "1" );
                    }
                }
                else if ( !VerifyIsNumeric( sender ) )
                {                    
                    // Switching numeric mode off always overwrites Value with this text, even when
                    // it held a valid number.
                    this.SetText( sender, "Insira um valor" );
                }                
            }
        }

        /// <summary>
        /// Null or out-of-range text gets the same user-facing message as a non-integer.
        /// </summary>
        void ValidateProperty( object sender )
        {
            try
            {
                // Parsed with the current culture. The result is discarded because only success or
                // failure matters.
                int.Parse( this.GetText( sender ) );
            }
            catch ( Exception ex ) when ( ex is FormatException || ex is OverflowException || ex is ArgumentNullException )
            {
                throw new FormatException( "Valor inválido, somente valores numéricos são aceitos" );
            }
        }

        bool VerifyIsNumeric( object sender )
        {
            // Reads IsNumeric from the sender by reflection, so the sender must expose a public
            // bool IsNumeric.
            return ( bool )sender.GetType().GetProperty( "IsNumeric" ).GetValue( sender, null );
        }

        string GetText( object sender )
        {
            return ( string )sender.GetType().GetProperty( "Value" ).GetValue( sender, null );
        }

        void SetText( object sender, string message )
        {
            sender.GetType().GetProperty( "Value" ).SetValue( sender, message, null );
        }

        /// <summary>
        /// Entries appear under the single "Dados" header in the order added. Each first argument
        /// must match a property of this class.
        /// </summary>
        override public DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();            
            collection.Add( new DesignerActionHeaderItem( "Dados" ) );
            collection.Add( new DesignerActionPropertyItem( "IsNumeric", "IsNumeric", "Dados", "Escolha o tipo de valor a ser salvo no banco." ) );
            collection.Add( new DesignerActionPropertyItem( "Value", "Value", "Dados", "O valor a ser salvo no banco." ) );
            collection.Add( new DesignerActionPropertyItem( "ValueField", "ValueField", "Dados", "Escolha o campo a ser salvo." ) );
            return collection;
        }

    }
}
