using System;

namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    /// <summary>
    /// Asks for one section of the application details to be loaded again.
    /// </summary>
    public class AppDetailsReloadEventArgs : EventArgs
    {
        public AppDetailsReloadEventArgs(AppDetailsKind detailsKind)
        {
            DetailsKind = detailsKind;
        }

        public AppDetailsKind DetailsKind { get; private set; }
    }
}
