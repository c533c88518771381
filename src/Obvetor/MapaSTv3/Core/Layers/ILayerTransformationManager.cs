/*
 * Transforms existing layers. It builds an index file for a file feature layer, merges feature
 * layers into one editable layer, and converts a feature layer to an editable layer or to a static
 * shape-file layer.
 */
using System.Collections.Generic;

using Obvetor.MapaSTv3.Core.Layers.Factory;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public interface ILayerTransformationManager
    {
        ILayerFactory LayersFactory { get; }

        void GenerateFileFeatureLayerIndexFile(FileFeatureLayerWrp fileFeatureLayer);

        EditableFeatureLayerWrp MergeFeatureLayers(IEnumerable<FeatureLayerWrp> featureLayers);

        LayerTransformResult<FeatureLayerWrp, EditableFeatureLayerWrp> ConvertFeatureLayerToEditableFeatureLayer(FeatureLayerWrp featureLayer);
        /// <summary>
        /// Only the static conversion takes column mappings.
        /// </summary>
        LayerTransformResult<FeatureLayerWrp, ShapeFileFeatureLayerWrp> ConvertFeatureLayerToStaticFeatureLayer(FeatureLayerWrp featureLayer, IEnumerable<FeatureSourceColumnMapping> columnsMapping);
    }
}
