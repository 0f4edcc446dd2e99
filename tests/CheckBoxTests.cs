/*
 * Tests the check box's IsNumeric rules as set from its smart tag, from its own property and from
 * the property grid's editor. Switching to numeric turns the checked and unchecked values into "1"
 * and "0" unless they already are numbers. Numeric mode refuses text with a FormatException.
 * Switching back restores "S" and "N". Smart-tag switches go through Designer.SetIsNumeric, which
 * expects Mono's unimplemented Refresh to throw after the rules have run.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class CheckBoxTests
    {
        [Fact]
        public void SmartTagIsNumericRewritesValuesAndRefusesText()
        {
            IxtelixCheckBoxBase checkBox = Designer.Create<IxtelixCheckBoxBase>();
            DesignerActionList smartTag = Designer.SmartTag( checkBox );

            Designer.SetIsNumeric( smartTag, true );
            Assert.Equal( new object[] { "1", "0" }, new[] { Designer.Get( smartTag, "CheckedValue" ), Designer.Get( smartTag, "UncheckedValue" ) } );

            // The message is compared exactly, so any change to the toolkit's wording breaks this
            // test.
            FormatException refused = Assert.Throws<FormatException>( () => Designer.Set( smartTag, "CheckedValue", "sim" ) );
            Assert.Equal( "Valor inválido, somente valores numéricos são aceitos", refused.Message );

            // "5" is accepted while numeric, yet leaving numeric mode still resets both values to
            // "S" and "N".
            Designer.Set( smartTag, "CheckedValue", "5" );
            Designer.SetIsNumeric( smartTag, false );
            Assert.Equal( new[] { "S", "N" }, new[] { checkBox.CheckedValue, checkBox.UncheckedValue } );
        }

        [Fact]
        public void SwitchingToNumericKeepsValidNumbers()
        {
            IxtelixCheckBoxBase checkBox = Designer.Create<IxtelixCheckBoxBase>();
            Designer.SmartTag( checkBox );
            checkBox.CheckedValue = "5";
            checkBox.UncheckedValue = "9";
            // Set on the control itself, not through the smart tag. Both values already parse as
            // numbers, so they are kept instead of becoming "1" and "0".
            checkBox.IsNumeric = true;
            Assert.Equal( new[] { "5", "9" }, new[] { checkBox.CheckedValue, checkBox.UncheckedValue } );
        }

        [Fact]
        public void PropertyGridEditorAppliesTheRules()
        {
            IxtelixCheckBoxBase checkBox = Designer.Create<IxtelixCheckBoxBase>();
            Designer grid = new Designer( checkBox, "IsNumeric" );
            UITypeEditor editor = ( UITypeEditor )grid.PropertyDescriptor.GetEditor( typeof( UITypeEditor ) );
            // GetEditStyle is called twice so that the next assertion can show the editor
            // subscribes to PropertyChanged once, not once per call. The private event field is
            // read by reflection.
            editor.GetEditStyle( grid );
            editor.GetEditStyle( grid );
            Assert.Single( Designer.Field<PropertyChangedEventHandler>( checkBox, "PropertyChanged" ).GetInvocationList(), handler => handler.Target == editor );

            // Setting IsNumeric through the grid's descriptor applies the same rewrite. The
            // refusal that follows shows the rule also guards the control's own UncheckedValue.
            grid.PropertyDescriptor.SetValue( checkBox, true );
            Assert.Equal( new[] { "1", "0" }, new[] { checkBox.CheckedValue, checkBox.UncheckedValue } );
            Assert.Throws<FormatException>( () => Designer.Set( checkBox, "UncheckedValue", "não" ) );
        }
    }
}
