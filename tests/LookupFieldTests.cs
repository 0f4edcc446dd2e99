/*
 * Tests the lookup field's smart tag and its form pickers. The first test sets nine properties
 * through the smart tag, reads each back from both the control and the smart tag, and then checks
 * the category order of the smart tag's property items. The picker tests open the
 * IxtelixFormCrudType and IxtelixFormQueryType editors through Designer. A dialog callback records
 * the names in the dialog's bsComponents list and clicks a button. OK gives the chosen form type,
 * and cancel gives back typeof(string), the value passed in. A DataSource that is not a
 * BindingSource over a type is reported in a message box and leaves the value unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class LookupFieldTests
    {
        /// <summary>
        /// Loaded from the sample project's folder by the AssemblyResolve handler that Designer
        /// installs.
        /// </summary>
        static readonly Type cliente = Designer.SampleType( "Sample.Cliente" );

        [Fact]
        public void SmartTagPropertiesLandOnTheControl()
        {
            IxtelixLookupFieldBase lookup = Designer.Create<IxtelixLookupFieldBase>();
            DesignerActionList smartTag = Designer.SmartTag( lookup );
            BindingSource data = new BindingSource(), lookupSource = new BindingSource();
            var values = new Dictionary<string, object>
            {
                { "KeyMemberWidth", 120 }, { "NonNumeric", true }, { "LookupSource", lookupSource }, { "DisplayMember", "Nome" },
                { "ValueMember", "Id" }, { "DataSource", data }, { "KeyMember", "CidadeId" },
                { "IxtelixFormQueryType", typeof( Form ) }, { "IxtelixFormCrudType", typeof( IxtelixFormCrudBase ) }
            };
            // Every value goes in through the smart tag; none is set on the control directly.
            foreach ( var value in values )
                Designer.Set( smartTag, value.Key, value.Value );

            // Each value must read back as equal from both the control and the smart tag.
            foreach ( var value in values )
            {
                Assert.Equal( value.Value, Designer.Get( lookup, value.Key ) );
                Assert.Equal( value.Value, Designer.Get( smartTag, value.Key ) );
            }
            // The smart tag's sorted property items give one Appearence, one Behavior, three
            // Lookup and four Data categories, nine in all, matching the nine values set above.
            Assert.Equal( new[] { "Appearence", "Behavior", "Lookup", "Lookup", "Lookup", "Data", "Data", "Data", "Data" },
                smartTag.GetSortedActionItems().OfType<DesignerActionPropertyItem>().Select( item => item.Category ) );
        }

        /// <summary>
        /// Opens the picker from instance.property; it lists its forms' names and clicks
        /// the button named.
        /// </summary>
        static object Pick( object instance, string property, string button, List<string> listed )
        {
            Designer grid = new Designer( instance, property, dialog =>
            {
                // Each row of bsComponents is read through its "Name" property, so the record
                // holds names such as FormCadastroCliente, without a namespace.
                listed.AddRange( Designer.Field<BindingSource>( dialog, "bsComponents" ).Cast<object>().Select( row => ( string )Designer.Get( row, "Name" ) ) );
                Designer.Field<Button>( dialog, button ).PerformClick();
            } );
            // typeof(string) is passed as the current value, so any other result can only come
            // from a click on OK.
            return grid.Edit( typeof( string ) );
        }

        [Fact]
        public void CrudAndQueryPickersListTheEntityFormsOfTheirKind()
        {
            IxtelixLookupFieldBase lookup = Designer.Create<IxtelixLookupFieldBase>();
            lookup.DataSource = new BindingSource { DataSource = cliente };
            List<string> crud = new List<string>(), query = new List<string>(), cancelled = new List<string>();

            // From the grid, the crud picker lists only FormCadastroCliente, and OK returns that
            // form's type.
            Assert.Equal( "Sample.FormCadastroCliente", ( ( Type )Pick( lookup, "IxtelixFormCrudType", "btnOK", crud ) ).FullName );
            object picked = null;
            // From the smart tag, the query picker must show no message box.
            Assert.Empty( Designer.Messages( () => picked = Pick( Designer.SmartTag( lookup ), "IxtelixFormQueryType", "btnOK", query ) ) );
            Assert.Equal( "Sample.FormConsultaCliente", ( ( Type )picked ).FullName );
            // Cancel returns the value passed in, even though the same list was shown, as the last
            // assertion checks.
            Assert.Equal( typeof( string ), Pick( Designer.SmartTag( lookup ), "IxtelixFormCrudType", "btnCancel", cancelled ) );
            Assert.Equal( new[] { "FormCadastroCliente" }, crud );
            Assert.Equal( new[] { "FormConsultaCliente" }, query );
            Assert.Equal( crud, cancelled );
        }

        [Fact]
        public void DataSourceThatIsNotABindingSourceOfATypeIsReported()
        {
            IxtelixLookupFieldBase lookup = Designer.Create<IxtelixLookupFieldBase>();
            // The BindingSource is over a List<string>, not a Type, which is the case the picker
            // reports.
            lookup.DataSource = new BindingSource { DataSource = new List<string>() };
            object value = null;

            // .NET closes the picker from its Load; Mono's Form.Close does nothing before the form
            // is shown, so the user cancels the empty picker.
            Designer grid = new Designer( lookup, "IxtelixFormQueryType", dialog => Designer.Field<Button>( dialog, "btnCancel" ).PerformClick() );
            // The message is compared verbatim, and the picker's result must still be the value
            // passed in.
            List<string> messages = Designer.Messages( () => value = grid.Edit( typeof( string ) ) );
            Assert.Equal( new[] { "A propriedade Data Source necessita de um Binding Source principal." }, messages );
            Assert.Equal( typeof( string ), value );
        }
    }
}
