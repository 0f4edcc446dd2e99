using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using TalnoTor.Windows.Forms.ComponentModel;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Check box que grava CheckedValue ou UncheckedValue no campo ligado a ValueField.
    /// </summary>
    [Designer( typeof( IxtelixCheckBoxDesigner ) )]
    public class IxtelixCheckBoxBase : CheckBox
    {
        private bool _isNumeric;
        private string _checkedValue = "S";
        private string _uncheckedValue = "N";

        /// <summary>
        /// Raised after IsNumeric, CheckedValue or UncheckedValue changes; the designer's rules
        /// listen to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [ DefaultValue( false ) ]
        [ Editor( typeof( IxtelixCheckBoxEditor ), typeof( UITypeEditor ) ) ]
        public bool IsNumeric
        {
            get { return _isNumeric; }
            set { _isNumeric = value; OnPropertyChanged( "IsNumeric" ); }
        }

        [ DefaultValue( "S" ) ]
        [ Editor( typeof( IxtelixCheckBoxEditor ), typeof( UITypeEditor ) ) ]
        public string CheckedValue
        {
            get { return _checkedValue; }
            set { _checkedValue = value; OnPropertyChanged( "CheckedValue" ); }
        }

        [ DefaultValue( "N" ) ]
        [ Editor( typeof( IxtelixCheckBoxEditor ), typeof( UITypeEditor ) ) ]
        public string UncheckedValue
        {
            get { return _uncheckedValue; }
            set { _uncheckedValue = value; OnPropertyChanged( "UncheckedValue" ); }
        }

        /// <summary>
        /// The value stored in the bound field; setting it checks the box when it equals
        /// CheckedValue.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public object ValueField
        {
            get { return Checked ? CheckedValue : UncheckedValue; }
            set { Checked = Convert.ToString( value ) == CheckedValue; }
        }

        protected void OnPropertyChanged( string propertyName )
        {
            if ( PropertyChanged != null )
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }
    }
}
