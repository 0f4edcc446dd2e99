using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TalnoTor.Windows.Forms.ComponentModel;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Group box que grava no campo ligado a ValueField o Value do seu radio button marcado.
    /// </summary>
    [Designer( typeof( IxtelixGroupBoxDesigner ) )]
    public class IxtelixGroupBoxBase : GroupBox
    {
        /// <summary>
        /// The Value of the checked radio button, null when none is checked; setting it checks
        /// the radio button whose Value matches.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public object ValueField
        {
            get { return Controls.OfType<IxtelixRadioButtonBase>().Select( radio => radio.ValueField ).FirstOrDefault( value => value != null ); }
            set
            {
                foreach ( IxtelixRadioButtonBase radio in Controls.OfType<IxtelixRadioButtonBase>() )
                    radio.ValueField = value;
            }
        }
    }
}
