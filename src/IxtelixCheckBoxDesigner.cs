using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Permite alterar o Designer do CheckBox
    /// </summary>
    public class IxtelixCheckBoxDesigner : ParentControlDesigner
    {

        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Built once per designer instance and cached; the cast assumes the designed control
        /// derives from IxtelixCheckBoxBase.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new IxtelixCheckBoxActionList((TalnoTor.Windows.Forms.IxtelixCheckBoxBase)this.Control, this));
                }
                return actionLists;
            }
        }
    }
}
