/*
 * Tests a design-time editor for a key-name property against a live database. Each test inserts a
 * module through raw SQL, sets the security settings' ModuleId to it, then calls Edit through
 * Designer, with a callback that drives the dialog by reading its binding sources and clicking a
 * button. The first test checks the names listed and the operation returned. The second checks
 * that an empty ModuleId is refused and that a module without functions shows an error. The
 * database context and the settings are static and shared, so each test sets ModuleId itself
 * before calling Edit.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Forms;
using TalnoTor.ComponentModel.Security;
using TalnoTor.Configuration.DesignTime;
using TalnoTor.Windows.Forms.ComponentModel.Security;
using Xunit;

namespace Tests
{
    public class RestrictionTests
    {
        class Restricted
        {
            public IxtelixKeyNameByDesign Operation { get; set; }
        }

        static readonly ObjectContext database = new ObjectContext( IxtelixSettings.Settings.ConnectionString );

        static int Insert( string sql, params object[] values )
        {
            // Appending " RETURNING id" makes each insert give back its new row's id. Single
            // throws if the statement yields no row or more than one.
            return database.ExecuteStoreQuery<int>( sql + " RETURNING id", values ).Single();
        }

        /// <summary>
        /// A new module whose functions each get the operations named, in order; gives its id.
        /// </summary>
        static int Module( params string[][] functions )
        {
            int module = Insert( "INSERT INTO tb_seg_sistema_modulo (descricao) VALUES (@p0)", "Vendas" );
            for ( int f = 0; f < functions.Length; f++ )
            {
                // Descriptions follow the position, such as "Função 0" and "Função 1", and the
                // first test's expected list depends on them.
                int function = Insert( "INSERT INTO tb_seg_sistema_funcao (descricao) VALUES (@p0)", "Função " + f );
                int moduleFunction = Insert( "INSERT INTO tb_seg_sistema_modulo_funcao (tb_seg_sistema_modulo_id, tb_seg_sistema_funcao_id) VALUES (@p0, @p1)", module, function );
                foreach ( string name in functions[f] )
                {
                    int basic = Insert( "INSERT INTO tb_seg_operacao_basica (descricao) VALUES (@p0)", name );
                    int operation = Insert( "INSERT INTO tb_seg_sistema_operacao (tb_seg_operacao_basica_id) VALUES (@p0)", basic );
                    // Links the operation to its module-function pair. The row created last holds
                    // the highest id, which the first test compares with the returned key.
                    Insert( "INSERT INTO tb_seg_sistema_modulo_operacao (sistema_modulo_funcao_id, sistema_operacao_id) VALUES (@p0, @p1)", moduleFunction, operation );
                }
            }
            return module;
        }

        static IEnumerable<string> Names( BindingSource source )
        {
            // Each item is cast, so an item that is not IIxtelixKeyName throws.
            return source.Cast<IIxtelixKeyName>().Select( item => item.Name );
        }

        [Fact]
        public void DialogListsTheModuleFunctionsAndReturnsTheChosenOperation()
        {
            // Builds two functions with two operations each. Function 1 gets "Consultar" and then
            // "Imprimir".
            IxtelixSettings.Settings.Security.ModuleId = Module( new[] { "Incluir", "Excluir" }, new[] { "Consultar", "Imprimir" } ).ToString();
            List<string> seen = new List<string>();
            Restricted restricted = new Restricted();

            Designer grid = new Designer( restricted, "Operation", dialog =>
            {
                BindingSource functions = Designer.Field<BindingSource>( dialog, "ixtelixFunctionBindingSource" );
                BindingSource operations = Designer.Field<BindingSource>( dialog, "ixtelixOperationBindingSource" );
                // Before any move, the operations source lists function 0's operations, "Incluir"
                // and "Excluir".
                seen.AddRange( Names( functions ).Concat( Names( operations ) ) );
                // Selecting the second function makes the operations source list "Consultar" and
                // "Imprimir", and position 1 then picks "Imprimir".
                functions.Position = 1;
                operations.Position = 1;
                seen.AddRange( Names( operations ) );
                Designer.Field<Button>( dialog, "btnOk" ).PerformClick();
            } );
            IIxtelixKeyName chosen = ( IIxtelixKeyName )grid.Edit( null );

            Assert.Equal( new[] { "Função 0", "Função 1", "Incluir", "Excluir", "Consultar", "Imprimir" }, seen );
            Assert.Equal( "Imprimir", chosen.Name );
            // "Imprimir" was linked last, so the key must equal the max(id) of the link table.
            Assert.Equal( database.ExecuteStoreQuery<int>( "SELECT max(id) FROM tb_seg_sistema_modulo_operacao" ).Single(), chosen.Key );
        }

        [Fact]
        public void EmptyModuleIdIsRefusedAndAModuleWithoutFunctionsShowsTheError()
        {
            Designer grid = new Designer( new Restricted(), "Operation", dialog => Designer.Field<Button>( dialog, "btnCancel" ).PerformClick() );
            IxtelixSettings.Settings.Security.ModuleId = "";
            // With an empty ModuleId, Edit throws a plain Exception carrying this message.
            Assert.Equal( "Nenhum módulo encontrado nos parâmetros do sistema.", Assert.Throws<Exception>( () => grid.Edit( null ) ).Message );

            // With no arguments, Module inserts a module that has no functions.
            IxtelixSettings.Settings.Security.ModuleId = Module().ToString();
            object value = "antes";
            // The value is assigned only if Edit returns, and the callback cancels, so "antes"
            // should come back unchanged.
            List<string> messages = Designer.Messages( () => value = grid.Edit( value ) );
            // The module's first function is missing: the dialog shows that error, not a list.
            Assert.Equal( new[] { Record.Exception( () => new int[0].First() ).Message }, messages );
            Assert.Equal( "antes", value );
        }
    }
}
