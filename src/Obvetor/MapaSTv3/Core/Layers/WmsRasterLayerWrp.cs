/*
 * Wraps a WMS raster layer whose source holds a WmsClient, and persists that client's setup to
 * XML: the service by its URL config id, tile set configs, layer names, CRS, image format and
 * whether informations are enabled. Reading rebuilds the client from the saved id, or from a
 * service URL when no id was saved, and restores the other settings, taking layer names from
 * per-zoom-level entries when no layersNames list exists.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers.Base;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.WMS;
using System.Linq;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Layers
{

    public class WmsRasterLayerWrp : RasterLayerWrp
    {
        #region Constructors
        public WmsRasterLayerWrp()
            : this(null)
        {
        }
        public WmsRasterLayerWrp(WmsClient wmsClient)
            : base()
        {
            // LayerCore must be set first because ThinkGeoLayer reads it to get the image source
            // that the new raster source wraps; the client, null from the parameterless
            // constructor, is attached last.
            this.LayerCore = new WmsRasterLayerEx(null);
            this.RasterSource = new WmsRasterSourceWrp(this.ThinkGeoLayer.ImageSource, this);
            this.RasterSource.WmsClient = wmsClient;
        }
        #endregion

        /// <summary>The wrapped layer as the WMS raster layer it is.</summary>
        private WmsRasterLayerEx ThinkGeoLayer
        {
            get { return this.LayerCore as WmsRasterLayerEx; }
        }

        public WmsRasterSourceWrp RasterSource
        {
            get { return base.RasterSource as WmsRasterSourceWrp; }
            protected set
            {
                base.RasterSource = value;
            }
        }
        public override string GetDescription()
        {
            // The url suffix is added only when a client is attached, giving ", url: " followed by
            // the service's configured address.
            return base.GetDescription() + (RasterSource.WmsClient != null ? ", url: " + RasterSource.WmsClient.WebMapService.UrlConfig.Url : string.Empty);
        }
        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);
            xmlElement.Add(new XElement("urlConfigId", this.RasterSource.WmsClient.WebMapService.UrlConfig.Id));
            // Tile set configs and layer names are written only when non-empty, so reading must
            // cope with either element being absent.
            if (this.RasterSource.WmsClient.TileSetConfigs != null && this.RasterSource.WmsClient.TileSetConfigs.Count > 0)
            {
                XElement tsConfigsEl = new XElement("tileSetConfigs");
                XmlSerializationHelper.WriteXml(tsConfigsEl,  this.RasterSource.WmsClient.TileSetConfigs.Cast<IXmlWritable>());
                xmlElement.Add(tsConfigsEl);
            }
            if (this.RasterSource.WmsClient.LayersNames != null && this.RasterSource.WmsClient.LayersNames.Count > 0)
            {
                XElement layerNamesEl = new XElement("layersNames");
                XmlSerializationHelper.WriteXml(layerNamesEl, this.RasterSource.WmsClient.LayersNames);
                xmlElement.Add(layerNamesEl);
            }
            xmlElement.Add(new XElement("crs", this.RasterSource.WmsClient.Crs));
            xmlElement.Add(new XElement("imageFormat", this.RasterSource.WmsClient.ImageFormat));
            xmlElement.Add(new XElement("informationsEnabled", ConvertHelper.ToString(this.RasterSource.InformationsEnabled, true)));
            
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);
            if (xmlElement.Element("urlConfigId") != null)
            {
                // The saved id is resolved through the framework's web service factory; the new
                // client always uses meters as its geography unit.
                var urlConfigId = new System.Guid(xmlElement.Element("urlConfigId").Value);
                var wmsClient = CoreFramework.WebServiceFactory.GetWebMapService(urlConfigId);
                this.RasterSource.WmsClient = new WmsClient(wmsClient, ThinkGeo.MapSuite.Core.GeographyUnit.Meter);
            }
            else
            {
                // Without an id, the address is read from webMapService/url/address; any missing
                // element on that path throws a NullReferenceException.
                var wmsUrl = xmlElement.Element("webMapService").Element("url").Element("address").Value;
                
                var wmsClient = CoreFramework.WebServiceFactory.GetWebMapService(wmsUrl);
                this.RasterSource.WmsClient = new WmsClient(wmsClient, ThinkGeo.MapSuite.Core.GeographyUnit.Meter);
            }
            var tileSetConfigsEl = xmlElement.Element("tileSetConfigs");
            if (tileSetConfigsEl != null)
            {
                // Saved tile sets replace the ones already on the client; with no tileSetConfigs
                // element the existing list is kept.
                this.RasterSource.WmsClient.TileSetConfigs.Clear();
                // For the service whose config id matches ObvetorWmsConfig, tile sets whose
                // layers mention both "mapa" and "active" are appended and all others are pushed
                // to the front, so those ones end up last. The other sets end up in reverse of
                // their saved order.
                if (RasterSource.WmsClient.WebMapService != null && UrlsGlobalConfigEntry.ObvetorWmsConfig.Id == RasterSource.WmsClient.WebMapService.UrlConfig.Id )
                {
                    List<WmsTileSetConfig> tileSetConfigs = new List<WmsTileSetConfig>();
                    XmlSerializationHelper.ReadXml(tileSetConfigsEl,tileSetConfigs);
                    // Saved order A, B, C where only B names mapa and active: A goes to index 0, B
                    // is appended, C goes to index 0, giving C, A, B.
                    foreach (WmsTileSetConfig item in tileSetConfigs)
                    {
                        // Both checks lower-case the layer string, so the match ignores case.
                        if (item.Layers.ToLower().Contains("mapa") && item.Layers.ToLower().Contains("active"))
                        {
                            this.RasterSource.WmsClient.TileSetConfigs.Insert(this.RasterSource.WmsClient.TileSetConfigs.Count, item);
                        }
                        else
                        {
                            this.RasterSource.WmsClient.TileSetConfigs.Insert(0, item);
                        }
                    }
                }
                else
                {
                    XmlSerializationHelper.ReadXml(tileSetConfigsEl, this.RasterSource.WmsClient.TileSetConfigs);
                }
            }
            // crs and imageFormat are required: reading Value on a missing element throws.
            this.RasterSource.WmsClient.Crs = xmlElement.Element("crs").Value;
            this.RasterSource.WmsClient.ImageFormat = xmlElement.Element("imageFormat").Value;
            var layersNamesEl = xmlElement.Element("layersNames");
            if (layersNamesEl != null)
            {
                this.RasterSource.WmsClient.LayersNames.Clear();
                XmlSerializationHelper.ReadXml(layersNamesEl, this.RasterSource.WmsClient.LayersNames);
            }
            else
            {
                // Without a layersNames element, names come from each zoomLevel's layerName in
                // document order, skipping empty ones; with no zoomLevelSet the list stays empty.
                this.RasterSource.WmsClient.LayersNames.Clear();
                var zoomLevelsSetEl = xmlElement.Element("zoomLevelSet");
                if (zoomLevelsSetEl != null)
                {
                    foreach (var zoomLevelEl in zoomLevelsSetEl.Elements("zoomLevel"))
                    {
                        var layerNameEl = zoomLevelEl.Element("layerName");
                        if (layerNameEl != null && !string.IsNullOrEmpty(layerNameEl.Value))
                        {
                            this.RasterSource.WmsClient.LayersNames.Add(layerNameEl.Value);
                        }
                    }
                }
            }
            var informationsEnabledElement = xmlElement.Element("informationsEnabled");
            if (informationsEnabledElement != null)
            {
                // Without this element the source keeps its current InformationsEnabled value.
                RasterSource.InformationsEnabled = ConvertHelper.ToBool(informationsEnabledElement.Value);
            }
        }


    }
}
