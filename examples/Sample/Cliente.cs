/*
 * Sample entities and forms for the designer host. Cliente mixes plain int and string fields with
 * a Cidade reference and a Pedidos list. FormCadastroCliente and the two query forms derive from
 * the toolkit's CRUD and query bases, the kinds the form-type pickers list.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows.Forms;
using TalnoTor.Windows.Forms;

namespace Sample
{
    public class Cidade
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }

    public class Pedido
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// The sample entity: plain fields, a reference and a collection.
    /// </summary>
    public class Cliente
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Ativo { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// Cidade and Pedidos are the only Cliente properties the EagerLoad editor offers, because
        /// it skips value types and strings.
        /// </summary>
        public Cidade Cidade { get; set; }
        public List<Pedido> Pedidos { get; set; }
    }

    /// <summary>
    /// The form being designed.
    /// </summary>
    public class FormCliente : Form
    {
        [STAThread]
        static void Main()
        {
            Application.Run( new FormCliente() );
        }
    }

    public class FormCadastroCliente : IxtelixFormCrudBase
    {
        public FormCadastroCliente()
        {
            // A BindingSource holding the entity Type is the shape the EagerLoad editor expects in
            // the navigator's DataSource.
            UBNMaster.DataSource = new BindingSource { DataSource = typeof( Cliente ) };
        }
    }

    public class FormConsultaCliente : IxtelixFormQueryBase
    {
        public FormConsultaCliente( ObjectContext context )
            : base( context )
        {
            BindingSource.DataSource = typeof( Cliente );
        }
    }

    /// <summary>
    /// A query form that reads its rows as it is built.
    /// </summary>
    public class FormConsultaCidade : IxtelixFormQueryBase
    {
        public FormConsultaCidade( ObjectContext context )
            : base( context )
        {
            // The store query runs in the constructor, so the context must reach the database
            // before the form can be built.
            BindingSource.DataSource = context.ExecuteStoreQuery<string>( "select nome from cidade" );
        }
    }
}
