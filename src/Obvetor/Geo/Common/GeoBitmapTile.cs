/*
 * Joins a tile's id, scale and geographic bounding box, inherited from GeoTile, with the GeoBitmap
 * holding its pixels. The bitmap's recorded pixel size links the two. GetResolution divides the
 * bounding box by that size, and Split uses the resulting resolution to cut the bitmap and the
 * bounding box into grids whose cells match. The world-file methods convert between extent and
 * pixel size through WorldFileEx. Dispose disposes the owned bitmap and clears the reference.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.Geo.Common
{
    public class GeoBitmapTile : GeoTile, IDisposable
    {
        #region Private Fields ---------------------------------------------------------

        /// <summary>
        /// Owned by the tile, since DisposeCore disposes it. Most methods need it to be non-null.
        /// </summary>
        private GeoBitmap bitmap;
        private Boolean isDisposed;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        public GeoBitmapTile(GeoTile tile, GeoBitmap bitmap)
            : this(tile.Id, tile.Scale, tile.BoundingBox, bitmap)
        {
        }

        public GeoBitmapTile(Int32 id, Double scale, GeoRectangle boundingBox)
            : this(id, scale, boundingBox, null)
        {
        }

        public GeoBitmapTile(Int32 id, Double scale, GeoRectangle boundingBox,
            GeoBitmap bitmap)
            : base(id, scale, boundingBox)
        {
            this.bitmap = bitmap;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        /// <summary>
        /// Gets or sets the image data.
        /// </summary>
        public GeoBitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }

        #endregion


        #region Public Methods ---------------------------------------------------------

        /// <summary>
        /// Reads <see cref="GeoTile.BoundingBox"/> property from world file (tfw).
        /// </summary>
        public void ReadBoundingBoxFromWorldFile()
        {
            // The bitmap must be set, and its size comes from PeekSize. A bitmap created from a
            // path therefore needs Open first, or the extent is computed for a 0x0 image. With no
            // world file, the bounding box is left as it is.
            string worldFileName = WorldFileEx.GetWorldFilePath(bitmap.Path);
            if (File.Exists(worldFileName))
            {
                var imageSize = bitmap.PeekSize();

                WorldFileEx worldFile = new WorldFileEx(worldFileName);
                this.BoundingBox = worldFile.GetWorldExtent(imageSize.Width, imageSize.Height);
            }
        }

        public GeoBitmapTileArray Split(Size tileSize)
        {
            // Bitmap and bounding box are cut with the same tile size and units per pixel, so cell
            // [row, col] of each grid covers the same area.
            GeoBitmapArray bitmapArray = bitmap.Split(tileSize);

            GeoSize resolution = GetResolution();
            GeoRectangle[,] rectangleArray = base.BoundingBox.Split(
                tileSize, resolution);

            // The loop takes its counts from the bitmap grid and expects the rectangle grid to
            // have the same shape.
            GeoBitmapTileArray tileArray = new GeoBitmapTileArray(
                bitmapArray.RowsCount, bitmapArray.ColsCount);

            for (int row = 0; row < bitmapArray.RowsCount; row++)
            {
                for (int col = 0; col < bitmapArray.ColsCount; col++)
                {
                    // New tiles get id 0 and this tile's scale. Their bitmaps are separate objects
                    // that this tile's Dispose does not touch.
                    tileArray[row, col] = new GeoBitmapTile(0, this.Scale,
                        rectangleArray[row, col], bitmapArray[row, col]);
                }
            }

            return tileArray;
        }

        public void SaveToFile(String filePath, ImageFormat imageFormat)
        {
            //Save Bitmap To File
            bitmap.SaveToFile(filePath, imageFormat);

            //Save World File (tfw) To File
            String worldFilePath = WorldFileEx.GetWorldFilePath(filePath);

            var imageSize = bitmap.PeekSize();

            WorldFileEx worldFile = new WorldFileEx(base.BoundingBox,
                imageSize.Width, imageSize.Height);
            worldFile.Save(worldFilePath);
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation ---------------------------------

        public override GeoTile CloneDeep()
        {
            // GeoTile.CloneDeep uses MemberwiseClone, so it already yields a GeoBitmapTile with
            // its own bounding box copy. The bitmap is then deep-cloned so the clone owns separate
            // image bytes.
            var clonedValue = base.CloneDeep() as GeoBitmapTile;
            if (bitmap != null)
            {
                clonedValue.bitmap = bitmap.CloneDeep();
            }
            return clonedValue;
        }

        #endregion

        #region IDisposable Implementation ---------------------------------------------
        
        /// <summary>
        /// isDisposed is set only after DisposeCore returns.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                DisposeCore();
                isDisposed = true;
            }
        }

        protected virtual void DisposeCore()
        {
            if (bitmap != null)
            {
                bitmap.Dispose();
                // Clearing the reference makes Bitmap return null after disposal.
                bitmap = null;
            }
        }

        #endregion

        #region Private Implementation -------------------------------------------------

        /// <summary>
        /// Ground units per pixel on each axis; a box 1000 units wide over 500 pixels gives 2. With
        /// a 0x0 recorded size, the double division gives Infinity or NaN rather than an exception.
        /// </summary>
        private GeoSize GetResolution()
        {
            var imageSize = bitmap.PeekSize();
            double xUnitsPerPixel = base.BoundingBox.Width / imageSize.Width;
            double yUnitsPerPixel = base.BoundingBox.Height / imageSize.Height;
            return new GeoSize(xUnitsPerPixel, yUnitsPerPixel);
        }

        #endregion
    }
}
