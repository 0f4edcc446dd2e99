/*
 * Tests the lookup field's drop-down member pickers. DisplayMember and ValueMember list the
 * LookupSource's members, and KeyMember lists the DataSource's. A selection is returned, and a
 * drop-down closed with nothing chosen gives back the value passed in. The onDropDown callbacks
 * stand in for the user's choice.
 */
using System.Linq;
using System.Windows.Forms;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MemberPickerTests
    {
        [Fact]
        public void LookupSourcePickerReturnsTheChosenMemberOrKeepsTheOldOne()
        {
            IxtelixLookupFieldBase lookup = Designer.Create<IxtelixLookupFieldBase>();
            lookup.LookupSource = new BindingSource { DataSource = Designer.SampleType( "Sample.Cidade" ) };
            object listed = null;

            // The callback records Cidade's members, which must be Id and Nome in that order, then
            // selects "Nome".
            Designer displayMember = new Designer( lookup, "DisplayMember", onDropDown: list => { listed = string.Join( ",", list.Items.Cast<string>() ); list.SelectedItem = "Nome"; } );
            Assert.Equal( "Nome", displayMember.Edit( "Id" ) );
            Assert.Equal( "Id,Nome", listed );

            // The drop-down closes with nothing selected, so the smart tag's picker returns the
            // "Id" it was given.
            Designer smartTagValueMember = new Designer( Designer.SmartTag( lookup ), "ValueMember", onDropDown: list => { } );
            Assert.Equal( "Id", smartTagValueMember.Edit( "Id" ) );

            lookup.LookupSource = null;
            // With LookupSource null, the list must be empty and the old value is kept.
            Assert.Equal( "Id", new Designer( lookup, "ValueMember", onDropDown: list => Assert.Empty( list.Items ) ).Edit( "Id" ) );
        }

        [Fact]
        public void DataSourcePickerListsTheDataSourceFieldsForKeyMember()
        {
            IxtelixLookupFieldBase lookup = Designer.Create<IxtelixLookupFieldBase>();
            lookup.DataSource = new BindingSource { DataSource = Designer.SampleType( "Sample.Cidade" ) };
            // LookupSource is over Row, whose members are Ativo and Tipo, so "Id" at index 0 can
            // only come from the DataSource's Cidade.
            lookup.LookupSource = new BindingSource { DataSource = typeof( BindingTests.Row ) };

            Designer keyMember = new Designer( lookup, "KeyMember", onDropDown: list => list.SelectedIndex = 0 );
            Assert.Equal( "Id", keyMember.Edit( "" ) );
            Assert.Equal( "", new Designer( lookup, "KeyMember", onDropDown: list => { } ).Edit( "" ) );
        }
    }
}
