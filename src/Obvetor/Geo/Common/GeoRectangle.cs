/*
 * Represents an axis-aligned extent by its minimum and maximum x and y, with y growing upward.
 * Split treats (XMin, YMax) as the top-left corner, so its row 0 is the top row, matching the
 * pixel rows of GeoBitmap.Split. Inflate, Intersect, Union(GeoRectangle), Offset and the Location
 * setter change the instance in place, while the static Combine and Union return new rectangles.
 * Save and Load use a four-line text file in the order xMin, xMax, yMin, yMax, written with the
 * invariant culture so it reads back under any locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common
{
    public class GeoRectangle : ICloneableDeep<GeoRectangle>
    {
        #region Private Fields ---------------------------------------------------------
        
        /// <summary>
        /// No ordering between minimum and maximum is enforced; IsEmpty reports when a side is not
        /// positive.
        /// </summary>
        private Double xMin;
        private Double yMin;
        private Double xMax;
        private Double yMax;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        public GeoRectangle()
            : this(0.0, 0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// The location is the minimum corner, and the size is added to it on each axis.
        /// </summary>
        public GeoRectangle(GeoPoint location, GeoSize size)
            : this(location.X, location.X + size.Width, location.Y, location.Y + size.Height)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoRectangle"/> class.
        /// </summary>
        /// <param name="xMin">The minimum x coordinate.</param>
        /// <param name="xMax">The maximum x coordinate.</param>
        /// <param name="yMin">The minimum y coordinate.</param>
        /// <param name="yMax">The maximum y coordinate.</param>
        public GeoRectangle(Double xMin, Double xMax, Double yMin, Double yMax)
        {
            // Arguments come as the x pair and then the y pair, not in field order; swapping them
            // builds a different rectangle without any error.
            this.xMin = xMin;
            this.yMin = yMin;
            this.xMax = xMax;
            this.yMax = yMax;
        }

        #endregion


        #region Public Properties ------------------------------------------------------
        
        public Double XMin
        {
            get { return xMin; }
            set { xMin = value; }
        }

        public Double XMax
        {
            get { return xMax; }
            set { xMax = value; }
        }

        public Double YMin
        {
            get { return yMin; }
            set { yMin = value; }
        }

        public Double YMax
        {
            get { return yMax; }
            set { yMax = value; }
        }

        public Double Width
        {
            get { return xMax - xMin; }
        }

        public Double Height
        {
            get { return yMax - yMin; }
        }

        public GeoPoint Location
        {
            get { return new GeoPoint(xMin, yMin); }
            set
            {
                // Moves the rectangle without resizing it. The maximums are shifted before the
                // minimums are overwritten because the shift uses the old minimums. Moving (0..10,
                // 0..5) to (3, 4) gives (3..13, 4..9).
                this.xMax += value.X - this.xMin;
                this.yMax += value.Y - this.yMin;
                this.xMin = value.X;
                this.yMin = value.Y;
            }
        }

        public GeoSize Size
        {
            get { return new GeoSize(Width, Height); }
        }

        public Boolean IsEmpty
        {
            // A zero or negative width or height counts as empty, and the !(Width > 0) form also
            // counts a NaN width as empty.
            get { return !(Width > 0) || Height <= 0; }
        }

        #endregion


        #region Static Methods ---------------------------------------------------------

        public static GeoRectangle Combine(GeoRectangle[,] rectanglesArray)
        {
            // Cast flattens the 2D array in row-major order before the bounds are taken.
            return GeoRectangle.Combine(rectanglesArray.Cast<GeoRectangle>());
        }

        public static GeoRectangle Combine(IEnumerable<GeoRectangle> rectangles)
        {
            // Returns the smallest rectangle covering all inputs. Each coordinate takes a separate
            // pass over the sequence, and an empty sequence makes Min throw
            // InvalidOperationException.
            double xMin = rectangles.Select(item => item.XMin).Min();
            double xMax = rectangles.Select(item => item.XMax).Max();
            double yMin = rectangles.Select(item => item.YMin).Min();
            double yMax = rectangles.Select(item => item.YMax).Max();

            return new GeoRectangle(xMin, xMax, yMin, yMax);
        }

        public static GeoRectangle Union(GeoRectangle rectA, GeoRectangle rectB)
        {
            // Two-rectangle form of Combine; neither input is changed.
            double xMin = Math.Min(rectA.xMin, rectB.xMin);
            double yMin = Math.Min(rectA.yMin, rectB.yMin);
            double xMax = Math.Max(rectA.xMax, rectB.xMax);
            double yMax = Math.Max(rectA.yMax, rectB.yMax);
            return new GeoRectangle(xMin, xMax, yMin, yMax);
        }

        public static string GetExtentFilePath(string imagePath)
        {
            // Path.GetExtension keeps the dot, so indexes 1 and 3 are the first and third letters,
            // and ".tif" becomes ".tfe". An extension shorter than four characters, dot included,
            // makes the indexing throw.
            var bitmapExtension = Path.GetExtension(imagePath);
            var extentExtension = "." + bitmapExtension[1] + bitmapExtension[3] + "e"; //.jpg -> .jge
            return Path.ChangeExtension(imagePath, extentExtension);
        }

        #endregion


        #region Public Methods ---------------------------------------------------------

        /// <summary>
        /// Determines if the specified point is contained within this GeoRectangle
        /// </summary>
        /// <param name="x">Specified x point value.</param>
        /// <param name="y">Specified y point value.</param>
        public Boolean Contains(Double x, Double y)
        {
            // Half-open test: the minimums are inside and the maximums outside, so a point on an
            // edge shared by two neighbouring tiles from Split belongs to one tile only. A range
            // of 0..10 contains x = 0 but not x = 10.
            return (xMin <= x) && (x < this.xMax)
                && (yMin <= y) && (y < this.yMax);
        }

        /// <summary>
        /// Determines if the specified point is contained within this GeoRectangle
        /// </summary>
        /// <param name="point">Specified point value.</param>
        public Boolean Contains(GeoPoint point)
        {
            return Contains(point.X, point.Y);
        }

        /// <summary>
        /// Determines if the rectangular region represented by specified GeoRectangle 
        /// structure is entirely contained within this rectangular region.
        /// </summary>
        /// <param name="rectangle">A GeoRectangle structure that represents the
        /// rectangular region to test.</param>
        public Boolean Contains(GeoRectangle rectangle)
        {
            // Closed test, so a rectangle contains itself and any rectangle touching this one's
            // boundary from inside.
            return (this.xMin <= rectangle.xMin) && (rectangle.xMax <= this.xMax)
                && (this.yMin <= rectangle.yMin) && (rectangle.yMax <= this.yMax);
        }

        /// <summary>
        /// Inflates this GeoRectangle by a specified size.
        /// </summary>
        /// <param name="size">Specified size value.</param>
        public void Inflate(GeoSize size)
        {
            this.Inflate(size.Width, size.Height);
        }

        /// <summary>
        /// Inflates this GeoRectangle by a specified amount.
        /// </summary>
        /// <param name="x">Specified value for the portion of width added to the 
        /// left and right of this GeoRectangle.</param>
        /// <param name="y">Specified value for the portion of height to add above 
        /// and below this GeoRectangle.</param>
        public void Inflate(Double x, Double y)
        {
            // Negative amounts shrink the rectangle and can leave it empty.
            xMin -= x;
            yMin -= y;
            xMax += x;
            yMax += y;
        }

        /// <summary>
        /// Replaces this GeoRectangle with the intersection of itself and the 
        /// specified GeoRectangle.
        /// </summary>
        /// <param name="rectangle">Rectangle with which to intersect.</param>
        public void Intersect(GeoRectangle rectangle)
        {
            xMin = Math.Max(xMin, rectangle.xMin);
            yMin = Math.Max(yMin, rectangle.yMin);
            xMax = Math.Min(xMax, rectangle.xMax);
            yMax = Math.Min(yMax, rectangle.yMax);

            // No overlap, or overlap only along an edge, collapses the rectangle to all zeros,
            // which IsEmpty reports. Intersecting (0..10, 0..10) with (10..20, 0..10) gives xMin =
            // xMax = 10, and so all zeros.
            if (xMin >= xMax || yMin >= yMax)
            {
                xMin = yMin = xMax = yMax = 0;
            }
        }

        public void Union(GeoRectangle rectangle)
        {
            // Grows this rectangle in place to cover both; the static Union gives the same bounds
            // as a new object.
            this.xMin = Math.Min(this.xMin, rectangle.xMin);
            this.yMin = Math.Min(this.yMin, rectangle.yMin);
            this.xMax = Math.Max(this.xMax, rectangle.xMax);
            this.yMax = Math.Max(this.yMax, rectangle.yMax);
        }

        /// <summary>
        /// Adjusts the location of this rectangle by the specified amount.
        /// </summary>
        /// <param name="point">Specified amount and direction to adjust the location
        /// of this rectangle.</param>
        public void Offset(GeoPoint point)
        {
            Offset(point.X, point.Y);
        }

        /// <summary>
        /// Adjusts the location of this rectangle by the specified amount.
        /// </summary>
        /// <param name="x">The horizontal offset.</param>
        /// <param name="y">The vertical offset.</param>
        public void Offset(Double x, Double y)
        {
            xMin += x;
            yMin += y;
            xMax += x;
            yMax += y;
        }

        public void Save(string filePath)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Each coordinate goes on its own line, in the order Load reads them back; changing
            // either order breaks files written by the other.
            stringBuilder.AppendLine(this.xMin.ToString(
                CultureInfo.InvariantCulture));
            stringBuilder.AppendLine(this.xMax.ToString(
                CultureInfo.InvariantCulture));
            stringBuilder.AppendLine(this.yMin.ToString(
                CultureInfo.InvariantCulture));
            stringBuilder.AppendLine(this.yMax.ToString(
                CultureInfo.InvariantCulture));

            File.WriteAllText(filePath, stringBuilder.ToString());
        }

        public void Load(string filePath)
        {
            // The file must have at least four lines; any after the fourth are ignored.
            String[] lines = File.ReadAllLines(filePath);

            this.xMin = Double.Parse(lines[0], CultureInfo.InvariantCulture);
            this.xMax = Double.Parse(lines[1], CultureInfo.InvariantCulture);
            this.yMin = Double.Parse(lines[2], CultureInfo.InvariantCulture);
            this.yMax = Double.Parse(lines[3], CultureInfo.InvariantCulture);
        }

        public GeoRectangle[,] Split(Int32 rowsCount, Int32 colsCount, GeoSize unitsPerPixel)
        {
            // Converts the extent to whole pixels, picks a tile pixel size that splits them into
            // the requested counts with ceiling rounding, and delegates to the other Split. A
            // width of 1000 units at 2 units per pixel is 500 pixels, and 3 columns give 167-pixel
            // tiles.
            var colsAsPixels = (Int32)Math.Round(this.Width / unitsPerPixel.Width);
            var rowsAsPixels = (Int32)Math.Round(this.Height / unitsPerPixel.Height);

            Int32 tileWidthAsPixels = (Int32)Math.Ceiling((Double)colsAsPixels / colsCount);
            Int32 tileHeightAsPixels = (Int32)Math.Ceiling((Double)rowsAsPixels / rowsCount);

            return Split(new System.Drawing.Size(tileWidthAsPixels,
                tileHeightAsPixels), unitsPerPixel);
        }

        public GeoRectangle[,] Split(System.Drawing.Size tileSize, GeoSize unitsPerPixel)
        {
            // Tile extents are the pixel tile size times units per pixel, and the last row and
            // column are clipped to what remains. For a height of 600 and a tile height of 256
            // there are 3 rows; the bottom one is 88 high, with yMin equal to this YMin.
            double tileWidth = tileSize.Width * unitsPerPixel.Width;
            double tileHeight = tileSize.Height * unitsPerPixel.Height;

            int rowsCount = (int)Math.Ceiling(this.Height / tileHeight);
            int colsCount = (int)Math.Ceiling(this.Width / tileWidth);

            GeoRectangle[,] rectangleArray = new GeoRectangle[rowsCount, colsCount];

            var origin = new GeoPoint(this.XMin, this.YMax);

            for (int row = 0; row < rowsCount; row++)
            {
                double offsetY = row * tileHeight;
                double heightRemaining = this.Height - offsetY;
                double tileH = Math.Min(tileHeight, heightRemaining);

                // Rows step down from YMax, so row 0 lies along the top edge.
                double yMax = origin.Y - offsetY;
                double yMin = yMax - tileH;

                for (int col = 0; col < colsCount; col++)
                {
                    double offsetX = col * tileWidth;
                    double widthRemaining = this.Width - offsetX;
                    double tileW = Math.Min(tileWidth, widthRemaining);

                    double xMin = origin.X + offsetX;
                    double xMax = xMin + tileW;

                    rectangleArray[row, col] = new GeoRectangle(xMin, xMax, yMin, yMax);
                }
            }

            return rectangleArray;
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation --------------------------------
        
        public virtual GeoRectangle CloneDeep()
        {
            // MemberwiseClone is a full copy here because all fields are doubles.
            return MemberwiseClone() as GeoRectangle;
        }

        #endregion

        #region Object Overrides -------------------------------------------------------

        public override bool Equals(Object obj)
        {
            // Coordinates are compared exactly and the runtime types must match, so an instance of
            // a subclass never equals a plain GeoRectangle.
            if (!(obj is GeoRectangle)) return false;
            GeoRectangle geoRect = (GeoRectangle)obj;
            return geoRect.xMin == xMin && geoRect.xMax == xMax &&
                geoRect.yMin == yMin && geoRect.yMax == yMax &&
                geoRect.GetType().Equals(GetType());
        }

        public override String ToString()
        {
            String str = String.Format(CultureInfo.InvariantCulture,
                "XMin={0}, XMax={1}, YMin={2}, YMax={3}", xMin, xMax, yMin, yMax);
            str = "{" + str + "}";
            return str;
        }

        public override int GetHashCode()
        {
            const int circularShift1L = 13;
            const int circularShift2L = 19;
            const int circularShift1W = 26;
            const int circularShift2W = 6;
            const int circularShift1H = 7;
            const int circularShift2H = 25;

            // Each value is truncated to a 32-bit integer. yMin, Width and Height are rotated left
            // by 13, 26 and 7 bits (each pair of shift amounts sums to 32) and XORed with xMin.
            // Rectangles that are Equals-equal give the same inputs and therefore the same hash.
            return (Int32)(UInt32)xMin
                ^ (((Int32)(UInt32)yMin << circularShift1L) | (Int32)((UInt32)yMin >> circularShift2L))
                ^ (((Int32)(UInt32)Width << circularShift1W) | (Int32)((UInt32)Width >> circularShift2W))
                ^ (((Int32)(UInt32)Height << circularShift1H) | (Int32)((UInt32)Height >> circularShift2H));
        }

        #endregion
    }
}
