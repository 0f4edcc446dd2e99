/*
 * Backs the smart-tag panel of a lookup-field control. Each property reads and writes the linked
 * control's property of the same name, found through GetPropertyByName, so the panel and the
 * property grid change the same values. Data properties carry designer editors: framework
 * data-source and data-member editors, IxtelixLookupSourceDataMemberFieldEditor for DisplayMember
 * and ValueMember, and IxtelixQueryEditor and IxtelixCrudEditor for the two form types. Those last
 * two editors rely on this class: one on its exact type, the other on its property named
 * LookupSource. GetSortedActionItems arranges all entries under four headers.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// These attributes name DataSource as the list source and DisplayMember as the default binding
    /// property of this class.
    /// </summary>
    [ DefaultBindingProperty( "DisplayMember" ) ]
    [ ComplexBindingProperties( "DataSource", "DisplayMember" ) ]
    class IxtelixLookupFieldActionList : IxtelixActionListBase
    {        
        readonly IxtelixLookupFieldBase linkedControl;

        public IxtelixLookupFieldActionList( IxtelixLookupFieldBase component, ControlDesigner designer )
            : base( component, designer )
        {
            // Typed copy of LinkedControl that every getter and setter below reads from and writes
            // to.
            this.linkedControl = ( IxtelixLookupFieldBase )this.LinkedControl;
        }
        
        // 
        // DataSource Properties
        // 
        [ Editor( "System.Windows.Forms.Design.DataSourceListEditor", typeof( UITypeEditor ) ) ]
        [ TypeConverter( "System.Windows.Forms.Design.AdvancedBindingTypeConverter" ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        public object DataSource
        {
            get
            {
                // Getter and setter forward to the control's property of the same name, so an edit
                // here and an edit in the property grid change one value.
                return GetPropertyByName( "DataSource" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "DataSource" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // KeyMember Properties
        // 
        [ DefaultValue( "" ) ]
        [ Editor( "System.Windows.Forms.Design.DataMemberFieldEditor", typeof( UITypeEditor ) ) ]
        [ TypeConverter( "System.Windows.Forms.Design.DataMemberFieldConverter" ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        public object KeyMember
        {
            // Unlike DisplayMember and ValueMember, KeyMember uses the framework
            // DataMemberFieldEditor rather than IxtelixLookupSourceDataMemberFieldEditor.
            get
            {
                return GetPropertyByName( "KeyMember" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "KeyMember" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // LookupSource Properties
        // 
        [ Editor( "System.Windows.Forms.Design.DataSourceListEditor", typeof( UITypeEditor ) ) ]
        [ TypeConverter( "System.Windows.Forms.Design.AdvancedBindingTypeConverter" ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        public object LookupSource
        {
            get
            {
                // IxtelixLookupSourceDataMemberFieldEditor reads this value when DisplayMember or
                // ValueMember is edited. While it is null, that editor returns the member
                // unchanged.
                return GetPropertyByName( "LookupSource" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "LookupSource" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // DisplayMember Properties
        // 
        [ Editor( typeof( IxtelixLookupSourceDataMemberFieldEditor ), typeof( UITypeEditor ) ) ]
        [ DefaultValue( "" ) ]
        [ TypeConverter( "System.Windows.Forms.Design.DataMemberFieldConverter" ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        public object DisplayMember
        {
            // IxtelixLookupSourceDataMemberFieldEditor lists the fields of LookupSource, not
            // DataSource. LookupSource must be set first, and the property must keep the name
            // "LookupSource", because the editor looks it up by that name.
            get
            {
                return GetPropertyByName( "DisplayMember" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "DisplayMember" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // ValueMember Properties
        // 
        [ DefaultValue( "" ) ]
        [ Editor( typeof( IxtelixLookupSourceDataMemberFieldEditor ), typeof( UITypeEditor ) ) ]
        [ TypeConverter( "System.Windows.Forms.Design.DataMemberFieldConverter" ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        public object ValueMember
        {
            get
            {
                // Uses the same editor as DisplayMember, so its choices also come from
                // LookupSource. Its default is the empty string.
                return GetPropertyByName( "ValueMember" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "ValueMember" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // IxtelixFormQueryType Properties
        // 
        [ Editor( typeof( IxtelixQueryEditor ), typeof( UITypeEditor ) ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
        public object IxtelixFormQueryType
        {
            // Edited with IxtelixQueryEditor. Content visibility makes the serializer write the
            // contents of the returned object rather than a reference to it.
            get
            {
                return GetPropertyByName( "IxtelixFormQueryType" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "IxtelixFormQueryType" ).SetValue( this.linkedControl, value );
            }
        }

        // 
        // IxtelixFormCrudType Properties
        // 
        [ Editor( typeof( IxtelixCrudEditor ), typeof( UITypeEditor ) ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
        public object IxtelixFormCrudType
        {
            // IxtelixCrudEditor recognises this exact action list type and reaches the control
            // through its LinkedControl field.
            get
            {
                return GetPropertyByName( "IxtelixFormCrudType" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "IxtelixFormCrudType" ).SetValue( this.linkedControl, value );
            }
        }

        public int KeyMemberWidth
        {
            get
            {
                // This is an unboxing cast, so the control's KeyMemberWidth must be an int or it
                // throws InvalidCastException.
                return ( int )GetPropertyByName( "KeyMemberWidth" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "KeyMemberWidth" ).SetValue( this.linkedControl, value );
            }
        }

        public bool NonNumeric
        {
            get
            {
                // Likewise, the control's NonNumeric must be a bool.
                return ( bool )GetPropertyByName( "NonNumeric" ).GetValue( linkedControl );
            }
            set
            {
                GetPropertyByName( "NonNumeric" ).SetValue( this.linkedControl, value );
            }
        }

        /// <summary>
        /// The four headers are added first and the items after them. Each item's category string
        /// is the exact text of a header, which places the item under that header.
        /// </summary>
        override public DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();            
            collection.Add( new DesignerActionHeaderItem( "Appearence" ) );
            collection.Add( new DesignerActionHeaderItem( "Behavior" ) );
            collection.Add( new DesignerActionHeaderItem( "Lookup" ) );
            collection.Add( new DesignerActionHeaderItem( "Data" ) );
            // The second and fourth arguments are the label and description shown in the panel.
            // The first must stay the name of a property of this class.
            collection.Add( new DesignerActionPropertyItem( "KeyMemberWidth", "Key Member Width", "Appearence", "Set the Key Member With." ) );
            collection.Add( new DesignerActionPropertyItem( "NonNumeric", "Non Numeric", "Behavior", "true if it is NonNumeric, otherwise false." ) );
            collection.Add( new DesignerActionPropertyItem( "LookupSource", "Lookup Source", "Lookup", "Choose a Lookup Member." ) );
            collection.Add( new DesignerActionPropertyItem( "DisplayMember", "Display Member", "Lookup", "Choose a Display Member." ) );
            collection.Add( new DesignerActionPropertyItem( "ValueMember", "Value Member", "Lookup", "Choose a Value Member." ) );
            collection.Add( new DesignerActionPropertyItem( "DataSource", "Data Source", "Data", "Choose a Data Source." ) );
            collection.Add( new DesignerActionPropertyItem( "KeyMember", "Key Member", "Data", "Choose a Key Member." ) );
            collection.Add( new DesignerActionPropertyItem( "IxtelixFormQueryType", "Query Type", "Data", "Choose a IxtelixFormQuery Type." ) );
            collection.Add( new DesignerActionPropertyItem( "IxtelixFormCrudType", "CRUD Type", "Data", "Choose a IxtelixFormCrud Type." ) );
            return collection;
        }

    }
}
