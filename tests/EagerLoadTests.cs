/*
 * Tests the EagerLoad editor opened from a navigator's property grid and from its smart tag. Each
 * navigator gets a BindingSource over the sample Cliente type and EagerLoad preset to "Cidade".
 * The dialog callback records the items checked at open with a "*" suffix, checks every listed
 * property, records them all and clicks the named button. In eager mode, OK gives every listed
 * property from either entry point and from a user-derived navigator, with no message box. Cancel,
 * or OK in lazy mode after a "Just for eager fetch mode" message, gives back the value passed in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalnoTor.EntityFramework.ComponentModel;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class EagerLoadTests
    {
        /// <summary>
        /// A navigator of the user's own, derived from the toolkit's.
        /// </summary>
        class Navegador : IxtelixBindingNavigatorBase
        {
        }

        /// <summary>
        /// Reuses a given navigator, such as a derived one, or else creates the toolkit's own.
        /// DataSource is given the Type itself, so the editor reads properties from the type, not
        /// from rows.
        /// </summary>
        static IxtelixBindingNavigatorBase Navigator( FetchModeEnum fetchMode, IxtelixBindingNavigatorBase navigator = null )
        {
            navigator = navigator ?? Designer.Create<IxtelixBindingNavigatorBase>();
            navigator.FetchMode = fetchMode;
            navigator.DataSource = new BindingSource { DataSource = Designer.SampleType( "Sample.Cliente" ) };
            navigator.EagerLoad = new[] { "Cidade" };
            return navigator;
        }

        /// <summary>
        /// Opens the editor from instance's EagerLoad; the user checks every listed property and
        /// clicks the button named.
        /// </summary>
        static object Edit( object instance, string button, List<string> listed )
        {
            // Edit is always passed { "Cidade" }, so a result equal to it means the editor kept
            // the old value.
            return new Designer( instance, "EagerLoad", dialog =>
            {
                CheckedListBox properties = Designer.Field<CheckedListBox>( dialog, "clbProperties" );
                // Recorded before anything is changed, so the starred names show what the dialog
                // checked at open, taken from the value passed to Edit.
                listed.AddRange( properties.CheckedItems.Cast<string>().Select( name => name + "*" ) );
                for ( int i = 0; i < properties.Items.Count; i++ )
                    properties.SetItemChecked( i, true );
                listed.AddRange( properties.Items.Cast<string>() );
                // The buttons are private fields and are clicked directly, which closes the modal
                // dialog so that ShowDialog returns.
                Designer.Field<Button>( dialog, button ).PerformClick();
            } ).Edit( new[] { "Cidade" } );
        }

        [Fact]
        public void EagerNavigatorGetsItsReferenceAndCollectionProperties()
        {
            List<string> fromGrid = new List<string>(), fromSmartTag = new List<string>();
            IxtelixBindingNavigatorBase navigator = Navigator( FetchModeEnum.Eager );

            Assert.Equal( new[] { "Cidade", "Pedidos" }, Edit( navigator, "btnOK", fromGrid ) );
            // The single starred entry shows only Cidade was checked at open. The full list holds
            // Cidade and Pedidos.
            Assert.Equal( new[] { "Cidade*", "Cidade", "Pedidos" }, fromGrid );
            Assert.Equal( new[] { "Cidade", "Pedidos" }, Edit( Designer.SmartTag( navigator ), "btnOK", fromSmartTag ) );
            // The grid and the smart tag must list the same properties in the same order.
            Assert.Equal( fromGrid, fromSmartTag );
            object derived = null;
            // Messages closes every message box and returns the texts; an empty result means
            // editing a derived Navegador raised none.
            Assert.Empty( Designer.Messages( () => derived = Edit( Navigator( FetchModeEnum.Eager, Designer.Create<Navegador>() ), "btnOK", new List<string>() ) ) );
            Assert.Equal( new[] { "Cidade", "Pedidos" }, derived );
        }

        [Fact]
        public void CancelOrLazyModeKeepsTheValue()
        {
            IxtelixBindingNavigatorBase navigator = Navigator( FetchModeEnum.Eager );
            Assert.Equal( new[] { "Cidade" }, Edit( navigator, "btnCancel", new List<string>() ) );

            // Switching to lazy after setup makes OK show exactly one message and leave the value
            // as passed in.
            navigator.FetchMode = FetchModeEnum.Lazy;
            object value = null;
            List<string> messages = Designer.Messages( () => value = Edit( Designer.SmartTag( navigator ), "btnOK", new List<string>() ) );
            Assert.Equal( new[] { "Just for eager fetch mode" }, messages );
            Assert.Equal( new[] { "Cidade" }, value );
        }
    }
}
