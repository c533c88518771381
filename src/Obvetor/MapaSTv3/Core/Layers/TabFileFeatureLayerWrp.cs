/*
 * Wraps a TabFeatureLayer. The constructors chain down to the two-argument one, defaulting to an
 * empty path and read-only mode. That constructor creates the core layer and then a
 * TabFileFeatureSourceWrp around its feature source. Encoding and the static index and
 * file-creation helpers pass straight through to TabFeatureLayer.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class TabFileFeatureLayerWrp : FileFeatureLayerWrp
    {
        #region Constructors

        public TabFileFeatureLayerWrp()
            : this(string.Empty)
        {
        }

        public TabFileFeatureLayerWrp(string filePath)
            : this(filePath, TabFileReadWriteMode.ReadOnly)
        {
        }

        public TabFileFeatureLayerWrp(string filePath, TabFileReadWriteMode readWriteMode)
        {
            base.LayerCore = new TabFeatureLayer(filePath, readWriteMode);
            // Must follow the core layer assignment, because it wraps that layer's feature source;
            // the wrapper layer is passed as the owner.
            FeatureSource = new TabFileFeatureSourceWrp((LayerCore.FeatureSource as TabFeatureSource), this);
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// The encoding is read from and written to the core layer directly, with no change
        /// notifications.
        /// </summary>
        public override System.Text.Encoding Encoding
        {
            get
            {
                return LayerCore.Encoding;
            }
            set
            {
                LayerCore.Encoding = value;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Typed view of base.LayerCore; it is null if the base holds anything other than a
        /// TabFeatureLayer.
        /// </summary>
        private TabFeatureLayer LayerCore
        {
            get
            {
                return (base.LayerCore as TabFeatureLayer);
            }
        }

        #endregion


        #region Public Methods

        public static void BuildIndexFile(string tabFilePath, BuildIndexMode buildIndexMode)
        {
            TabFeatureLayer.BuildIndexFile(tabFilePath, buildIndexMode);
        }

        public static void CreateTabFile(string tabPathFilename, IEnumerable<TabDbfColumn> databaseColumns, IEnumerable<Feature> features, OverwriteMode overwriteMode, System.Text.Encoding encoding)
        {
            TabFeatureLayer.CreateTabFile(tabPathFilename, databaseColumns, features, overwriteMode, encoding);
        }

        #endregion
    }
}
