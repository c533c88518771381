// Stand-in for ThinkGeo MapSuite (not served), the parts that 028's main window calls: the map control's
// OverlaysDrawn event, raised after each paint with the overlays drawn, and the compositing and smoothing
// its picture is painted with; a feature read from a GeoJSON feature (NetTopologySuite's GeoJSON reader:
// its geometry and its properties as column values).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;

namespace ThinkGeo.MapSuite.DesktopEdition
{
    public class OverlaysDrawnWinformsMapEventArgs : EventArgs
    {
        public OverlaysDrawnWinformsMapEventArgs(Collection<Overlay> overlays) { Overlays = overlays; }

        public Collection<Overlay> Overlays { get; private set; }
    }

    public partial class WinformsMap
    {
        public event EventHandler<OverlaysDrawnWinformsMapEventArgs> OverlaysDrawn;

        public CompositingQuality CompositingQuality { get; set; }
        public SmoothingMode SmoothingMode { get; set; }

        protected virtual void OnOverlaysDrawn(OverlaysDrawnWinformsMapEventArgs e) { OverlaysDrawn?.Invoke(this, e); }
    }
}

namespace ThinkGeo.MapSuite.Core
{
    public partial class Feature
    {
        /// <summary>Reads a GeoJSON feature: its geometry, and its properties as column values.</summary>
        public static Feature CreateFeatureFromGeoJson(string geoJson)
        {
            var feature = new NetTopologySuite.IO.GeoJsonReader().Read<NetTopologySuite.Features.Feature>(geoJson);
            var columnValues = new Dictionary<string, string>();
            if (feature.Attributes != null)
                foreach (string name in feature.Attributes.GetNames())
                    columnValues[name] = Convert.ToString(feature.Attributes[name]);
            return new Feature(BaseShape.CreateShapeFromGeoJson(new NetTopologySuite.IO.GeoJsonWriter().Write(feature.Geometry)), columnValues);
        }
    }
}
