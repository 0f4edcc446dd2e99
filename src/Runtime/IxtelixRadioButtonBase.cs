using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalnoTor.Windows.Forms.ComponentModel;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Radio button que grava Value no campo ligado a ValueField quando marcado.
    /// </summary>
    [Designer( typeof( IxtelixRadioButtonDesigner ) )]
    public class IxtelixRadioButtonBase : RadioButton
    {
        private bool _isNumeric;
        private string _value = "Insira um valor";

        /// <summary>
        /// Raised after IsNumeric or Value changes; the designer's rules listen to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [ DefaultValue( false ) ]
        public bool IsNumeric
        {
            get { return _isNumeric; }
            set { _isNumeric = value; OnPropertyChanged( "IsNumeric" ); }
        }

        [ DefaultValue( "Insira um valor" ) ]
        public string Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged( "Value" ); }
        }

        /// <summary>
        /// Value when checked, null otherwise; setting it checks the button when it equals Value.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public object ValueField
        {
            get { return Checked ? Value : null; }
            set { Checked = Convert.ToString( value ) == Value; }
        }

        protected void OnPropertyChanged( string propertyName )
        {
            if ( PropertyChanged != null )
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }
    }
}
