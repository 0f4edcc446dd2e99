/*
 * Tests the radio button's IsNumeric rules from its smart tag. Numeric mode makes Value "1" and
 * refuses text with the check box's FormatException message. Leaving it resets Value to "Insira um
 * valor", even after a valid "7".
 */
using System;
using System.ComponentModel.Design;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RadioButtonTests
    {
        [Fact]
        public void SmartTagIsNumericRewritesValueAndRefusesText()
        {
            IxtelixRadioButtonBase radio = Designer.Create<IxtelixRadioButtonBase>();
            DesignerActionList smartTag = Designer.SmartTag( radio );

            Designer.SetIsNumeric( smartTag, true );
            Assert.Equal( "1", Designer.Get( smartTag, "Value" ) );

            FormatException refused = Assert.Throws<FormatException>( () => Designer.Set( smartTag, "Value", "um" ) );
            Assert.Equal( "Valor inválido, somente valores numéricos são aceitos", refused.Message );

            Designer.Set( smartTag, "Value", "7" );
            Designer.SetIsNumeric( smartTag, false );
            Assert.Equal( "Insira um valor", radio.Value );
        }
    }
}
