using Obvetor.MapaSTv3.Core.Geocoding;

namespace Obvetor.MapaSTv3.Gui.Frames.Geocoding
{
    /// <summary>
    /// One row of the geocoding results grid: a match, shown by its address.
    /// </summary>
    public class GeocoderMatchGridRow
    {
        private GeocoderMatch match;

        public GeocoderMatchGridRow(GeocoderMatch match)
        {
            this.match = match;
        }

        public GeocoderMatch Match
        {
            get { return match; }
        }

        public string Address
        {
            get { return match.ToString(); }
        }
    }
}
