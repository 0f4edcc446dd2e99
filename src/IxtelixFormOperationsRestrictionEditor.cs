/*
 * Dialog that lists the functions of the system module set in IxtelixSettings and, for the current
 * function, its operations, and returns the chosen operation in Value when OK is clicked. On Load
 * it builds an IxtelixRestriction that maps each function to its operations. It does this through
 * the given ObjectContext, one SQL query per lookup. It then fills the function list and shows the
 * first function's operations. Afterwards, changing the current function swaps the operation
 * list's data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Objects;
using TalnoTor.Configuration.DesignTime;
using TalnoTor.ComponentModel.Security;
using TalnoTor.Windows.Forms.ComponentModel.Security;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    internal partial class IxtelixFormOperationsRestrictionEditor : Form
    {
        /// <summary>
        /// Built once in populate; the CurrentChanged handler reads it, so it must be assigned
        /// before isLoaded becomes true.
        /// </summary>
        private IxtelixRestriction restriction = null;
        private ObjectContext context = null;
        private bool isLoaded = false;
        /// <summary>
        /// Set only by the OK and Cancel click handlers, so it stays null unless OK is clicked.
        /// </summary>
        private object _value = null;

        public object Value { get { return _value; } }

        public IxtelixFormOperationsRestrictionEditor(ObjectContext context)
        {
            // Only the empty string is rejected here; a null or non-numeric id reaches int.Parse
            // in getRestriction, and the Load handler shows that exception as a message.
            if (IxtelixSettings.Settings.Security.ModuleId == String.Empty)
            {
                throw new Exception("Nenhum módulo encontrado nos parâmetros do sistema.");
            }

            InitializeComponent();
            this.context = context;
        }

        private void IxtelixFormRestrictionEditor_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure while querying or binding, including a module with no functions,
                // ends in a message box.
                populate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ixtelixFunctionBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Skipped until populate finishes, because populate fills the first function's
            // operations itself, and the binding source may raise this event while its data source
            // is being set.
            if (isLoaded && ixtelixFunctionBindingSource.Current != null)
            {
                IIxtelixKeyName currentFunction = ixtelixFunctionBindingSource.Current as IIxtelixKeyName;
                // Looks up by the key object itself, so it depends on IIxtelixKeyName equality
                // matching the instances stored by getRestriction.
                ixtelixOperationBindingSource.DataSource = restriction.FunctionsAndOperations[currentFunction].ToList();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The current row of the operation list, an IIxtelixKeyName, or null when that list is
            // empty.
            _value = ixtelixOperationBindingSource.Current;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _value = null;
        }

        private IIxtelixKeyName getModule(int moduleId)
        {
            // SingleOrDefault gives 0 and null when no row matches, and throws if more than one
            // does.
            int id = context.ExecuteStoreQuery<int>("SELECT id FROM tb_seg_sistema_modulo WHERE id = :p0", moduleId).SingleOrDefault();
            string description = context.ExecuteStoreQuery<string>("SELECT descricao FROM tb_seg_sistema_modulo WHERE id = :p0", moduleId).SingleOrDefault();
            return new IxtelixKeyNameByDesign(id, description);
        }

        private List<IIxtelixKeyName> getFunctions(int moduleKey)
        {
            List<IIxtelixKeyName> functions = new List<IIxtelixKeyName>();
            // Each item's key is the link row id, not the function id. For example, link row 7
            // pointing at function 3 yields key 7 with function 3's description, and getOperations
            // filters on that key.
            List<int> keys = context.ExecuteStoreQuery<int>("SELECT id FROM tb_seg_sistema_modulo_funcao WHERE tb_seg_sistema_modulo_id = :p0", moduleKey).ToList();
            foreach (int key in keys)
            {
                int functionId = context.ExecuteStoreQuery<int>("SELECT tb_seg_sistema_funcao_id FROM tb_seg_sistema_modulo_funcao WHERE id = :p0", key).SingleOrDefault();
                string functionName = context.ExecuteStoreQuery<string>("SELECT descricao FROM tb_seg_sistema_funcao WHERE id = :p0", functionId).SingleOrDefault();
                functions.Add(new IxtelixKeyNameByDesign(key, functionName));
            }

            return functions;
        }

        private List<IIxtelixKeyName> getOperations(int functionKey)
        {
            List<IIxtelixKeyName> operations = new List<IIxtelixKeyName>();
            // Each operation follows three lookups from the module operation row through the
            // system operation to the basic operation's description; the item's key is again the
            // module operation row id.
            List<int> keys = context.ExecuteStoreQuery<int>("SELECT id FROM tb_seg_sistema_modulo_operacao WHERE sistema_modulo_funcao_id = :p0", functionKey).ToList();
            foreach (int key in keys)
            {
                int operationId = context.ExecuteStoreQuery<int>(
                    "SELECT sistema_operacao_id FROM tb_seg_sistema_modulo_operacao WHERE id = :p0", key).SingleOrDefault();

                int basicOperationId = context.ExecuteStoreQuery<int>(
                    "SELECT tb_seg_operacao_basica_id FROM tb_seg_sistema_operacao WHERE id = :p0", operationId).SingleOrDefault();

                string operationName = context.ExecuteStoreQuery<string>(
                    "SELECT descricao FROM tb_seg_operacao_basica WHERE id = :p0", basicOperationId).FirstOrDefault();

                operations.Add(new IxtelixKeyNameByDesign(key, operationName));
            }

            return operations;
        }

        private IxtelixRestriction getRestriction()
        {
            int moduleId = int.Parse(IxtelixSettings.Settings.Security.ModuleId);
            // If no module row matches, the key is 0, no functions are found, and populate then
            // fails on First.
            int moduleKey = getModule(moduleId).Key; 
            Dictionary<IIxtelixKeyName, IEnumerable<IIxtelixKeyName>> dictionary = new Dictionary<IIxtelixKeyName, IEnumerable<IIxtelixKeyName>>();

            foreach (IIxtelixKeyName function in getFunctions(moduleKey))
            {
                // Dictionary.Add throws on a duplicate key, so each function must be distinct
                // under IIxtelixKeyName's equality.
                dictionary.Add(function, getOperations(function.Key));
            }

            return new IxtelixRestriction(dictionary);
        }

        private void populate()
        {
            restriction = getRestriction();
            // Keys.First and Keys.ToList enumerate in the same order, so the operations shown
            // belong to the first function in the list.
            IIxtelixKeyName function = restriction.FunctionsAndOperations.Keys.First();
            ixtelixFunctionBindingSource.DataSource = restriction.FunctionsAndOperations.Keys.ToList();
            ixtelixOperationBindingSource.DataSource = restriction.FunctionsAndOperations[function].ToList();
            // Set last so the CurrentChanged handler runs only once restriction and both lists are
            // in place.
            isLoaded = true;
        }
    }
}
