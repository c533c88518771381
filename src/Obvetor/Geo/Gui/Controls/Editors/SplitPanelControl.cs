/*
 * Lets SplitterPosition mean the size of the fixed panel rather than the splitter's distance from
 * Panel1. Changes to PanelFixed or SplitterPosition, and each resize, go through
 * ApplySplitterPosition, which turns that size into a base SplitterDistance. PanelVisibility
 * collapses panels through the base properties.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// The panel of a split container that keeps its size when the control is resized.
    /// </summary>
    public enum SplitPanelFixed
    {
        /// <summary>
        /// None measures SplitterPosition from Panel1, as Panel1 does, but the base container is
        /// told that no panel is fixed.
        /// </summary>
        None,
        Panel1,
        Panel2,
    }

    /// <summary>
    /// Two panels, one above the other, split at SplitterPosition: the size of the fixed panel
    /// (Panel1 unless PanelFixed says otherwise). PanelVisibility hides either panel.
    /// </summary>
    public class SplitPanelControl : SplitContainerControl
    {
        /// <summary>
        /// Size in pixels as last set. It is kept even when it cannot be applied, so a later resize
        /// can still apply it.
        /// </summary>
        private int splitterPosition;
        private SplitPanelFixed panelFixed = SplitPanelFixed.Panel1;
        private SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;

        public SplitPanelControl()
        {
            // With this orientation, ApplySplitterPosition measures the extent along Height.
            this.Orientation = Orientation.Horizontal;
            this.FixedPanel = FixedPanel.Panel1;
        }

        public SplitPanelFixed PanelFixed
        {
            get { return panelFixed; }
            set
            {
                panelFixed = value;
                // Any value other than Panel1 or Panel2 maps to None. The position is applied
                // again because the side it is measured from may have changed.
                this.FixedPanel = value == SplitPanelFixed.Panel1 ? FixedPanel.Panel1 : value == SplitPanelFixed.Panel2 ? FixedPanel.Panel2 : FixedPanel.None;
                this.ApplySplitterPosition();
            }
        }

        public new int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                this.ApplySplitterPosition();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                // The value names the panel that stays visible: Panel2 collapses Panel1 and Panel1
                // collapses Panel2, while Both collapses neither.
                this.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                this.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // After the base resize, the distance from Panel1 is computed again so that a fixed
            // Panel2 keeps its size.
            this.ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int extent = this.Orientation == Orientation.Horizontal ? this.Height : this.Width;
            // Example: with Panel2 fixed, a height of 300, a splitter width of 6 and a position of
            // 100, the distance is 300 - 6 - 100 = 194.
            int distance = panelFixed == SplitPanelFixed.Panel2 ? extent - this.SplitterWidth - splitterPosition : splitterPosition;

            // A distance outside the minimum sizes is skipped and SplitterDistance stays as it
            // was.
            if (distance >= this.Panel1MinSize && distance <= extent - this.Panel2MinSize - this.SplitterWidth)
                this.SplitterDistance = distance;
        }
    }
}
