using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Geocoding
{
    /// <summary>
    /// The saved state of the geocoding frame: the address last entered.
    /// </summary>
    public class GeocodingFrameState : GeoFrameState
    {
        public GeocodingFrameState()
        {
            Address = new GeoAddress();
        }

        public GeoAddress Address { get; set; }
    }
}
