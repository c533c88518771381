/*
 * WMS protocol versions. Each EnumItem holds a display label and a version string, for example
 * "1.3.0" for Ver130.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    public enum WmsVersion
    {
        [EnumItem("Nieznana", "Nieznana")]          Unknown  = 1,
        [EnumItem("Wersja 1.1.1", "1.1.1")]	        Ver111	 = 2,
        [EnumItem("Wersja 1.3.0", "1.3.0")]	        Ver130	 = 3
    }
}
