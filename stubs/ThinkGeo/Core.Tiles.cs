// Stand-in for the map library's tile matrices: a matrix cuts a bounding box into rows and
// columns of tiles of a given pixel size at one scale; the cells that cover an extent and their
// world rectangles are worked out from that. BitmapTile is one drawn tile with its extent.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>An image of one tile, with the world rectangle it covers and its scale.</summary>
    public class BitmapTile : IDisposable
    {
        public BitmapTile() { }

        public BitmapTile(Bitmap bitmap, RectangleShape boundingBox, double scale)
        {
            Bitmap = bitmap;
            BoundingBox = boundingBox;
            Scale = scale;
        }

        public Bitmap Bitmap { get; set; }
        public RectangleShape BoundingBox { get; set; }
        public double Scale { get; set; }

        public void Dispose()
        {
            if (Bitmap != null) Bitmap.Dispose();
            Bitmap = null;
        }
    }

    /// <summary>The first and last rows and columns of a matrix that an extent touches; empty when a
    /// maximum is below its minimum.</summary>
    public class RowColumnRange
    {
        public RowColumnRange(long minRowIndex, long maxRowIndex, long minColumnIndex, long maxColumnIndex)
        {
            MinRowIndex = minRowIndex;
            MaxRowIndex = maxRowIndex;
            MinColumnIndex = minColumnIndex;
            MaxColumnIndex = maxColumnIndex;
        }

        public long MinRowIndex { get; private set; }
        public long MaxRowIndex { get; private set; }
        public long MinColumnIndex { get; private set; }
        public long MaxColumnIndex { get; private set; }
    }

    /// <summary>One tile of a matrix: its row, column and world rectangle.</summary>
    public class TileMatrixCell
    {
        public TileMatrixCell(long row, long column, RectangleShape boundingBox)
        {
            Row = row;
            Column = column;
            BoundingBox = boundingBox;
        }

        public long Row { get; private set; }
        public long Column { get; private set; }
        public RectangleShape BoundingBox { get; private set; }
    }

    /// <summary>
    /// Tiles of TileWidth x TileHeight pixels laid from the upper-left corner of BoundingBox at one
    /// scale: row 0 is the top row, column 0 the left column.
    /// </summary>
    public abstract class TileMatrix
    {
        protected TileMatrix(double scale, int tileWidth, int tileHeight, GeographyUnit boundingBoxUnit, RectangleShape boundingBox)
        {
            Scale = scale;
            TileWidth = tileWidth;
            TileHeight = tileHeight;
            BoundingBoxUnit = boundingBoxUnit;
            BoundingBox = boundingBox;
        }

        public double Scale { get; private set; }
        public int TileWidth { get; private set; }
        public int TileHeight { get; private set; }
        public GeographyUnit BoundingBoxUnit { get; private set; }
        public RectangleShape BoundingBox { get; private set; }

        /// <summary>World units covered by one pixel at the matrix's scale.</summary>
        protected abstract double GetResolution();

        public long RowCount { get { return (long)Math.Ceiling(BoundingBox.Height / (GetResolution() * TileHeight) - 1e-9); } }
        public long ColumnCount { get { return (long)Math.Ceiling(BoundingBox.Width / (GetResolution() * TileWidth) - 1e-9); } }

        public RowColumnRange GetIntersectingRowColumnRange(RectangleShape extent)
        {
            double cellWidth = GetResolution() * TileWidth;
            double cellHeight = GetResolution() * TileHeight;
            long minColumn = Math.Max(0, (long)Math.Floor((extent.MinX - BoundingBox.MinX) / cellWidth));
            long maxColumn = Math.Min(ColumnCount - 1, (long)Math.Ceiling((extent.MaxX - BoundingBox.MinX) / cellWidth) - 1);
            long minRow = Math.Max(0, (long)Math.Floor((BoundingBox.MaxY - extent.MaxY) / cellHeight));
            long maxRow = Math.Min(RowCount - 1, (long)Math.Ceiling((BoundingBox.MaxY - extent.MinY) / cellHeight) - 1);
            return new RowColumnRange(minRow, maxRow, minColumn, maxColumn);
        }

        public Collection<TileMatrixCell> GetIntersectingCells(RectangleShape extent)
        {
            RowColumnRange range = GetIntersectingRowColumnRange(extent);
            var cells = new Collection<TileMatrixCell>();
            for (long row = range.MinRowIndex; row <= range.MaxRowIndex; row++)
                for (long column = range.MinColumnIndex; column <= range.MaxColumnIndex; column++)
                    cells.Add(GetCell(row, column));
            return cells;
        }

        public TileMatrixCell GetCell(long row, long column)
        {
            double cellWidth = GetResolution() * TileWidth;
            double cellHeight = GetResolution() * TileHeight;
            double left = BoundingBox.MinX + column * cellWidth;
            double top = BoundingBox.MaxY - row * cellHeight;
            return new TileMatrixCell(row, column, new RectangleShape(left, top, left + cellWidth, top - cellHeight));
        }
    }

    /// <summary>A tile matrix whose resolution follows from its scale at 96 dpi (39.37 inches a
    /// metre, as the map core turns a tile set's resolutions into scales, so that the cells fall
    /// on the server's tile grid).</summary>
    public class MapSuiteTileMatrix : TileMatrix
    {
        private const double Dpi = 96;
        private const double InchesPerMeter = 39.37;
        private const double MetersPerDegree = 111319.49;

        public MapSuiteTileMatrix(double scale, int tileWidth, int tileHeight, GeographyUnit boundingBoxUnit, RectangleShape boundingBox)
            : base(scale, tileWidth, tileHeight, boundingBoxUnit, boundingBox)
        { }

        protected override double GetResolution()
        {
            double metersPerPixel = Scale / (Dpi * InchesPerMeter);
            switch (BoundingBoxUnit)
            {
                case GeographyUnit.Feet: return metersPerPixel / 0.3048;
                case GeographyUnit.DecimalDegree: return metersPerPixel / MetersPerDegree;
                default: return metersPerPixel;
            }
        }
    }

    /// <summary>The matrices of one tile set, one a scale.</summary>
    public class TileMatrixSet
    {
        public Collection<TileMatrix> TileMatrices { get; } = new Collection<TileMatrix>();
    }
}
