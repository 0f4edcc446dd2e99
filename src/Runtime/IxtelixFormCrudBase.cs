using System.Windows.Forms;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Formulário de cadastro; UBNMaster navega pela entidade cadastrada.
    /// </summary>
    public class IxtelixFormCrudBase : Form
    {
        public IxtelixFormCrudBase()
        {
            UBNMaster = new IxtelixBindingNavigatorBase();
            Controls.Add( UBNMaster );
        }

        public IxtelixBindingNavigatorBase UBNMaster { get; private set; }
    }
}
