/*
 * Exposes the navigator's FetchMode and EagerLoad as smart-tag items. Both properties read and
 * write through the descriptor that GetPropertyByName returns, not through the navigator's own
 * properties. EagerLoad carries the same editor attribute as on the navigator, so the smart tag
 * opens the same property picker. Both items are listed whatever the fetch mode is.
 */
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using TalnoTor.EntityFramework.ComponentModel;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Smart-tag panel for the binding navigator: its fetch mode and, in Eager mode, the
    /// properties loaded with the entity.
    /// </summary>
    class IxtelixBindingNavigatorActionList : IxtelixActionListBase
    {
        readonly IxtelixBindingNavigatorBase linkedControl;

        public IxtelixBindingNavigatorActionList( IxtelixBindingNavigatorBase component, ControlDesigner designer )
            : base( component, designer )
        {
            // LinkedControl from the base is cast once and kept for the property accessors.
            this.linkedControl = ( IxtelixBindingNavigatorBase )this.LinkedControl;
        }

        public FetchModeEnum FetchMode
        {
            get
            {
                return ( FetchModeEnum )GetPropertyByName( "FetchMode" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "FetchMode" ).SetValue( linkedControl, value );
            }
        }

        [ Editor( typeof( IxtelixEagerLoadEditor ), typeof( UITypeEditor ) ) ]
        public string[] EagerLoad
        {
            get
            {
                return ( string[] )GetPropertyByName( "EagerLoad" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "EagerLoad" ).SetValue( linkedControl, value );
            }
        }

        override public DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();
            collection.Add( new DesignerActionHeaderItem( "Dados" ) );
            // The first argument must match a public property of this class, because the designer
            // finds the item's property by that name.
            collection.Add( new DesignerActionPropertyItem( "FetchMode", "FetchMode", "Dados", "Escolha como a entidade é carregada." ) );
            collection.Add( new DesignerActionPropertyItem( "EagerLoad", "EagerLoad", "Dados", "Escolha as propriedades carregadas junto com a entidade." ) );
            return collection;
        }
    }
}
