using System.Drawing;

namespace Obvetor.MapaSTv3.Properties
{
    /// <summary>
    /// The resources of the map client. The image files are not part of the sources: each is a
    /// blank placeholder of the size its name gives. ToolWindowsLayout is the default layout of the
    /// main window's dock panels (the layout text that its dock manager saves and restores).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap HydrantOn_64 { get { return Blank(64); } }
        internal static Bitmap HydrantOff_64 { get { return Blank(64); } }
        internal static Bitmap AreaOn_64 { get { return Blank(64); } }
        internal static Bitmap AreaOff_64 { get { return Blank(64); } }
        internal static Bitmap LayerOn_64 { get { return Blank(64); } }
        internal static Bitmap LayerOff_64 { get { return Blank(64); } }

        internal static string ToolWindowsLayout
        {
            get
            {
                return "<layout>" +
                       "<panel id=\"panelContainer1\" dock=\"Left\" visibility=\"Visible\" />" +
                       "<panel id=\"dockPnlLayers\" dock=\"Top\" visibility=\"Visible\" />" +
                       "<panel id=\"dockPnlFeatures\" dock=\"Top\" visibility=\"Visible\" />" +
                       "<panel id=\"dockPnlInfo\" dock=\"Top\" visibility=\"Visible\" />" +
                       "<panel id=\"panelContainerBottom\" dock=\"Bottom\" visibility=\"Visible\" />" +
                       "<panel id=\"dockPnlGps\" dock=\"Top\" visibility=\"Visible\" />" +
                       "<panel id=\"dockPnlSis\" dock=\"Fill\" visibility=\"Visible\" />" +
                       "</layout>";
            }
        }

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
