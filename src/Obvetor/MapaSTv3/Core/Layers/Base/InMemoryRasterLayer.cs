/*
 * Shows a single bitmap stretched over a given map extent by wrapping both in an
 * InMemoryRasterSourceEx, and always reports that it has a bounding box.
 */
using System.Drawing;
using Obvetor.MapaSTv3.Core.Sources.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class InMemoryRasterLayer : RasterLayer
    {
        #region Konstruktori

        public InMemoryRasterLayer(Bitmap bitmap, RectangleShape extent)
        {
            ImageSource = new InMemoryRasterSourceEx(bitmap, extent);
        }

        #endregion

        #region Svojstva

        public override bool HasBoundingBox
        {
            get { return true; }
        }

        #endregion
    }
}
