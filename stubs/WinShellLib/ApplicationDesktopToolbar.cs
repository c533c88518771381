// Stand-in for WinShellLib's ApplicationDesktopToolbar (a form that docks itself to an edge of the
// screen as an application desktop toolbar), which no registry serves. Docked to an edge, the form
// takes that edge of its screen's working area, keeping its thickness (width at the left and right,
// height at the top and bottom); undocked (None), it stays where it is. No shell space is reserved.
using System.Drawing;
using System.Windows.Forms;

namespace WinShellLib
{
    public partial class ApplicationDesktopToolbar : Form
    {
        /// <summary>The screen edges (the shell's ABE_ numbers); None (ABE_FLOAT) is not docked.</summary>
        public enum AppBarEdges
        {
            ABE_LEFT = 0,
            ABE_TOP = 1,
            ABE_RIGHT = 2,
            ABE_BOTTOM = 3,
            ABE_FLOAT = 4,
            Left = ABE_LEFT,
            Top = ABE_TOP,
            Right = ABE_RIGHT,
            Bottom = ABE_BOTTOM,
            None = ABE_FLOAT
        }

        private AppBarEdges edge = AppBarEdges.None;
        private bool initialized;

        public AppBarEdges Edge
        {
            get { return edge; }
            set
            {
                edge = value;
                PlaceOnEdge();
            }
        }

        /// <summary>Makes the form follow its edge when it is resized.</summary>
        protected void InitializeApplicationDesktopToolbar()
        {
            initialized = true;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (initialized && edge != AppBarEdges.None && WindowState == FormWindowState.Normal)
                PlaceOnEdge();
        }

        private bool placing;

        private void PlaceOnEdge()
        {
            if (edge == AppBarEdges.None || placing)
                return;
            placing = true;
            try
            {
                Rectangle area = Screen.FromControl(this).WorkingArea;
                switch (edge)
                {
                    case AppBarEdges.Left: Bounds = new Rectangle(area.Left, area.Top, Width, area.Height); break;
                    case AppBarEdges.Right: Bounds = new Rectangle(area.Right - Width, area.Top, Width, area.Height); break;
                    case AppBarEdges.Top: Bounds = new Rectangle(area.Left, area.Top, area.Width, Height); break;
                    case AppBarEdges.Bottom: Bounds = new Rectangle(area.Left, area.Bottom - Height, area.Width, Height); break;
                }
            }
            finally
            {
                placing = false;
            }
        }
    }
}
