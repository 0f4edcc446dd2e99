/*
 * Holds a lookup field's configuration only. DataSource and LookupSource are untyped objects.
 * KeyMember is picked by one editor and DisplayMember and ValueMember by another, each working
 * from its own source. The query and CRUD form types are chosen by pickers. Nothing here reads the
 * sources or opens forms. Each backing field starts at its DefaultValue, so unchanged values are
 * not serialized and Reset returns to them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using TalnoTor.Windows.Forms.ComponentModel;

namespace TalnoTor.Windows.Forms
{
    /// <summary>
    /// Campo de pesquisa: a chave gravada em DataSource.KeyMember e a descrição tirada de
    /// LookupSource, com os formulários de consulta e de cadastro que ele abre.
    /// </summary>
    [Designer( typeof( IxtelixLookupFieldDesigner ) )]
    public class IxtelixLookupFieldBase : UserControl
    {
        private string _keyMember = "";
        private string _displayMember = "";
        private string _valueMember = "";
        private int _keyMemberWidth = 80;

        public object DataSource { get; set; }

        [ DefaultValue( "" ) ]
        [ Editor( typeof( IxtelixBindingSourceDataMemberFieldEditor ), typeof( UITypeEditor ) ) ]
        public string KeyMember
        {
            get { return _keyMember; }
            set { _keyMember = value; }
        }

        public object LookupSource { get; set; }

        [ DefaultValue( "" ) ]
        [ Editor( typeof( IxtelixLookupSourceDataMemberFieldEditor ), typeof( UITypeEditor ) ) ]
        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; }
        }

        [ DefaultValue( "" ) ]
        [ Editor( typeof( IxtelixLookupSourceDataMemberFieldEditor ), typeof( UITypeEditor ) ) ]
        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; }
        }

        /// <summary>
        /// The query editor lists only forms derived from IxtelixFormQueryBase.
        /// </summary>
        [ Editor( typeof( IxtelixQueryEditor ), typeof( UITypeEditor ) ) ]
        public Type IxtelixFormQueryType { get; set; }

        [ Editor( typeof( IxtelixCrudEditor ), typeof( UITypeEditor ) ) ]
        public Type IxtelixFormCrudType { get; set; }

        /// <summary>
        /// 80 is both the field's initial value and its DefaultValue, and the two must stay equal.
        /// </summary>
        [ DefaultValue( 80 ) ]
        public int KeyMemberWidth
        {
            get { return _keyMemberWidth; }
            set { _keyMemberWidth = value; }
        }

        [ DefaultValue( false ) ]
        public bool NonNumeric { get; set; }
    }
}
