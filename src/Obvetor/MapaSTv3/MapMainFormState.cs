using System;
using DevExpress.XtraBars.Ribbon;
using Obvetor.Geo.Common.Search;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// The state of the main map window kept between sessions (serialized to xml): the search
    /// value and condition, the info zoom, the service area time and the layouts of the dock
    /// panels and of the ribbon's quick access toolbar.
    /// </summary>
    [Serializable]
    public class MapMainFormState
    {
        public string SearchValue { get; set; }
        public SearchCondition SearchCondition { get; set; }
        public float InfoZoomFactor { get; set; }
        public DateTime ServiceAreaTime { get; set; }
        public string DockManagerLayout { get; set; }
        public string RibbonToolbarLayout { get; set; }
        public RibbonQuickAccessToolbarLocation RibbonToolbarLocation { get; set; }
        public bool RibbonMinimized { get; set; }
    }
}
