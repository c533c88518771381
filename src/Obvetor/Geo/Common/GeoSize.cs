/*
 * Holds a mutable width and height as doubles. Equality compares exact values and the runtime
 * type, the arithmetic operators return new instances, and conversions lead to GeoPoint and to the
 * System.Drawing SizeF and Size types.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Common
{
    public class GeoSize
    {
        #region Private Fields ---------------------------------------------------------
        
        private double width;
        private double height;

        #endregion


        #region Public Properties ------------------------------------------------------

        public double Width
        {
            get { return width; }
            set { width = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Browsable(false) hides this from property grids. Only both sides exactly zero count as
        /// empty, so a 0x5 size is not empty, while GeoRectangle.IsEmpty treats a zero width as
        /// empty.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get { return this.Width == 0 && this.Height == 0; }
        }

        #endregion


        #region Constructors/Destructors ----------------------------------------------

        public GeoSize()
            : this(0.0, 0.0)
        {
        }

        public GeoSize(GeoPoint point)
            : this(point.X, point.Y)
        {
        }

        /// <summary>
        /// Copies the other size's values, so later changes to either size leave the other
        /// unchanged.
        /// </summary>
        public GeoSize(GeoSize size)
            : this(size.width, size.height)
        {
        }

        public GeoSize(Double width, Double height)
        {
            this.width = width;
            this.height = height;
        }

        #endregion


        #region Operators -------------------------------------------------------------

        /// <summary>
        /// Width becomes X and height becomes Y; ToPointD goes through this conversion.
        /// </summary>
        public static explicit operator GeoPoint(GeoSize size)
        {
            return new GeoPoint(size.width, size.height);
        }

        /// <summary>
        /// Both operators delegate to Add and Subtract, which build a new instance and leave the
        /// operands unchanged.
        /// </summary>
        public static GeoSize operator +(GeoSize size1, GeoSize size2)
        {
            return Add(size1, size2);
        }

        public static GeoSize operator -(GeoSize size1, GeoSize size2)
        {
            return Subtract(size1, size2);
        }

        #endregion


        #region Static Methods --------------------------------------------------------

        public static GeoSize Add(GeoSize size1, GeoSize size2)
        {
            return new GeoSize(size1.width + size2.width, size1.height + size2.height);
        }

        public static GeoSize Subtract(GeoSize size1, GeoSize size2)
        {
            return new GeoSize(size1.width - size2.width, size1.height - size2.height);
        }

        #endregion


        #region Public Methods --------------------------------------------------------

        public GeoPoint ToPointD()
        {
            return (GeoPoint)this;
        }
        public System.Drawing.SizeF ToSizeF()
        {
            return new System.Drawing.SizeF((float)width, (float)height);
        }

        public System.Drawing.Size ToSize()
        {
            // Passes through float, then Truncate drops fractions toward zero, so (2.9, -1.7)
            // gives (2, -1). Values beyond float precision lose digits before the truncation.
            return System.Drawing.Size.Truncate(this.ToSizeF());
        }

        #endregion


        #region Object Overrides ------------------------------------------------------

        public override bool Equals(Object obj)
        {
            if (!(obj is GeoSize)) return false;
            GeoSize geoSize = (GeoSize)obj;
            // Requires both exact double equality and matching runtime types.
            return geoSize.width == width && geoSize.height == height 
                && geoSize.GetType().Equals(GetType());
        }

        public override string ToString()
        {
            return String.Format(CultureInfo.InvariantCulture, 
                "{{Width={0}, Height={1}}}", width, height);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
