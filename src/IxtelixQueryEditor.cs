using System;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Query Editor: the CRUD editor's picker, listing the forms derived from IxtelixFormQueryBase.
    /// </summary>
    class IxtelixQueryEditor : IxtelixCrudEditor
    {
        protected override Type FormBaseType
        {
            get { return typeof( IxtelixFormQueryBase ); }
        }
    }
}
