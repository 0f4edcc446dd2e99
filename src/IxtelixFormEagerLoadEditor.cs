using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Lists the reference and collection properties of the navigator's entity type, checking
    /// those already in its EagerLoad; OK gives the checked names as Value.
    /// </summary>
    internal partial class IxtelixFormEagerLoadEditor : Form
    {
        #region Variables
            private object _value;
        #endregion

        #region Properties
            public object Value
            {
                get
                {
                    return _value;
                }
            }
        #endregion

        #region Constructors
            /// <summary>
            /// The navigator's DataSource must be a BindingSource whose DataSource is the entity Type.
            /// </summary>
            public IxtelixFormEagerLoadEditor(IxtelixBindingNavigatorBase navigator)
            {
                InitializeComponent();
                Type entityType = (Type)navigator.DataSource.DataSource;
                foreach (PropertyInfo property in entityType.GetProperties())
                {
                    if (!property.PropertyType.IsValueType && property.PropertyType != typeof(string))
                    {
                        clbProperties.Items.Add(property.Name, navigator.EagerLoad != null && navigator.EagerLoad.Contains(property.Name));
                    }
                }
            }
        #endregion

        #region Private
            private void btnOK_Click(object sender, EventArgs e)
            {
                _value = clbProperties.CheckedItems.Cast<string>().ToArray();
            }
        #endregion
    }
}
