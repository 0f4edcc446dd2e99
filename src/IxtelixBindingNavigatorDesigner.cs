/*
 * Gives the binding navigator's designer its smart-tag panel. A single
 * IxtelixBindingNavigatorActionList is built on the first request and cached, so every later read
 * returns the same collection. As a ParentControlDesigner, it also accepts controls dropped onto
 * the navigator.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Permite alterar o Designer do binding navigator
    /// </summary>
    public class IxtelixBindingNavigatorDesigner : ParentControlDesigner
    {
        private DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    // The cast holds because IxtelixBindingNavigatorBase names this designer in
                    // its Designer attribute.
                    actionLists.Add(new IxtelixBindingNavigatorActionList((TalnoTor.Windows.Forms.IxtelixBindingNavigatorBase)this.Control, this));
                }
                return actionLists;
            }
        }
    }
}
