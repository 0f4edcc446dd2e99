using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Designer for the lookup field. As a ParentControlDesigner it lets child controls be dropped
    /// onto the field, and it supplies the smart-tag panel.
    /// </summary>
    public class IxtelixLookupFieldDesigner : ParentControlDesigner
    {
        DesignerActionListCollection actionLists;
        public override DesignerActionListCollection ActionLists
        {
            get 
            {
                // The list is built once on first access and reused afterwards. this.Control must
                // be a IxtelixLookupFieldBase.
                if ( this.actionLists == null ) 
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add( new IxtelixLookupFieldActionList( ( IxtelixLookupFieldBase )this.Control, this ) );
                }
                return this.actionLists;
            }
        }
    }
}
