/*
 * Builds WMS request URLs for one configured server, sends them with HttpWebRequest and wraps the
 * replies as capabilities, map image or feature info results. The capabilities reply is fetched
 * once and cached in capabilitiesResult, and changing UrlConfig clears it. That cache steers every
 * later URL. Before it exists, CreateUrl appends the configured version. After it exists,
 * CreateUrl uses the server-reported version, rewrites crs= to srs= for 1.1.1, and adds tiled=true
 * only when tile sets were advertised. GetMap and GetFeatureInfo call GetCapabilities when they
 * need a default CRS or format, so the first such call may make extra requests.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Principal;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Core.WMS.Capabilities;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Web;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public class WebMapService : IWebMapService
    {
        #region --- Class fields ---

        /// <summary>
        /// Source of base URLs, extra parameters, version, tiling flag and Id. It is set through
        /// UrlConfig so that the cache is reset.
        /// </summary>
        private IWmsUrlConfig urlConfig;

        /// <summary>
        /// Cached GetCapabilities reply. Null means it has not been fetched yet, and CreateUrl then
        /// falls back to the configured settings.
        /// </summary>
        private WmsCapabilitiesResult capabilitiesResult;

        #endregion

        #region --- Constructors ---

        public WebMapService()
        {
        }

        public WebMapService(IWmsUrlConfig urlConfig)
        {
            this.UrlConfig = urlConfig;
        }

        #endregion

        #region --- Public properties ---

        public IWmsUrlConfig UrlConfig
        {
            get
            {
                return this.urlConfig;
            }
            set
            {
                // Reference comparison: assigning the same config object keeps the cache, while a
                // different one forces the next GetCapabilities to refetch.
                if (this.urlConfig != value)
                {
                    this.urlConfig = value;
                    this.capabilitiesResult = null;
                }
            }
        }

        #endregion

        #region --- Public Methods ---

        /// <summary>
        /// Returns the cached reply when present. Otherwise it requests capabilities from the
        /// regular URL. For the Obvetor WMS config it also requests them from the capabilities URL
        /// and copies scale limits from that second reply into the first. If the first request or
        /// its parsing throws, the exception propagates and the cache stays null.
        /// </summary>
        public WmsCapabilitiesResult GetCapabilities()
        {
            if (this.capabilitiesResult == null)
            {
                string url = string.Empty;
                // ExtraParams is appended after the fixed parameters only when present, so no
                // empty parameter is added.
                if (string.IsNullOrEmpty(this.UrlConfig.ExtraParams))
                {
                    // The cache is still null here, so CreateUrl adds the configured version and
                    // the tiled flag.
                    url = this.CreateUrl(false,
                                        "service=WMS",
                                        "request=GetCapabilities",
                                        "format=text/xml");
                }
                else
                {
                    url = this.CreateUrl(false,
                                        "service=WMS",
                                        "request=GetCapabilities",
                                        "format=text/xml",
                                        this.UrlConfig.ExtraParams);
                }
                HttpWebRequest hwrCapabilities = CreateHttpRequest(url);
                using (HttpWebResponse response = (HttpWebResponse)hwrCapabilities.GetResponse())
                {
                    this.capabilitiesResult = new WmsCapabilitiesResult(response, "xml", url);
                }

                // Get ScaleDenominators for OBVETOR WMS
                if (this.UrlConfig.Id == Obvetor.MapaSTv3.Core.Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
                {
                    // Failures of this second request are logged and swallowed. The first reply
                    // stays cached without the extra scale limits.
                    try
                    {
                        if (string.IsNullOrEmpty(this.UrlConfig.ExtraParams))
                        {
                            // capabilitiesResult is already assigned at this point, so this URL
                            // carries the server-reported version.
                            url = this.CreateUrl(true,
                                                "service=WMS",
                                                "request=GetCapabilities",
                                                "format=text/xml");
                        }
                        else
                        {
                            url = this.CreateUrl(true,
                                                "service=WMS",
                                                "request=GetCapabilities",
                                                "format=text/xml",
                                                this.UrlConfig.ExtraParams);
                        }
                        hwrCapabilities = CreateHttpRequest(url);
                        WmsCapabilitiesResult obvetorCapabilitiesResult = null;
                        using (HttpWebResponse response = (HttpWebResponse)hwrCapabilities.GetResponse())
                        {
                            obvetorCapabilitiesResult = new WmsCapabilitiesResult(response, "xml", url);
                        }

                        // Only named layers from the second reply are used. Each one is matched by
                        // exact name against the child layers of the first reply's root layer, and
                        // against a tile set whose Layers string equals that name. Both matches
                        // receive its MinScaleDenominator and MaxScaleDenominator.
                        foreach (var obvetorWmsLayerInfo in obvetorCapabilitiesResult.CapabilitiesInfo.Capability.Layer.Layers.Where(l => !string.IsNullOrEmpty(l.Name)))
                        {
                            LayerInfo layerInfo = this.capabilitiesResult.CapabilitiesInfo.Capability.Layer.Layers.FirstOrDefault(l => obvetorWmsLayerInfo.Name.Equals(l.Name));
                            if (layerInfo != null)
                            {
                                layerInfo.SetScaleDenominators(obvetorWmsLayerInfo.MinScaleDenominator, obvetorWmsLayerInfo.MaxScaleDenominator);
                            }
                            TileSetInfo tileSetInfo = this.capabilitiesResult.CapabilitiesInfo.Capability.TileSets.FirstOrDefault(t => obvetorWmsLayerInfo.Name.Equals(t.Layers));
                            if (tileSetInfo != null)
                            {
                                tileSetInfo.SetScaleDenominators(obvetorWmsLayerInfo.MinScaleDenominator, obvetorWmsLayerInfo.MaxScaleDenominator);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CoreFramework.Logger.Error(ex);
                    }
                }
            }
            return this.capabilitiesResult;
        }

        /// <summary>
        /// An empty crs defaults to the first CRS of the root layer, and an empty imageFormat to
        /// the first advertised GetMap format. Both come from GetCapabilities, which may trigger
        /// that request. Layer names are joined with commas, so roads and rivers give
        /// layers=roads,rivers. An empty sequence makes Aggregate throw InvalidOperationException.
        /// </summary>
        public WmsMapResult GetMap(IEnumerable<string> layersNames, string crs, string imageFormat, GeoRectangle boundingBox, int width, int height)
        {
            string boundingBoxText = this.BoundingBoxToString(boundingBox);

            if (string.IsNullOrEmpty(crs))
            {
                crs = this.GetCapabilities().CapabilitiesInfo.Capability.Layer.CRS[0];
            }
            if (string.IsNullOrEmpty(imageFormat))
            {
                imageFormat = this.GetCapabilities().CapabilitiesInfo.Capability.Request.GetMap.Formats[0];
            }

            string layers = layersNames.Aggregate((item1, item2) => item1 + "," + item2);

            string url = string.Empty;
            // When ExtraParams is present it goes right after request=GetMap. styles= is sent
            // empty, and transparent=TRUE is always requested.
            if (string.IsNullOrEmpty(this.UrlConfig.ExtraParams))
            {
                url = this.CreateUrl(false,
                                "service=WMS",
                                "request=GetMap",
                                "layers=" + layers,
                                "crs=" + crs,
                                "bbox=" + boundingBoxText,
                                "width=" + width,
                                "height=" + height,
                                "styles=",
                                "format=" + imageFormat,
                                "transparent=TRUE");
            }
            else
            {
                url = this.CreateUrl(false,
                                "service=WMS",
                                "request=GetMap",
                                this.UrlConfig.ExtraParams,
                                "layers=" + layers,
                                "crs=" + crs,
                                "bbox=" + boundingBoxText,
                                "width=" + width,
                                "height=" + height,
                                "styles=",
                                "format=" + imageFormat,
                                "transparent=TRUE");
            }
            HttpWebRequest hwrMap = CreateHttpRequest(url);

            // The response is disposed when this block ends, so WmsMapResult has to take what it
            // needs from it inside its constructor.
            using (HttpWebResponse response = (HttpWebResponse)hwrMap.GetResponse())
            {
                return new WmsMapResult(response, imageFormat, url);
            }
        }

        /// <summary>
        /// Returns null when no layers are given. The same layer list goes into both layers and
        /// query_layers, and i/j (x/y for WMS 1.1.1) carry the clicked pixel inside a width x height image.
        /// </summary>
        public WmsFeatureInfoResult GetFeatureInfo(IEnumerable<string> layersNames, string crs, GeoRectangle boundingBox, int width, int height, int xPixel, int yPixel, string infoFormat)
        {
            // Checked before any request, so an empty selection makes no network call and
            // Aggregate never sees an empty sequence.
            if (!layersNames.Any())
            {
                return null;
            }

            string boundingBoxText = this.BoundingBoxToString(boundingBox);

            if (string.IsNullOrEmpty(crs))
            {
                crs = this.GetCapabilities().CapabilitiesInfo.Capability.Layer.CRS[0];
            }
            if (string.IsNullOrEmpty(infoFormat))
            {
                infoFormat = this.GetCapabilities().CapabilitiesInfo.Capability.Request.GetFeatureInfo.Formats[0];
            }
            // Read after the possible GetCapabilities calls above. When crs and infoFormat were
            // both given and capabilities were never fetched, the cache is null and the i and j
            // names are used.
            bool ver111 = this.capabilitiesResult != null && this.capabilitiesResult.CapabilitiesInfo.Version == WmsVersion.Ver111;

            string layers = layersNames.Aggregate((item1, item2) => item1 + "," + item2);

            string url = string.Empty;
            if (string.IsNullOrEmpty(this.UrlConfig.ExtraParams))
            {
                // For xPixel 10 and yPixel 20 this yields x=10 and y=20 under WMS 1.1.1, and i=10
                // and j=20 otherwise. In the 1.1.1 case, CreateUrl also turns crs= into srs=.
                url = this.CreateUrl(false,
                                "service=WMS",
                                "request=GetFeatureInfo",
                                "layers=" + layers,
                                "query_layers=" + layers,
                                "crs=" + crs,
                                "bbox=" + boundingBoxText,
                                "width=" + width,
                                "height=" + height,
                                (ver111 ? "x=" : "i=") + xPixel,
                                (ver111 ? "y=" : "j=") + yPixel,
                                "info_format=" + infoFormat);
            }
            else
            {
                url = this.CreateUrl(false,
                                "service=WMS",
                                "request=GetFeatureInfo",
                                this.UrlConfig.ExtraParams,
                                "layers=" + layers,
                                "query_layers=" + layers,
                                "crs=" + crs,
                                "bbox=" + boundingBoxText,
                                "width=" + width,
                                "height=" + height,
                                (ver111 ? "x=" : "i=") + xPixel,
                                (ver111 ? "y=" : "j=") + yPixel,
                                "info_format=" + infoFormat);
            }
            HttpWebRequest hwrFeatureInfo = CreateHttpRequest(url);

            using (HttpWebResponse response = (HttpWebResponse)hwrFeatureInfo.GetResponse())
            {
                return new WmsFeatureInfoResult(response, infoFormat, url);
            }
        }

        #endregion

        #region --- Private Methods ---

        /// <summary>
        /// Emits the values in the order minX,minY,maxX,maxY, each formatted with the pattern
        /// 0.000000. Note that this order differs from the XMin, XMax, YMin, YMax order in which
        /// they are read.
        /// </summary>
        private string BoundingBoxToString(GeoRectangle boundingBox)
        {
            string xMin = ConvertHelper.ToString(boundingBox.XMin, "0.000000");
            string xMax = ConvertHelper.ToString(boundingBox.XMax, "0.000000");
            string yMin = ConvertHelper.ToString(boundingBox.YMin, "0.000000");
            string yMax = ConvertHelper.ToString(boundingBox.YMax, "0.000000");
            return string.Format("{0},{1},{2},{3}", xMin, yMin, xMax, yMax);
        }

        /// <summary>
        /// The config supplies the base URL and joins urlParams onto it, using either its
        /// capabilities URL or its regular URL. Version and tiling are then appended: from the
        /// config before capabilities are cached, and from the cached reply afterwards. For 1.1.1,
        /// every crs= in the finished URL is replaced by srs=, so crs=EPSG:4326 is sent as
        /// srs=EPSG:4326.
        /// </summary>
        private string CreateUrl(bool useCapabilitiesUrl, params string[] urlParams)
        {
            string url = useCapabilitiesUrl ? this.urlConfig.GetCapabilitiesUrl(urlParams) : this.urlConfig.GetUrl(urlParams);
            if (this.capabilitiesResult == null)
            {
                url += "&version=" + urlConfig.Version.ToShortName();
                if (this.urlConfig.Tiled)
                {
                    url += "&tiled=true";
                }
            }
            else
            {
                WmsVersion wmsVersion = this.capabilitiesResult.CapabilitiesInfo.Version;
                url += "&version=" + wmsVersion.ToShortName();
                if (wmsVersion == WmsVersion.Ver111)
                {
                    url = url.Replace("crs=", "srs=");
                }
                // Tiling is requested only if it is configured and the server listed at least one
                // tile set.
                if (this.urlConfig.Tiled && this.capabilitiesResult.CapabilitiesInfo.Capability.TileSets.Any())
                {
                    url += "&tiled=true";
                }
            }
            return url;
        }

        /// <summary>
        /// Each request gets the user's configured proxy with that proxy's credentials, or an
        /// explicit null proxy so that no default proxy is used. It also gets a randomly picked
        /// user agent and delegation impersonation. Both the request timeout and the read/write
        /// timeout are 60000 ms.
        /// </summary>
        private static HttpWebRequest CreateHttpRequest(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            IWebProxy proxy = CoreFramework.UserConfig.ProxyEntry.Config.GetProxy();
            if (proxy != null)
            {
                httpWebRequest.Proxy = proxy;
                httpWebRequest.Credentials = httpWebRequest.Proxy.Credentials;
            }
            else
            {
                httpWebRequest.Proxy = null;
                httpWebRequest.Credentials = null;
            }
            httpWebRequest.ImpersonationLevel = TokenImpersonationLevel.Delegation;
            httpWebRequest.UserAgent = Obvetor.MapaSTv3.Core.Web.UserAgent.GetRandom().UAString;
            httpWebRequest.Timeout = 60000;
            httpWebRequest.ReadWriteTimeout = 60000;
            httpWebRequest.KeepAlive = true;
            return httpWebRequest;
        }

        #endregion
    }
}
