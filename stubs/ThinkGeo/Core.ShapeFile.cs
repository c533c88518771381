// Stand-in for the map library's shapefile source and layer. Shapefiles (.shp, .shx, .dbf) are
// read and written through NetTopologySuite.IO.Esri.Shapefile: Open reads the records and their
// DBF columns (a record's id is its 1-based record number), a committed transaction writes the
// file anew. The spatial index file (.idx) is a plain text list of each record's id and bounding
// box, written by BuildIndexFile; RequireIndex makes Open refuse a shapefile without one.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using NtsFeature = NetTopologySuite.Features.Feature;
using NtsAttributesTable = NetTopologySuite.Features.AttributesTable;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>
    /// This stub names only five shape types; the map library's enum also has the Z, M and
    /// multipatch kinds.
    /// </summary>
    public enum ShapeFileType { Null = 0, Point = 1, Polyline = 3, Polygon = 5, Multipoint = 8 }
    public enum ShapeFileReadWriteMode { ReadOnly = 0, ReadWrite = 1 }
    public enum BuildIndexMode { DoNotRebuild = 0, Rebuild = 1 }
    public enum OverwriteMode { DoNotOverwrite = 0, Overwrite = 1 }
    public enum DbfColumnType { Null, Character, Numeric, Float, Logical, Date }

    /// <summary>A column of a shapefile's DBF table.</summary>
    public class DbfColumn
    {
        public DbfColumn(string columnName, DbfColumnType columnType, int length, int decimalLength)
        {
            ColumnName = columnName;
            ColumnType = columnType;
            Length = length;
            DecimalLength = decimalLength;
        }

        public string ColumnName { get; set; }
        public DbfColumnType ColumnType { get; set; }
        public int Length { get; set; }
        public int DecimalLength { get; set; }
    }

    public class ShapeFileFeatureSource : FeatureSource
    {
        /// <summary>
        /// All records are held in memory from Open until Close. The map library reads records from
        /// the files as they are asked for.
        /// </summary>
        private readonly List<Feature> features = new List<Feature>();
        private readonly Collection<FeatureSourceColumn> columns = new Collection<FeatureSourceColumn>();
        private DbfField[] fields = new DbfField[0];
        private ShapeType shapeType;

        public ShapeFileFeatureSource(string shapePathFileName, ShapeFileReadWriteMode readWriteMode)
            : this(shapePathFileName, string.IsNullOrEmpty(shapePathFileName) ? string.Empty : Path.ChangeExtension(shapePathFileName, ".idx"), readWriteMode, Encoding.Default)
        { }

        public ShapeFileFeatureSource(string shapePathFileName, string indexPathFileName, ShapeFileReadWriteMode readWriteMode, Encoding encoding)
        {
            ShapePathFileName = shapePathFileName;
            IndexPathFileName = indexPathFileName;
            ReadWriteMode = readWriteMode;
            Encoding = encoding;
            RequireIndex = true;
        }

        public string ShapePathFileName { get; set; }
        public string IndexPathFileName { get; set; }
        public ShapeFileReadWriteMode ReadWriteMode { get; set; }
        public Encoding Encoding { get; set; }
        public bool RequireIndex { get; set; }

        /// <summary>True when the open source has its index file.</summary>
        public bool UsingSpatialIndex { get { return IsOpen && !string.IsNullOrEmpty(IndexPathFileName) && File.Exists(IndexPathFileName); } }

        public override bool IsEditable { get { return ReadWriteMode == ShapeFileReadWriteMode.ReadWrite; } }

        protected override void OpenCore()
        {
            if (string.IsNullOrEmpty(ShapePathFileName) || !File.Exists(ShapePathFileName))
                throw new FileNotFoundException("The shapefile was not found.", ShapePathFileName);
            // Only the index file's presence is checked, and its contents are never read here, so
            // every query scans all records. The map library uses its index for spatial queries.
            if (RequireIndex && (string.IsNullOrEmpty(IndexPathFileName) || !File.Exists(IndexPathFileName)))
                throw new FileNotFoundException("The shapefile has no index file; build it or open without RequireIndex.", IndexPathFileName);
            Load();
        }

        protected override void CloseCore()
        {
            features.Clear();
        }

        protected override Collection<FeatureSourceColumn> GetColumnsCore()
        {
            return new Collection<FeatureSourceColumn>(columns.ToList());
        }

        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames)
        {
            return new Collection<Feature>(features.Select(feature => returningColumnNames == null ? feature.CloneDeep() : feature.CloneWithColumns(returningColumnNames)).ToList());
        }

        /// <summary>Applies the edits to the records and writes the shapefile anew.</summary>
        protected override TransactionResult CommitTransactionCore(TransactionBuffer transactions)
        {
            var result = new TransactionResult();
            var kept = new List<Feature>();
            foreach (Feature feature in features)
            {
                if (transactions.DeleteBuffer.Contains(feature.Id)) { result.TotalSuccessCount++; continue; }
                Feature edited;
                if (transactions.EditBuffer.TryGetValue(feature.Id, out edited)) { kept.Add(edited); result.TotalSuccessCount++; }
                else kept.Add(feature);
            }
            foreach (Feature added in transactions.AddBuffer.Values)
            {
                kept.Add(added);
                result.TotalSuccessCount++;
            }
            // The whole file is rewritten without the deleted records and then reloaded, so the
            // records after a deleted one get new ids: deleting id 2 of 3 turns the old id 3 into
            // 2. The map library instead marks deleted records and keeps the other ids until the
            // file is packed.
            Write(ShapePathFileName, shapeType, fields, kept, Encoding);
            Load();
            result.TransactionResultStatus = result.TotalSuccessCount > 0 ? TransactionResultStatus.Success : TransactionResultStatus.NoAction;
            return result;
        }

        /// <summary>Writes an empty shapefile with the given columns.</summary>
        public static void CreateShapeFile(ShapeFileType shapeType, string pathFilename, IEnumerable<DbfColumn> databaseColumns, Encoding encoding, OverwriteMode overwriteMode)
        {
            if (File.Exists(pathFilename) && overwriteMode == OverwriteMode.DoNotOverwrite)
                throw new IOException("The shapefile already exists: " + pathFilename);
            var dbfFields = new List<DbfField>();
            foreach (DbfColumn column in databaseColumns)
            {
                switch (column.ColumnType)
                {
                    case DbfColumnType.Numeric:
                        // A column's Length sets a width only for character fields, and
                        // DecimalLength only picks a double or an integer field. The map library
                        // writes each column with the width and decimals it is given.
                        if (column.DecimalLength > 0) dbfFields.AddNumericDoubleField(column.ColumnName);
                        else dbfFields.AddNumericInt64Field(column.ColumnName);
                        break;
                    case DbfColumnType.Float: dbfFields.AddFloatField(column.ColumnName); break;
                    case DbfColumnType.Logical: dbfFields.AddLogicalField(column.ColumnName); break;
                    case DbfColumnType.Date: dbfFields.AddDateField(column.ColumnName); break;
                    default: dbfFields.AddCharacterField(column.ColumnName, column.Length); break;
                }
            }
            Write(pathFilename, ToShapeType(shapeType), dbfFields.ToArray(), new Feature[0], encoding);
        }

        public static void CreateShapeFile(ShapeFileType shapeType, string pathFilename, IEnumerable<DbfColumn> databaseColumns)
        {
            CreateShapeFile(shapeType, pathFilename, databaseColumns, Encoding.Default, OverwriteMode.Overwrite);
        }

        /// <summary>Writes the index file beside the shapefile (kept when it exists and DoNotRebuild is given).</summary>
        public static void BuildIndexFile(string shapePathFilename, BuildIndexMode buildIndexMode)
        {
            string indexPath = Path.ChangeExtension(shapePathFilename, ".idx");
            if (File.Exists(indexPath) && buildIndexMode == BuildIndexMode.DoNotRebuild)
                return;
            var source = new ShapeFileFeatureSource(shapePathFilename, indexPath, ShapeFileReadWriteMode.ReadOnly, Encoding.Default) { RequireIndex = false };
            source.Open();
            var lines = source.features.Select(feature =>
            {
                RectangleShape box = feature.GetBoundingBox();
                return string.Join(" ", feature.Id, Text(box.MinX), Text(box.MinY), Text(box.MaxX), Text(box.MaxY));
            }).ToList();
            source.Close();
            File.WriteAllLines(indexPath, lines);
        }

        private void Load()
        {
            features.Clear();
            columns.Clear();
            shapeType = Shapefile.GetShapeType(ShapePathFileName);
            using (ShapefileReader reader = Shapefile.OpenRead(ShapePathFileName, new ShapefileReaderOptions { Encoding = Encoding }))
            {
                fields = reader.Fields.ToArray();
                foreach (DbfField field in fields)
                    columns.Add(new FeatureSourceColumn(field.Name, field.FieldType.ToString(), field.Length));
                int recordNumber = 0;
                bool deleted;
                NtsFeature record;
                while (reader.Read(out deleted, out record))
                {
                    recordNumber++;
                    if (deleted || record.Geometry == null || record.Geometry.IsEmpty) continue;
                    var values = new Dictionary<string, string>();
                    foreach (DbfField field in fields)
                        values[field.Name] = Text(record.Attributes[field.Name]);
                    Geometry geometry = record.Geometry.NumGeometries == 1 && !(record.Geometry is Point) ? record.Geometry.GetGeometryN(0) : record.Geometry;
                    features.Add(new Feature(new WKBWriter().Write(geometry), recordNumber.ToString(CultureInfo.InvariantCulture), values));
                }
            }
        }

        private static void Write(string pathFilename, ShapeType shapeType, DbfField[] dbfFields, IEnumerable<Feature> records, Encoding encoding)
        {
            var options = new ShapefileWriterOptions(shapeType, dbfFields);
            if (encoding != null) options.Encoding = encoding;
            var reader = new WKBReader();
            var written = records.Select(feature =>
            {
                var attributes = new NtsAttributesTable();
                foreach (DbfField field in dbfFields)
                {
                    string text;
                    feature.ColumnValues.TryGetValue(field.Name, out text);
                    attributes.Add(field.Name, Value(field, text));
                }
                return new NtsFeature(ToShapeGeometry(reader.Read(feature.GetWellKnownBinary()), shapeType), attributes);
            }).ToList();
            using (ShapefileWriter writer = Shapefile.OpenWrite(pathFilename, options))
                writer.Write(written);
        }

        /// <summary>Single parts are handed as the multi-part kinds that the shape type holds.</summary>
        private static Geometry ToShapeGeometry(Geometry geometry, ShapeType shapeType)
        {
            var factory = geometry.Factory;
            if (shapeType == ShapeType.MultiPoint && geometry is Point) return factory.CreateMultiPoint(new[] { (Point)geometry });
            if (shapeType == ShapeType.PolyLine && geometry is LineString) return factory.CreateMultiLineString(new[] { (LineString)geometry });
            if (shapeType == ShapeType.Polygon && geometry is Polygon) return factory.CreateMultiPolygon(new[] { (Polygon)geometry });
            return geometry;
        }

        private static ShapeType ToShapeType(ShapeFileType shapeFileType)
        {
            switch (shapeFileType)
            {
                case ShapeFileType.Point: return ShapeType.Point;
                case ShapeFileType.Multipoint: return ShapeType.MultiPoint;
                case ShapeFileType.Polyline: return ShapeType.PolyLine;
                case ShapeFileType.Polygon: return ShapeType.Polygon;
                default: return ShapeType.NullShape;
            }
        }

        /// <summary>A DBF value as the text the features hold (numbers invariant, dates yyyyMMdd).</summary>
        private static string Text(object value)
        {
            if (value == null) return string.Empty;
            if (value is DateTime) return ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString().TrimEnd();
        }

        /// <summary>The text of a column as the value its DBF field takes; empty text is a null value.</summary>
        private static object Value(DbfField field, string text)
        {
            if (field is DbfCharacterField) return text ?? string.Empty;
            if (string.IsNullOrWhiteSpace(text)) return null;
            text = text.Trim();
            if (field is DbfNumericInt32Field) return int.Parse(text, CultureInfo.InvariantCulture);
            if (field is DbfNumericInt64Field) return long.Parse(text, CultureInfo.InvariantCulture);
            if (field is DbfNumericDecimalField) return decimal.Parse(text, CultureInfo.InvariantCulture);
            if (field is DbfLogicalField) return text == "1" || text.StartsWith("T", StringComparison.OrdinalIgnoreCase) || text.StartsWith("Y", StringComparison.OrdinalIgnoreCase);
            if (field is DbfDateField) return DateTime.ParseExact(text, new[] { "yyyyMMdd", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    [Serializable]
    public class ShapeFileFeatureLayer : FeatureLayer
    {
        public ShapeFileFeatureLayer(string shapePathFilename, ShapeFileReadWriteMode readWriteMode)
        {
            FeatureSource = new ShapeFileFeatureSource(shapePathFilename, readWriteMode);
        }

        public ShapeFileFeatureLayer(string shapePathFilename, string indexPathFilename, ShapeFileReadWriteMode readWriteMode, Encoding encoding)
        {
            FeatureSource = new ShapeFileFeatureSource(shapePathFilename, indexPathFilename, readWriteMode, encoding);
        }

        private ShapeFileFeatureSource Source { get { return (ShapeFileFeatureSource)FeatureSource; } }

        public bool RequireIndex { get { return Source.RequireIndex; } set { Source.RequireIndex = value; } }
        public string IndexPathFileName { get { return Source.IndexPathFileName; } set { Source.IndexPathFileName = value; } }
        public Encoding Encoding { get { return Source.Encoding; } set { Source.Encoding = value; } }

        public static void BuildIndexFile(string shapePathFilename, BuildIndexMode buildIndexMode)
        {
            ShapeFileFeatureSource.BuildIndexFile(shapePathFilename, buildIndexMode);
        }

        public static void CreateShapeFile(ShapeFileType shapeType, string pathFilename, IEnumerable<DbfColumn> databaseColumns)
        {
            ShapeFileFeatureSource.CreateShapeFile(shapeType, pathFilename, databaseColumns);
        }
    }
}
