// Stand-in for the shell library's application desktop toolbar (see ApplicationDesktopToolbar.cs):
// the window state it had before the last change, as 035's map control reads it.
using System;
using System.Windows.Forms;

namespace WinShellLib
{
    public partial class ApplicationDesktopToolbar
    {
        private FormWindowState lastWindowState;

        public FormWindowState PrevWindowState { get; private set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (WindowState != lastWindowState)
            {
                PrevWindowState = lastWindowState;
                lastWindowState = WindowState;
            }
            base.OnSizeChanged(e);
        }
    }
}
