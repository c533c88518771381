// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite, not served): the track bar takes
// the designer's BeginInit/EndInit, as the map general settings page (035) calls them.
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    public partial class TrackBarControl : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
