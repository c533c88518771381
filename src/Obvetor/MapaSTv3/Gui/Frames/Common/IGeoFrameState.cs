namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    /// <summary>
    /// The state of a frame that SerializeState writes to XML and DeserializeState reads back.
    /// </summary>
    public interface IGeoFrameState
    {
    }
}
