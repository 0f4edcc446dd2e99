using System.Data.Objects;
using System.Windows.Forms;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Formulário de consulta sobre um ObjectContext; BindingSource guarda a entidade consultada.
    /// </summary>
    public class IxtelixFormQueryBase : Form
    {
        protected readonly ObjectContext Context;

        public IxtelixFormQueryBase( ObjectContext context )
        {
            Context = context;
            BindingSource = new BindingSource();
        }

        public BindingSource BindingSource { get; private set; }
    }
}
