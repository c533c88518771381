/*
 * Wraps a ShapeFileFeatureSource for the file feature source wrapper. The path, index and
 * read/write mode settings are stored on the wrapped source, and each writable one raises
 * OnModifying and OnModified only when the value actually changes.
 */
using System;
using System.IO;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class ShapeFileFeatureSourceWrp : FileFeatureSourceWrp
    {
        public ShapeFileFeatureSourceWrp(ShapeFileFeatureSource featureSource, ShapeFileFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }

        public override string FilePath
        {
            get { return FeatureSourceCore.ShapePathFileName; }
            set
            {
                if (FeatureSourceCore.ShapePathFileName != value)
                {
                    OnModifying(EventArgs.Empty);
                    FeatureSourceCore.ShapePathFileName = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Read-only here; the index path comes from the wrapped source.
        /// </summary>
        public override string IndexFilePath
        {
            get { return FeatureSourceCore.IndexPathFileName; }
        }

        public override bool IsIndexFileExist
        {
            get
            {
                // A null or empty index path gives false before any disk check; otherwise the
                // result depends on whether the file exists at that moment.
                return !string.IsNullOrEmpty(IndexFilePath)
                       && File.Exists(IndexFilePath);
            }
        }

        public override bool RequireIndex
        {
            get { return FeatureSourceCore.RequireIndex; }
            set
            {
                if (FeatureSourceCore.RequireIndex != value)
                {
                    OnModifying(EventArgs.Empty);
                    FeatureSourceCore.RequireIndex = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public override FileReadWriteMode ReadWriteMode
        {
            // The two enums are converted by numeric value, so they must list matching members at
            // matching numbers for this mapping to hold.
            get { return (FileReadWriteMode)FeatureSourceCore.ReadWriteMode; }
            set
            {
                // The comparison is made in FileReadWriteMode terms, after casting the stored
                // value.
                if ((FileReadWriteMode)FeatureSourceCore.ReadWriteMode != value)
                {
                    OnModifying(EventArgs.Empty);
                    FeatureSourceCore.ReadWriteMode = (ShapeFileReadWriteMode)value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reports the wrapped source's own flag and cannot be set here.
        /// </summary>
        public bool UsingSpatialIndex
        {
            get { return FeatureSourceCore.UsingSpatialIndex; }
        }

        private ShapeFileFeatureSource FeatureSourceCore
        {
            get { return base.FeatureSourceCore as ShapeFileFeatureSource; }
        }
    }
}
