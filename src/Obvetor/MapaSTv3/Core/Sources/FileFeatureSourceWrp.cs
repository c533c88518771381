/*
 * Abstract base for file-backed feature source wrappers that adds file path, index file and
 * read/write mode members for subclasses to implement. It also supplies an address lookup that
 * matches features by road name. Before reading any rows, that lookup checks that the source is
 * open and that NameColumn exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Core.Sources
{
    /// <summary>
    /// Base class for all FileFeatureSource wrapper classes.
    /// </summary>
    public abstract class FileFeatureSourceWrp : RichFeatureSourceWrp
    {
        public const string INDEX_FILE_EXTENSION_IDX = ".idx";
        public const string INDEX_FILE_EXTENSION_IDS = ".ids";


        public abstract string FilePath { get; set; }

        public abstract string IndexFilePath { get; }
        public abstract bool IsIndexFileExist { get; }
        public abstract bool RequireIndex { get; set; }
        public abstract FileReadWriteMode ReadWriteMode { get; set; }

        public FileFeatureSourceWrp(FeatureSource featureSource, FileFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        { }

        /// <summary>
        /// Matches by case-insensitive prefix. With RoadName "Main", a feature whose name column
        /// holds "MAIN STREET" is returned, but "Old Main" is not. An empty RoadName matches every
        /// feature.
        /// </summary>
        public override List<Feature> GetFeatures(GeoAddress address)
        {
            CheckIsOpen();

            if (!HasColumn(NameColumn))
                throw new FeatureSourceMissingColumnException(string.Format("Column missing: {0}", NameColumn));

            return GetAllFeatures()
                .Select(
                    feature =>
                    new
                        {
                            feature = feature,
                            nameValue = address.RoadName.ToLower()
                        })   // project name value for future where clause
                .Where(
                    c =>
                    c.feature.ColumnValues[NameColumn]
                        .ToLower()
                        .StartsWith(c.nameValue)
                    )                   // filter by name
                .Select(c => c.feature) // select feature
                .ToList();
        }
    }
}
