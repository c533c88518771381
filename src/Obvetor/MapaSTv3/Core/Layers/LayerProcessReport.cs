using System.Collections.Generic;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.Layers
{
    /// <summary>
    /// Collects results of a batch operation; the Results list is exposed directly and may be
    /// appended to.
    /// </summary>
    public class LayerProcessReport
    {
        private bool addOverlayAsFirst = false;
        private List<ILayerProcessResult> results = new List<ILayerProcessResult>();

        public LayerProcessReport() { }

        public LayerProcessReport(IEnumerable<ILayerProcessResult> results)
        {
            this.results.AddRange(results);
        }

        public List<ILayerProcessResult> Results
        {
            get { return this.results; }
        }

        /// <summary>
        /// Builds a filtered list on every call.
        /// </summary>
        public bool HasFailures
        {
            get { return GetFailedResults().Any(); }
        }

        /// <summary>
        /// Flaga tylko dla danych z klasy FileLayerResult, oznacza, że warstwa przy
        /// dodawaniu do mapy zostanie dodana jako pierwsza na górze (inaczej warstwy
        /// nakładkowe dodawane są na końcu listy warstw okna mapy).
        /// </summary>
        public bool AddOverlayAsFirst
        {
            get { return addOverlayAsFirst; }
            set { addOverlayAsFirst = value; }
        }

        /// <summary>
        /// Failed results usually carry a null Layer, so asking for failed layers can return nulls.
        /// </summary>
        public List<LayerWrp> GetSourceLayers(bool failed)
        {
            return this.results.Where(item => item.Failed == failed).Select(item => item.Layer).ToList();
        }

        public List<ILayerProcessResult> GetFailedResults()
        {
            return this.results.Where(item => item.Failed).ToList();
        }
    }
}
