// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms editors' settings, not served):
// the value change of an editor told through its repository item, as the map GUI's styles manager uses it.
using System;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        /// <summary>An editor of these settings took a new value.</summary>
        public event EventHandler EditValueChanged;

        protected internal void RaiseEditValueChanged(BaseEdit edit) { EditValueChanged?.Invoke(edit, EventArgs.Empty); }
    }
}
