using System.ComponentModel.Design;
using System.Windows.Forms.Design;


namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Permite alterar o Designer do GroupBox
    /// </summary>
    public class IxtelixGroupBoxDesigner : ParentControlDesigner
    {
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Built once per designer instance and cached; the cast assumes the designed control
        /// derives from IxtelixGroupBoxBase.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new IxtelixGroupBoxActionList((TalnoTor.Windows.Forms.IxtelixGroupBoxBase)this.Control, this));
                }
                return actionLists;
            }
        }
    }
}
