using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Analysis
{
    /// <summary>
    /// The base of the saved states of the analysis frames.
    /// </summary>
    public abstract class AnalysisFrameState : GeoFrameState
    {
    }
}
