/*
 * WMS settings on top of IUrlConfig: version, bounding box coordinate order, capabilities URL,
 * default layers and SRID, tiling and extra parameters.
 */
using System;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public interface IWmsUrlConfig : IUrlConfig, ICloneableDeep<IConfig>
    {
        WmsVersion Version { get; set; }
        CoordinatesOrder BBoxCoordsOrder { get; set; }
        bool BBoxCoordsCapability { get; set; }

        string CapabilitiesUrl { get; set; }
        string DefaultLayers { get; set; }
        string DefaultSrid { get; set; }

        bool Tiled { get; set; }
        string ExtraParams { get; set; }

        /// <summary>
        /// Capabilities counterpart of GetUrl, taking the same kind of params array.
        /// </summary>
        string GetCapabilitiesUrl(params string[] urlParams);
    }
}
