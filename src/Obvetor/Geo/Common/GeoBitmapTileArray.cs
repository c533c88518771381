using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// A grid of bitmap tiles, addressed [row, col] with row 0 at the top (largest y).
    /// </summary>
    public class GeoBitmapTileArray
    {
        private readonly GeoBitmapTile[,] tiles;

        public GeoBitmapTileArray(Int32 rowsCount, Int32 colsCount)
        {
            this.tiles = new GeoBitmapTile[rowsCount, colsCount];
        }

        /// <summary>
        /// Lays the tiles out in a grid by their bounding boxes: one row for each top edge (from
        /// north to south) and one column for each left edge (from west to east). Cells that no
        /// tile covers stay null.
        /// </summary>
        public GeoBitmapTileArray(IEnumerable<GeoBitmapTile> tiles)
        {
            var list = tiles.ToList();
            var rowEdges = list.Select(item => item.BoundingBox.YMax).Distinct().OrderByDescending(item => item).ToList();
            var colEdges = list.Select(item => item.BoundingBox.XMin).Distinct().OrderBy(item => item).ToList();

            this.tiles = new GeoBitmapTile[rowEdges.Count, colEdges.Count];
            foreach (var tile in list)
            {
                this.tiles[rowEdges.IndexOf(tile.BoundingBox.YMax), colEdges.IndexOf(tile.BoundingBox.XMin)] = tile;
            }
        }

        public Int32 RowsCount
        {
            get { return tiles.GetLength(0); }
        }

        public Int32 ColsCount
        {
            get { return tiles.GetLength(1); }
        }

        public GeoBitmapTile this[Int32 row, Int32 col]
        {
            get { return tiles[row, col]; }
            set { tiles[row, col] = value; }
        }

        /// <summary>
        /// Merges the grid into one tile covering the union of the bounding boxes, its image built
        /// by <see cref="GeoBitmap.Combine"/>. A cell with no tile is filled with a transparent
        /// bitmap sized like its column and row. The tiles themselves are left untouched.
        /// </summary>
        public GeoBitmapTile Combine()
        {
            var present = tiles.Cast<GeoBitmapTile>().Where(item => item != null).ToList();
            if (present.Count == 0)
            {
                throw new InvalidOperationException("There are no tiles to combine.");
            }

            var bitmaps = new GeoBitmap[RowsCount, ColsCount];
            var fillers = new List<GeoBitmap>();
            for (int row = 0; row < RowsCount; row++)
            {
                for (int col = 0; col < ColsCount; col++)
                {
                    if (tiles[row, col] != null)
                    {
                        bitmaps[row, col] = tiles[row, col].Bitmap;
                        continue;
                    }
                    var inColumn = Enumerable.Range(0, RowsCount).Select(r => tiles[r, col]).FirstOrDefault(item => item != null);
                    var inRow = Enumerable.Range(0, ColsCount).Select(c => tiles[row, c]).FirstOrDefault(item => item != null);
                    int width = (inColumn ?? present[0]).Bitmap.Size.Width;
                    int height = (inRow ?? present[0]).Bitmap.Size.Height;
                    var filler = new GeoBitmap(new Bitmap(width, height), true);
                    fillers.Add(filler);
                    bitmaps[row, col] = filler;
                }
            }

            GeoBitmap combined = GeoBitmap.Combine(bitmaps);
            fillers.ForEach(item => item.Dispose());

            var boundingBox = present[0].BoundingBox.CloneDeep();
            present.Skip(1).ToList().ForEach(item => boundingBox.Union(item.BoundingBox));

            return new GeoBitmapTile(0, present[0].Scale, boundingBox, combined);
        }
    }
}
