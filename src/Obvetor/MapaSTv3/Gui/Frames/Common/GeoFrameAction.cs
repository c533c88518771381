/*
 * Enumerates two frame actions, Accept and Cancel, with default values 0 and 1.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    public enum GeoFrameAction
    {
        Accept,
        Cancel,
    }
}
