/*
 * Creates map layers from files, WMS services, database configs, and the Swd and editable sources.
 * Each Load method takes many inputs and reports through a LayerProcessCompletedCallback, which
 * receives a LayerProcessReport. Each Get method returns one typed LayerProcessResult for a single
 * input. The factory and its ILayerTransformationManager refer to each other through their
 * properties.
 */
using System.Collections.Generic;
using System.Xml.XPath;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.WMS;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public interface ILayerFactory
    {
        ILayerTransformationManager LayersTransformationManager { get; set; }
        int SwdLayerMaxObjectsCount { get; set; }

        void LoadFileLayers(IEnumerable<string> layersPaths, LayerProcessCompletedCallback loadCompletedCallback);
        void LoadWmsRasterLayers(IEnumerable<IWebMapService> webMapServices, LayerProcessCompletedCallback loadCompletedCallback);
        /// <summary>
        /// All database layers in one call share the single connection config passed with them.
        /// </summary>
        void LoadDbLayers(IEnumerable<DbLayerConfig> dbLayersConfigs, IDbConnectionConfig dbConnectionConfig, LayerProcessCompletedCallback loadCompletedCallback);

        LayerProcessResult<LayerWrp> GetFileLayer(string layerPath);
        LayerProcessResult<WmsRasterLayerWrp> GetWmsRasterLayer(IWebMapService webMapService);

        LayerProcessResult<DbFeatureLayerWrp> GetDbFeatureLayer(DbFeatureLayerConfig dbFeatureLayerConfig, IDbConnectionConfig connectionConfig);
        LayerProcessResult<DbRasterLayerWrp> GetDbRasterLayer(DbRasterLayerConfig dbRasterLayerConfig, IDbConnectionConfig connectionConfig);

        /// <summary>
        /// LayerT selects the concrete SwdFeatureLayerWrp subtype, while the result stays typed as
        /// the base. filterMode is the only argument.
        /// </summary>
        LayerProcessResult<SwdFeatureLayerWrp> GetSwdFeatureLayer<LayerT>(SwdFilterMode filterMode) where LayerT : SwdFeatureLayerWrp;
        LayerProcessResult<EditableFeatureLayerWrp> GetEditableFeatureLayer();

    }
}
