using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// A panel floating over the map that slides out from its initial (collapsed) width to the
    /// width its user asks for (UserWidth) and back, by a click on its free area; its child controls
    /// are shown only while it is slid out.
    /// </summary>
    [ToolboxItem(false)]
    public class SlidingPanel : Panel
    {
        private int initialWidth = -1;

        /// <summary>The width the panel slides out to (0: it does not slide).</summary>
        [DefaultValue(0)]
        public int UserWidth { get; set; }

        /// <summary>The collapsed width: the width the panel was given first.</summary>
        [Browsable(false)]
        public int InitialWidth
        {
            get { return initialWidth < 0 ? Width : initialWidth; }
        }

        [Browsable(false)]
        public bool IsSlidOut
        {
            get { return UserWidth > 0 && Width >= UserWidth; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (initialWidth < 0 && Width > 0) initialWidth = Width;
            base.OnSizeChanged(e);
            RefreshChildControls();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (UserWidth > 0)
                Width = IsSlidOut ? InitialWidth : UserWidth;
        }

        /// <summary>Removes (and disposes) the child controls.</summary>
        public void ClearChildControls()
        {
            foreach (Control control in Controls.Cast<Control>().ToList())
            {
                Controls.Remove(control);
                control.Dispose();
            }
        }

        /// <summary>Shows the child controls when the panel is slid out (or does not slide), hides them otherwise.</summary>
        public void RefreshChildControls()
        {
            bool show = UserWidth <= 0 || IsSlidOut;
            foreach (Control control in Controls)
                control.Visible = show;
        }
    }
}
