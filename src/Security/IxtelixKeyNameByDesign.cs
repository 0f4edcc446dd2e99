/*
 * Serializable key and name pair implementing IIxtelixKeyName, edited in the designer with
 * IxtelixRestrictionEditor. Both values are set by the constructor and can be changed later
 * through their properties. ToString returns the name, so the key is never what gets displayed.
 */
using System;
using TalnoTor.ComponentModel.Security;

namespace TalnoTor.Windows.Forms.ComponentModel.Security
{
    /// <summary>
    /// Data Restriction for CRUD Designer [dll].
    /// </summary>
    [Serializable()]
    [System.ComponentModel.Editor( typeof( IxtelixRestrictionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    class IxtelixKeyNameByDesign : IIxtelixKeyName
    {
        #region Attributes ( _ )

        private int _key;
        private string _name;

        #endregion

        #region Constructors

        /// <summary>
        /// Base constructor.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        public IxtelixKeyNameByDesign( int key, string name )
        {
            _key = key;
            _name = name;
        }

        #endregion

        #region Get/Set

        public int Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion

        public override string ToString()
        {
            // Returns the name as stored, which is null if a null name was given.
            return _name;
        }
    }
}
