// Stand-in for the map library's RasterSource, the base of the image sources that raster layers
// draw: open/close, bounding box, image size and the image of a world extent. (The file sources
// that read images are written beside it, as partial parts or subclasses.)
using System;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public abstract partial class RasterSource
    {
        public bool IsOpen { get; private set; }

        public void Open() { OpenCore(); IsOpen = true; }
        public void Close() { CloseCore(); IsOpen = false; }
        protected virtual void OpenCore() { }
        protected virtual void CloseCore() { }

        public RectangleShape GetBoundingBox() { return GetBoundingBoxCore(); }
        protected abstract RectangleShape GetBoundingBoxCore();

        public int GetImageWidth() { return GetImageWidthCore(); }
        public int GetImageHeight() { return GetImageHeightCore(); }
        protected virtual int GetImageWidthCore() { return 0; }
        protected virtual int GetImageHeightCore() { return 0; }

        public GeoImage GetImage(RectangleShape worldExtent, int canvasWidth, int canvasHeight) { return GetImageCore(worldExtent, canvasWidth, canvasHeight); }
        protected abstract GeoImage GetImageCore(RectangleShape worldExtent, int canvasWidth, int canvasHeight);
    }
}
