/*
 * Wraps a ShapeFileFeatureLayer. Every constructor chains to the four-argument one, which supplies
 * the defaults for anything not given. If no index path is passed, it is the data path with an
 * ".idx" extension. The mode defaults to read-only and the encoding to Encoding.Default. After the
 * core layer is created, a ShapeFileFeatureSourceWrp is built around the core's feature source.
 * The static helpers pass straight to ShapeFileFeatureLayer.
 */
using System.IO;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;
using Encoding = System.Text.Encoding;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class ShapeFileFeatureLayerWrp : FileFeatureLayerWrp
    {
        #region Constructors

        /// <summary>
        /// Empty file and index paths, opened read-only.
        /// </summary>
        public ShapeFileFeatureLayerWrp()
            : this(string.Empty, string.Empty, ShapeFileReadWriteMode.ReadOnly)
        {
        }

        /// <summary>
        /// For example, "data/roads.shp" gives the index path "data/roads.idx".
        /// </summary>
        public ShapeFileFeatureLayerWrp(string filePath)
            : this(filePath, Path.ChangeExtension(filePath, ".idx"), ShapeFileReadWriteMode.ReadOnly)
        {
        }

        public ShapeFileFeatureLayerWrp(string filePath, string indexFilePath)
            : this(filePath, indexFilePath, ShapeFileReadWriteMode.ReadOnly)
        {
        }

        public ShapeFileFeatureLayerWrp(string filePath, ShapeFileReadWriteMode readWriteMode)
            : this(filePath, Path.ChangeExtension(filePath, ".idx"), readWriteMode)
        {
        }

        public ShapeFileFeatureLayerWrp(string filePath, string indexFilePath, ShapeFileReadWriteMode readWriteMode)
            : this(filePath, indexFilePath, readWriteMode, Encoding.Default)
        {
        }

        public ShapeFileFeatureLayerWrp(string filePath, string indexFilePath, ShapeFileReadWriteMode readWriteMode, Encoding encoding)
        {
            base.LayerCore = new ShapeFileFeatureLayer(filePath, indexFilePath, readWriteMode, encoding);
            // This line must come after the core layer is assigned, since it wraps that layer's
            // feature source; the wrapper layer is passed as the owner.
            FeatureSource = new ShapeFileFeatureSourceWrp((LayerCore.FeatureSource as ShapeFileFeatureSource), this);
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Hides the base property with the shape-file type. It is null if the base holds another
        /// kind of source.
        /// </summary>
        public new ShapeFileFeatureSourceWrp FeatureSource
        {
            get
            {
                return base.FeatureSource as ShapeFileFeatureSourceWrp;
            }
            protected set
            {
                base.FeatureSource = value;
            }
        }

        /// <summary>
        /// Reads and writes the core layer's encoding directly, with no change notifications.
        /// </summary>
        public override Encoding Encoding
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

        private ShapeFileFeatureLayer LayerCore
        {
            get
            {
                return (base.LayerCore as ShapeFileFeatureLayer);
            }
        }

        #endregion


        public static void BuildIndexFile(string filePath, BuildIndexMode buildIndexMode)
        {
            ShapeFileFeatureLayer.BuildIndexFile(filePath, buildIndexMode);
        }

        public static void CreateShapeFile(ShapeFileType shapeFileType, string filePath, System.Collections.Generic.IEnumerable<DbfColumn> databaseColumns)
        {
            ShapeFileFeatureLayer.CreateShapeFile(shapeFileType, filePath, databaseColumns);
        }


        #region Protected Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);
            // The index path is not read from XML. It is rebuilt from the source's file path by
            // swapping the extension to ".idx", so a custom index path is not kept across a save
            // and load.
            LayerCore.IndexPathFileName = Path.ChangeExtension(FeatureSource.FilePath, ".idx");
        }

        #endregion
    }
}
