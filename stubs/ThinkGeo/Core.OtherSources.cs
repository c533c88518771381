// Stand-ins for two of the map library's feature sources whose data can't be had here, each
// saying so when it is opened: TabFeatureSource (MapInfo TAB files: no reader for that format
// is served) and MsSql2008FeatureSource (spatial tables of Microsoft SQL Server 2008: no such
// server runs here). They hold what the code sets on them, and their layers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace ThinkGeo.MapSuite.Core
{
    public enum TabFileReadWriteMode { ReadOnly = 0, ReadWrite = 1 }
    public enum SpatialDataType { Geometry = 0, Geography = 1 }

    /// <summary>A column of a TAB file's table.</summary>
    public class TabDbfColumn
    {
        public string ColumnName { get; set; }
    }

    public class TabFeatureSource : FeatureSource
    {
        internal const string NotSupportedMessage = "MapInfo TAB files cannot be read here: no reader for that format is available.";

        public TabFeatureSource(string tabPathFilename, TabFileReadWriteMode readWriteMode)
        {
            TabPathFilename = tabPathFilename;
            ReadWriteMode = readWriteMode;
            RequireIndex = true;
        }

        public string TabPathFilename { get; set; }
        public TabFileReadWriteMode ReadWriteMode { get; set; }
        public bool RequireIndex { get; set; }
        public Encoding Encoding { get; set; }

        protected override void OpenCore() { throw new NotSupportedException(NotSupportedMessage); }
        protected override Collection<FeatureSourceColumn> GetColumnsCore() { throw new NotSupportedException(NotSupportedMessage); }
        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames) { throw new NotSupportedException(NotSupportedMessage); }
    }

    [Serializable]
    public class TabFeatureLayer : FeatureLayer
    {
        public TabFeatureLayer(string tabPathFilename, TabFileReadWriteMode readWriteMode)
        {
            FeatureSource = new TabFeatureSource(tabPathFilename, readWriteMode);
        }

        public Encoding Encoding
        {
            get { return ((TabFeatureSource)FeatureSource).Encoding; }
            set { ((TabFeatureSource)FeatureSource).Encoding = value; }
        }

        /// <summary>
        /// Building an index and creating a TAB file both throw in this stub, whereas the map
        /// library writes those files.
        /// </summary>
        public static void BuildIndexFile(string tabPathFilename, BuildIndexMode buildIndexMode)
        {
            throw new NotSupportedException(TabFeatureSource.NotSupportedMessage);
        }

        public static void CreateTabFile(string tabPathFilename, IEnumerable<TabDbfColumn> databaseColumns, IEnumerable<Feature> features, OverwriteMode overwriteMode, Encoding encoding)
        {
            throw new NotSupportedException(TabFeatureSource.NotSupportedMessage);
        }
    }

    public class MsSql2008FeatureSource : FeatureSource
    {
        private const string NotSupportedMessage = "No Microsoft SQL Server 2008 spatial database can be reached here.";

        public MsSql2008FeatureSource(string connectionString, string tableName, string featureIdColumn)
        {
            ConnectionString = connectionString;
            TableName = tableName;
            FeatureIdColumn = featureIdColumn;
        }

        public string ConnectionString { get; set; }
        public string TableName { get; set; }
        public string FeatureIdColumn { get; set; }
        public int Srid { get; set; }
        public SpatialDataType SpatialDataType { get; set; }

        protected override void OpenCore() { throw new NotSupportedException(NotSupportedMessage); }
        protected override Collection<FeatureSourceColumn> GetColumnsCore() { throw new NotSupportedException(NotSupportedMessage); }
        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames) { throw new NotSupportedException(NotSupportedMessage); }
    }

    /// <summary>
    /// This stub has only the default constructor and sets no feature source; the map library's
    /// layer takes a connection string, table name and feature id column and builds its source from
    /// them.
    /// </summary>
    [Serializable]
    public class MsSql2008FeatureLayer : FeatureLayer
    {
    }
}
