using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using TalnoTor.EntityFramework.ComponentModel;
using TalnoTor.Windows.Forms.ComponentModel;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Navegador do cadastro: DataSource guarda a entidade, e em FetchMode Eager EagerLoad
    /// lista as propriedades de navegação carregadas junto.
    /// </summary>
    [Designer( typeof( IxtelixBindingNavigatorDesigner ) )]
    public class IxtelixBindingNavigatorBase : BindingNavigator
    {
        [ DefaultValue( FetchModeEnum.Lazy ) ]
        public FetchModeEnum FetchMode { get; set; }

        public BindingSource DataSource { get; set; }

        [ Editor( typeof( IxtelixEagerLoadEditor ), typeof( UITypeEditor ) ) ]
        public string[] EagerLoad { get; set; }
    }
}
