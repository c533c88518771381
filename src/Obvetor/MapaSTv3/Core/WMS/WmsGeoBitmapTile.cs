/*
 * Describes one WMS map tile by its row and column, plus the settings used to request it: pixel
 * size, map scale, layer names, CRS and image format. Row and column are fixed at construction,
 * while the other settings are set later through properties. Equality and hashing rest only on the
 * inherited UniqueId, so dictionaries and sets treat two tiles as the same whenever that id
 * matches.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public class WmsGeoBitmapTile : GeoBitmapTile
    {
        #region --- Class fields ---

        private long row;
        private long column;
        private int width;
        private int height;
        private double mapScale;
        private string[] layers;
        private string crs;
        private string imageFormat;

        #endregion

        #region --- Constructors ---

        /// <summary>
        /// Passes 0, 0.0 and null to the base constructor. The remaining fields keep their defaults
        /// (0 or null) until their setters are called.
        /// </summary>
        public WmsGeoBitmapTile(long row, long column)
            : base(0, 0.0d, null)
        {
            this.row = row;
            this.column = column;
        }

        #endregion

        #region --- Public properties ---

        public long Row
        {
            get
            {
                return this.row;
            }
        }

        public long Column
        {
            get
            {
                return this.column;
            }
        }

        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public double MapScale
        {
            get
            {
                return this.mapScale;
            }
            set
            {
                this.mapScale = value;
            }
        }

        public string[] Layers
        {
            get
            {
                return this.layers;
            }
            set
            {
                this.layers = value;
            }
        }

        public string Crs
        {
            get
            {
                return this.crs;
            }
            set
            {
                this.crs = value;
            }
        }

        public string ImageFormat
        {
            get
            {
                return this.imageFormat;
            }
            set
            {
                this.imageFormat = value;
            }
        }

        #endregion

        #region --- Public Methods ---

        /// <summary>
        /// Returns false for null or any other type. Row, column, size, scale, layers, CRS and
        /// format are not compared, so two tiles at different positions are equal when their
        /// UniqueId matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is WmsGeoBitmapTile))
            {
                return false;
            }

            WmsGeoBitmapTile other = obj as WmsGeoBitmapTile;
            return base.UniqueId == other.UniqueId;
        }

        /// <summary>
        /// Kept consistent with Equals by hashing the same UniqueId.
        /// </summary>
        public override int GetHashCode()
        {
            return base.UniqueId.GetHashCode();
        }

        #endregion
    }
}
