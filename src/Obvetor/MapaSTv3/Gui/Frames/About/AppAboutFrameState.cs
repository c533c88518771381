using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    /// <summary>
    /// The saved state of the information frame: the height of its details panel.
    /// </summary>
    public class AppAboutFrameState : GeoFrameState
    {
        public int DetailsHeight { get; set; }
    }
}
