/*
 * Tests the ValueField property that a control's smart tag exposes, set with a DesignBinding
 * through the type descriptor as the designer sets it. Each Set must leave exactly one Binding,
 * keyed "ValueField", that moves data both ways, and the smart tag must read it back as a
 * DesignBinding. An empty member must clear the binding. The check box test runs set, replace,
 * write, read and clear in that order on one row. The group box test checks that the bound value
 * picks the checked child radio button, and that a lone radio button binds too.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TalnoTor.Windows.Forms;
using Xunit;

namespace Tests
{
    public class BindingTests
    {
        public class Row
        {
            public string Ativo { get; set; }
            public string Tipo { get; set; }
        }

        /// <summary>
        /// Fails unless the control has exactly one binding, so a second Set that added a binding
        /// instead of replacing the first is caught here.
        /// </summary>
        static Binding OnlyBinding( Control control )
        {
            Assert.Single( control.DataBindings );
            return control.DataBindings["ValueField"];
        }

        [Fact]
        public void CheckBoxSmartTagWritesReplacesReadsAndClearsTheBinding()
        {
            Row row = new Row { Ativo = "N", Tipo = "S" };
            BindingSource source = new BindingSource { DataSource = new[] { row } };
            // Created by the designer host, so the control is sited and has a designer whose smart
            // tag can be fetched.
            IxtelixCheckBoxBase checkBox = Designer.Create<IxtelixCheckBoxBase>();
            DesignerActionList smartTag = Designer.SmartTag( checkBox );

            // Two sets in a row: the second must replace the "Ativo" binding, leaving only the one
            // on "Tipo".
            Designer.Set( smartTag, "ValueField", new DesignBinding( source, "Ativo" ) );
            Designer.Set( smartTag, "ValueField", new DesignBinding( source, "Tipo" ) );
            Binding binding = OnlyBinding( checkBox );
            Assert.Equal( "Tipo", binding.BindingMemberInfo.BindingMember );
            // Tipo is "S", and the check box reads it as checked; "S" is its non-numeric checked
            // value.
            Assert.True( checkBox.Checked );

            // Unchecking and then pushing with WriteValue stores the unchecked value "N" in the
            // row.
            checkBox.Checked = false;
            binding.WriteValue();
            Assert.Equal( "N", row.Tipo );

            // The smart tag rebuilds a DesignBinding from the live binding, with the same
            // BindingSource instance and member.
            DesignBinding read = ( DesignBinding )Designer.Get( smartTag, "ValueField" );
            Assert.Same( source, read.DataSource );
            Assert.Equal( "Tipo", read.DataMember );

            // An empty member removes the binding instead of binding to "". The smart tag then
            // gives a DesignBinding whose DataMember is null.
            Designer.Set( smartTag, "ValueField", new DesignBinding( source, "" ) );
            Assert.Empty( checkBox.DataBindings );
            Assert.Null( ( ( DesignBinding )Designer.Get( smartTag, "ValueField" ) ).DataMember );
        }

        [Fact]
        public void GroupBoxAndRadioButtonBindingsFollowTheCheckedValue()
        {
            Row row = new Row { Tipo = "J" };
            BindingSource source = new BindingSource { DataSource = new[] { row } };
            IxtelixGroupBoxBase groupBox = Designer.Create<IxtelixGroupBoxBase>();
            // Both buttons are created with the group box as parent, so they are its children.
            // Each Value below is the value that button stands for.
            IxtelixRadioButtonBase fisica = Designer.Create<IxtelixRadioButtonBase>( groupBox );
            IxtelixRadioButtonBase juridica = Designer.Create<IxtelixRadioButtonBase>( groupBox );
            fisica.Value = "F";
            juridica.Value = "J";

            // Binding the group to Tipo = "J" checks the child whose Value is "J" and leaves the
            // other unchecked.
            Designer.Set( Designer.SmartTag( groupBox ), "ValueField", new DesignBinding( source, "Tipo" ) );
            Assert.True( juridica.Checked );
            Assert.False( fisica.Checked );

            // Checking fisica and writing the group's binding stores "F", so the group's value
            // follows whichever child is checked.
            fisica.Checked = true;
            OnlyBinding( groupBox ).WriteValue();
            Assert.Equal( "F", row.Tipo );

            // With no parent given, Create puts the button on the root form, outside any group;
            // its own ValueField binding must still be accepted.
            IxtelixRadioButtonBase alone = Designer.Create<IxtelixRadioButtonBase>();
            alone.Value = "J";
            Designer.Set( Designer.SmartTag( alone ), "ValueField", new DesignBinding( source, "Tipo" ) );
            Assert.Equal( "Tipo", OnlyBinding( alone ).BindingMemberInfo.BindingMember );
        }
    }
}
