/*
 * Collects the outcomes of layer transformations. Each LayerTransformResult pairs an input layer,
 * handled by its LayerProcessResult base, with a typed output layer, and LayerTransformReport
 * gathers such results and pulls out their output layers by success or failure.
 */
using System;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.Layers.Factory
{
    public class LayerTransformReport : LayerProcessReport
    {
        #region Constructors

        public LayerTransformReport()
        {
        } 
        public LayerTransformReport(System.Collections.Generic.IEnumerable<ILayerTransformResult> layersCreationResults)
        {
            // Results holds ILayerProcessResult items, so the transform results are cast up before
            // being added, and GetTargetLayers later filters them back down.
            this.Results.AddRange(layersCreationResults.Cast<ILayerProcessResult>());
        }

        #endregion

        #region Public Methods

        public System.Collections.Generic.List<LayerWrp> GetTargetLayers(bool failed)
        {
            // Filters on Failed first, then keeps only transform results, so other process results
            // in Results are skipped; a result with no output layer adds a null entry to the list.
            return this.Results.Where(item => item.Failed == failed).OfType<ILayerTransformResult>().Select(item => item.OutputLayer).ToList();
        }

        #endregion
    }
    public class LayerTransformResult<TInputLayer, TOutputLayer> : LayerProcessResult<TInputLayer>, ILayerTransformResult
        where TInputLayer : LayerWrp
        where TOutputLayer : LayerWrp
    {
        #region Fields

        private TOutputLayer outputLayer;

        #endregion

        #region Constructors
        public LayerTransformResult(TInputLayer inputLayer)
            : base(inputLayer)
        {
        }
        public LayerTransformResult(TInputLayer inputLayer, string inputLayerInfo)
            : base(inputLayer, inputLayerInfo)
        {
        }
        public LayerTransformResult(string inputLayerInfo, Exception errorException)
            : base(inputLayerInfo, errorException)
        {
        }
        public LayerTransformResult(string inputLayerInfo, Exception errorException, string errorReason)
            : base(inputLayerInfo, errorException,errorReason)
        {
        }
        #endregion

        #region Properties

        LayerWrp ILayerTransformResult.OutputLayer
        {
            get { return this.outputLayer; }
            // Through the untyped interface, a layer that isn't a TOutputLayer is stored as null
            // rather than rejected.
            set { this.outputLayer = value as TOutputLayer; }
        }

        public TOutputLayer OutputLayer
        {
            get { return this.outputLayer; }
            set { this.outputLayer = value; }
        }
        
        #endregion
    }
}
