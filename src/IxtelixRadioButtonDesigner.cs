using System.ComponentModel.Design;
using System.Windows.Forms.Design;


namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Permite alterar o Designer do radio button
    /// </summary>
    public class IxtelixRadioButtonDesigner : ParentControlDesigner
    {
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Built once per designer instance and cached; the cast assumes the designed control
        /// derives from IxtelixRadioButtonBase.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new IxtelixRadioButtonActionList((TalnoTor.Windows.Forms.IxtelixRadioButtonBase)this.Control, this));
                }
                return actionLists;
            }
        }
    }
}
