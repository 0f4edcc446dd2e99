/*
 * Gives a group-box control a smart-tag panel with one entry, ValueField. Its value is read and
 * written through the base class's GetBind and SetBind under the name "ValueField".
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    class IxtelixGroupBoxActionList : IxtelixActionListBase
    {        
        readonly IxtelixGroupBoxBase linkedControl;

        public IxtelixGroupBoxActionList( IxtelixGroupBoxBase component, ControlDesigner designer )
            : base( component, designer )
        {
            this.linkedControl = ( IxtelixGroupBoxBase )this.LinkedControl;
        }

        /// <summary>
        /// The binding editor and converter are loaded by assembly-qualified name from
        /// System.Design. Hidden keeps this panel-only property out of generated code.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ Editor( "System.Windows.Forms.Design.DesignBindingEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) ) ]
        [ DefaultValue( null ) ]
        [ Bindable( true, BindingDirection.OneWay ) ]
        [ TypeConverter( "System.Windows.Forms.Design.DesignBindingConverter, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ) ]
        public object ValueField
        {
            get
            {
                return GetBind( "ValueField" );
            }
            set
            {
                SetBind( "ValueField", value, "ValueField" );
            }
        }

        override public DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();            
            collection.Add( new DesignerActionHeaderItem( "Dados" ) );
            // The first argument must name the ValueField property above for the panel entry to
            // resolve, and the header text must equal the category "Dados".
            collection.Add( new DesignerActionPropertyItem( "ValueField", "ValueField", "Dados", "Escolha o campo a ser salvo." ) );
            return collection;
        }

    }
}
