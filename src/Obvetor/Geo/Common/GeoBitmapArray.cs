using System;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// A grid of bitmaps, addressed [row, col] with row 0 at the top.
    /// </summary>
    public class GeoBitmapArray
    {
        private readonly GeoBitmap[,] bitmaps;

        public GeoBitmapArray(Int32 rowsCount, Int32 colsCount)
        {
            this.bitmaps = new GeoBitmap[rowsCount, colsCount];
        }

        public Int32 RowsCount
        {
            get { return bitmaps.GetLength(0); }
        }

        public Int32 ColsCount
        {
            get { return bitmaps.GetLength(1); }
        }

        public GeoBitmap this[Int32 row, Int32 col]
        {
            get { return bitmaps[row, col]; }
            set { bitmaps[row, col] = value; }
        }

        /// <summary>
        /// Rebuilds one image from the grid (see <see cref="GeoBitmap.Combine"/>).
        /// </summary>
        public GeoBitmap Combine()
        {
            return GeoBitmap.Combine(bitmaps);
        }
    }
}
