/*
 * Builds a design surface for FormCliente through the designer host, adds two BindingSources typed
 * to the Sample entities and several toolkit controls, and shows the surface in a window beside
 * three property grids. Components are made with host.CreateComponent, so they are sited in the
 * host's container and get designers. A SelectionChanged handler feeds the first two grids: one
 * shows the primary selection, and the other shows its designer's first smart-tag action list. The
 * third grid edits a lone Restricao object and does not follow the selection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TalnoTor.Configuration.DesignTime;
using TalnoTor.EntityFramework.ComponentModel;
using TalnoTor.Windows.Forms;
using TalnoTor.Windows.Forms.ComponentModel.Security;

namespace Host
{
    /// <summary>
    /// The Windows Forms designer's part, and no more: a design surface for the sample project's
    /// FormCliente with the toolkit's controls on it, a property grid for the selected
    /// component, one for its smart tag, and one for an operation restriction.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// What a designed control's restriction property would be.
        /// </summary>
        class Restricao
        {
            /// <summary>
            /// Restricao's only property, so the restriction grid shows this single row.
            /// </summary>
            public IxtelixKeyNameByDesign Operacao { get; set; }
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for OLE-based features such as drag and
        /// drop on the design surface.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ActiveProjectDebugPath is null when IxtelixSettings.ini is missing or has no such
            // line.
            DesignHostStandIns.Install( IxtelixSettings.Settings.ActiveProjectDebugPath );
            DesignSurface surface = DesignHostStandIns.CreateSurface( "FormCliente" );
            IDesignerHost host = ( IDesignerHost )surface.GetService( typeof( IDesignerHost ) );
            // The cast throws unless the surface's root component is a Form.
            Form root = ( Form )host.RootComponent;
            root.Size = new System.Drawing.Size( 420, 360 );

            // Setting a Type as DataSource gives the BindingSource the type's properties as its
            // schema without reading any rows.
            BindingSource clientes = ( BindingSource )host.CreateComponent( typeof( BindingSource ), "bsCliente" );
            // Type.GetType with true throws when the Sample assembly or type cannot be resolved
            // from the host.
            clientes.DataSource = Type.GetType( "Sample.Cliente, Sample", true );
            BindingSource cidades = ( BindingSource )host.CreateComponent( typeof( BindingSource ), "bsCidade" );
            cidades.DataSource = Type.GetType( "Sample.Cidade, Sample", true );

            IxtelixCheckBoxBase ativo = Add<IxtelixCheckBoxBase>( host, root, "chkAtivo", 10, 40 );
            IxtelixGroupBoxBase tipo = Add<IxtelixGroupBoxBase>( host, root, "grpTipo", 10, 70 );
            // The radio buttons sit inside the group box, so its ValueField reads "F" or "J" from
            // whichever one is checked.
            Add<IxtelixRadioButtonBase>( host, tipo, "rdbFisica", 10, 20 ).Value = "F";
            Add<IxtelixRadioButtonBase>( host, tipo, "rdbJuridica", 10, 45 ).Value = "J";
            IxtelixLookupFieldBase cidade = Add<IxtelixLookupFieldBase>( host, root, "lkpCidade", 10, 180 );
            cidade.BorderStyle = BorderStyle.FixedSingle;
            cidade.DataSource = clientes;
            cidade.LookupSource = cidades;
            // The EagerLoad editor casts this navigator's DataSource.DataSource to Type, so it
            // relies on clientes holding the Cliente Type.
            IxtelixBindingNavigatorBase navegador = Add<IxtelixBindingNavigatorBase>( host, root, "ubnCliente", 0, 0 );
            navegador.AddStandardItems();
            navegador.DataSource = clientes;
            navegador.FetchMode = FetchModeEnum.Eager;

            PropertyGrid component = new PropertyGrid { Dock = DockStyle.Fill };
            PropertyGrid smartTag = new PropertyGrid { Dock = DockStyle.Fill };
            PropertyGrid restricao = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = new Restricao() };
            ISelectionService selection = ( ISelectionService )host.GetService( typeof( ISelectionService ) );
            // Each selection change sends the primary selection to one grid and its designer's
            // first action list to the other, or null when the designer offers none.
            selection.SelectionChanged += delegate
            {
                component.SelectedObject = selection.PrimarySelection;
                DesignerActionListCollection lists = ( ( ComponentDesigner )host.GetDesigner( ( IComponent )selection.PrimarySelection ) ).ActionLists;
                smartTag.SelectedObject = lists.Count > 0 ? lists[0] : null;
            };
            // The handler is subscribed first, so this call fills both grids at startup.
            selection.SetSelectedComponents( new[] { ativo } );

            TableLayoutPanel grids = new TableLayoutPanel { Dock = DockStyle.Right, Width = 400, RowCount = 6 };
            foreach ( Control control in new Control[] { new Label { Text = "Propriedades" }, component, new Label { Text = "Smart tag" }, smartTag, new Label { Text = "Restrição" }, restricao } )
            {
                control.Dock = DockStyle.Fill;
                grids.Controls.Add( control );
            }
            // Row styles apply by index: AutoSize rows hold the labels, and the 45, 35 and 20
            // percent rows split the remaining height among the three grids.
            grids.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
            grids.RowStyles.Add( new RowStyle( SizeType.Percent, 45 ) );
            grids.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
            grids.RowStyles.Add( new RowStyle( SizeType.Percent, 35 ) );
            grids.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
            grids.RowStyles.Add( new RowStyle( SizeType.Percent, 20 ) );

            Control view = ( Control )surface.View;
            view.Dock = DockStyle.Fill;
            Form window = new Form { Text = "Designer - FormCliente", Width = 1000, Height = 760 };
            // Windows Forms docks controls in reverse collection order, so grids, added second,
            // takes the right edge first and the Fill view takes what is left.
            window.Controls.Add( view );
            window.Controls.Add( grids );
            Application.Run( window );
        }

        /// <summary>
        /// CreateComponent names and sites the control, so names must be unique in the container.
        /// Adding it to parent's Controls nests it, such as the radio buttons inside tipo.
        /// </summary>
        static T Add<T>( IDesignerHost host, Control parent, string name, int x, int y ) where T : Control
        {
            T control = ( T )host.CreateComponent( typeof( T ), name );
            control.Location = new System.Drawing.Point( x, y );
            parent.Controls.Add( control );
            return control;
        }
    }
}
