/*
 * Wraps a ThinkGeo TabFeatureSource so that its file path, index requirement and read/write mode
 * can be edited through the shared wrapper base. Each setter first compares the new value with the
 * current one. Only on a real change does it bracket the write with OnModifying and OnModified, so
 * assigning the current value raises nothing. The index file path is not stored; it is derived
 * from the tab path.
 */
using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using System.IO;
using System.ComponentModel;
using Obvetor.MapaSTv3.Core.Sources.Base;

namespace Obvetor.MapaSTv3.Core.Sources
{
    [Serializable()]
    public class TabFileFeatureSourceWrp : FileFeatureSourceWrp
    {
        #region Constructors

        public TabFileFeatureSourceWrp(TabFeatureSource featureSource, TabFileFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }

        #endregion Constructors

        #region Properties

        public override string FilePath
        {
            get { return this.FeatureSourceCore.TabPathFilename; }
            set
            {
                if (this.FeatureSourceCore.TabPathFilename != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.FeatureSourceCore.TabPathFilename = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        public override string IndexFilePath
        {
            // Path.ChangeExtension replaces only the last extension, so a path ending in .tab
            // keeps its folder and name and takes INDEX_FILE_EXTENSION_IDX instead; a null
            // FilePath gives null.
            get { return Path.ChangeExtension(this.FilePath, INDEX_FILE_EXTENSION_IDX); }
        }

        [Browsable(false)]
        public override bool IsIndexFileExist
        {
            // The empty check runs first, so a missing path reports false without probing the
            // disk.
            get { return !string.IsNullOrEmpty(this.IndexFilePath) && File.Exists(this.IndexFilePath); }
        }

        public override bool RequireIndex
        {
            get { return this.FeatureSourceCore.RequireIndex; }
            set
            {
                if (this.FeatureSourceCore.RequireIndex != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.FeatureSourceCore.RequireIndex = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }

        public override FileReadWriteMode ReadWriteMode
        {
            // The two enums are cast by numeric value, so each FileReadWriteMode member must share
            // its number with the matching TabFileReadWriteMode member in both directions.
            get { return (FileReadWriteMode)this.FeatureSourceCore.ReadWriteMode; }
            set
            {
                if ((FileReadWriteMode)this.FeatureSourceCore.ReadWriteMode != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.FeatureSourceCore.ReadWriteMode = (TabFileReadWriteMode)value;

                    OnModified(EventArgs.Empty);
                }
            }
        }

        private TabFeatureSource FeatureSourceCore
        {
            get
            {
                // Gives null if the base holds any other source type; the constructor only accepts
                // a TabFeatureSource, which keeps every property above working.
                return base.FeatureSourceCore as TabFeatureSource;
            }
        }

        #endregion Properties
    }
}
