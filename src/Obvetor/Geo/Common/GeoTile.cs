using System;

using Obvetor.Geo.Common;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// A tile identified by Id and scale, with an optional extent; id defaults to -1 and UniqueId
    /// to an empty string.
    /// </summary>
    public class GeoTile : ICloneableDeep<GeoTile>
    {
        #region Private Fields ---------------------------------------------------------

        private Int32 id = -1;
        private String uniqueId = String.Empty;
        private Double scale;
        private GeoRectangle boundingBox;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        /// <summary>
        /// Leaves BoundingBox null; callers that split or save need to set it first.
        /// </summary>
        public GeoTile(Int32 id, Double scale)
            : this(id, scale, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoTile"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="scale">The scale.</param>
        /// <param name="boundingBox">The bounding box.</param>
        public GeoTile(Int32 id, Double scale, GeoRectangle boundingBox)
        {
            this.id = id;
            this.scale = scale;
            this.boundingBox = boundingBox;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the UniqueId.
        /// </summary>
        /// <value>The UniqueId.</value>
        public String UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        /// <value>The scale.</value>
        public Double Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// Gets or sets the bounding box.
        /// </summary>
        public GeoRectangle BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation --------------------------------
        
        /// <summary>
        /// Only the bounding box is deep-copied; strings and value fields are copied as-is by
        /// MemberwiseClone.
        /// </summary>
        public virtual GeoTile CloneDeep()
        {
            var clonedValue = MemberwiseClone() as GeoTile;
            if (boundingBox != null)
            {
                clonedValue.boundingBox = boundingBox.CloneDeep();
            }
            return clonedValue;
        }

        #endregion
    }
}
