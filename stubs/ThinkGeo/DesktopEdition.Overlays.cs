// Stand-in for the desktop edition's overlays: an overlay is a named, visible or hidden group that
// draws on a canvas; a layer overlay draws its layers in order. (The map control that holds the
// overlays is a plain Windows Forms control; no tile cache is rebuilt, the flag is only kept.)
using System;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.DesktopEdition
{
    public abstract class Overlay : IDisposable
    {
        protected Overlay() { Name = string.Empty; IsVisible = true; }

        public string Name { get; set; }
        public bool IsVisible { get; set; }

        public void Draw(GeoCanvas canvas)
        {
            if (!IsVisible || canvas == null) return;
            DrawCore(canvas);
        }

        protected abstract void DrawCore(GeoCanvas canvas);

        public void Dispose() { DisposeCore(); }
        protected virtual void DisposeCore() { }
    }

    public class LayerOverlay : Overlay
    {
        public GeoCollection<Layer> Layers { get; private set; } = new GeoCollection<Layer>();
        public bool TileCacheEnabled { get; set; }

        /// <summary>Draws the visible layers in order, opening those that are closed.</summary>
        protected override void DrawCore(GeoCanvas canvas)
        {
            var labels = new Collection<SimpleCandidate>();
            foreach (Layer layer in Layers)
            {
                if (!layer.IsVisible) continue;
                if (!layer.IsOpen) layer.Open();
                layer.Draw(canvas, labels);
            }
        }
    }
}
