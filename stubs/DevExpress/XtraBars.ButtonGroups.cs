// Stand-in for DevExpress.XtraBars (DevExpress WinForms bars, not served): check buttons grouped by
// GroupIndex, as the map GUI's styles manager uses them.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class BarButtonItem
    {
        /// <summary>Check buttons of one group (above 0): pressing one releases the others.</summary>
        public int GroupIndex { get; set; }

        /// <summary>Releases the pressed buttons of the same group shown next to this one's links.</summary>
        private void ReleaseGroup()
        {
            if (!down || GroupIndex <= 0) return;
            foreach (BarItemLink link in Links)
            {
                if (link.Owner == null) continue;
                foreach (ToolStripItem stripItem in link.Owner.Items)
                    if (stripItem.Tag is BarButtonItem other && other != this && other.GroupIndex == GroupIndex)
                        other.Down = false;
            }
        }
    }
}
