/*
 * Abstract feature source wrapper that also implements IGeocodable. It holds a geocoding flag and
 * five column-name settings in its own fields rather than on the wrapped FeatureSource, and
 * subclasses supply GetFeatures for a GeoAddress. Every setter changes its field only when the
 * value differs, and wraps the assignment between OnModifying and OnModified.
 */
using System;
using System.Collections.Generic;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class RichFeatureSourceWrp : FeatureSourceWrp, IGeocodable
    {
        #region Fields

        /// <summary>
        /// The fields start as false and null until a setter assigns them.
        /// </summary>
        private bool isGeocodable;
        private string nameColumn;
        private string leftFromColumn;
        private string leftToColumn;
        private string rightFromColumn;
        private string rightToColumn;
        #endregion

        /// <summary>
        /// Subclasses decide how a GeoAddress maps to the returned features.
        /// </summary>
        public abstract List<Feature> GetFeatures(GeoAddress address);

        #region Constructors

        public RichFeatureSourceWrp(FeatureSource featureSource, RichFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read from the layer on every call, so renaming the layer changes this value; there is no
        /// setter here.
        /// </summary>
        public string Name
        {
            get { return FeatureLayer.Name; }
        }

        /// <summary>
        /// Virtual, so a subclass can override both accessors; the base version skips writes that
        /// would not change the value.
        /// </summary>
        public virtual bool IsGeocodable
        {
            get { return isGeocodable; }
            set
            {
                if (isGeocodable != value)
                {
                    OnModifying(EventArgs.Empty);
                    isGeocodable = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string NameColumn
        {
            get { return nameColumn; }
            set
            {
                // Example: going from null to "NAME" raises OnModifying, stores the value, then
                // raises OnModified; assigning "NAME" a second time raises nothing.
                if (nameColumn != value)
                {
                    OnModifying(EventArgs.Empty);
                    nameColumn = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// LeftFromColumn, LeftToColumn, RightFromColumn and RightToColumn follow the same guarded
        /// pattern, each over its own field.
        /// </summary>
        public string LeftFromColumn
        {
            get { return leftFromColumn; }
            set
            {
                if (leftFromColumn != value)
                {
                    OnModifying(EventArgs.Empty);
                    leftFromColumn = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string LeftToColumn
        {
            get { return leftToColumn; }
            set
            {
                if (leftToColumn != value)
                {
                    OnModifying(EventArgs.Empty);
                    leftToColumn = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string RightFromColumn
        {
            get { return rightFromColumn; }
            set
            {
                if (rightFromColumn != value)
                {
                    OnModifying(EventArgs.Empty);
                    rightFromColumn = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string RightToColumn
        {
            get { return rightToColumn; }
            set
            {
                if (rightToColumn != value)
                {
                    OnModifying(EventArgs.Empty);
                    rightToColumn = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
