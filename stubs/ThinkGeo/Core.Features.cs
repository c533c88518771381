// Stand-in for the map library's Feature (a shape kept as well-known binary, with an id and
// column values) and FeatureSourceColumn (a column's name, type name and length).
using System;
using System.Collections.Generic;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public partial class Feature
    {
        private byte[] wellKnownBinary;
        private string id;
        private Dictionary<string, string> columnValues;

        public Feature()
            : this(new byte[0], Guid.NewGuid().ToString(), new Dictionary<string, string>())
        { }

        public Feature(byte[] wellKnownBinary, string id, IDictionary<string, string> columnValues)
        {
            this.wellKnownBinary = wellKnownBinary;
            this.id = id;
            this.columnValues = (columnValues == null) ? new Dictionary<string, string>() : new Dictionary<string, string>(columnValues);
        }

        public Feature(byte[] wellKnownBinary, string id)
            : this(wellKnownBinary, id, null)
        { }

        public Feature(string wellKnownText, string id, IDictionary<string, string> columnValues)
            : this(BaseShape.CreateShapeFromWellKnownData(wellKnownText).GetWellKnownBinary(), id, columnValues)
        { }

        public Feature(string wellKnownText, string id)
            : this(wellKnownText, id, null)
        { }

        public Feature(BaseShape shape, IDictionary<string, string> columnValues)
            : this(shape.GetWellKnownBinary(), shape.Id, columnValues)
        {
            this.Tag = shape.Tag;
        }

        public Feature(BaseShape shape)
            : this(shape, (IDictionary<string, string>)null)
        { }

        public Feature(BaseShape shape, string id)
            : this(shape.GetWellKnownBinary(), id, null)
        { }

        /// <summary>Column values given as "name:value" texts.</summary>
        public Feature(BaseShape shape, IEnumerable<string> columnValues)
            : this(shape, ParseColumnValues(columnValues))
        { }

        public string Id { get { return this.id; } set { this.id = value; } }

        public Dictionary<string, string> ColumnValues { get { return this.columnValues; } }

        public object Tag { get; set; }

        public byte[] GetWellKnownBinary()
        {
            return this.wellKnownBinary;
        }

        public string GetWellKnownText()
        {
            return this.GetShape().GetWellKnownText();
        }

        public WellKnownType GetWellKnownType()
        {
            return this.GetShape().GetWellKnownType();
        }

        /// <summary>A new shape read from the feature's well-known binary, with the feature's id.</summary>
        public BaseShape GetShape()
        {
            BaseShape shape = BaseShape.CreateShapeFromWellKnownData(this.wellKnownBinary);
            shape.Id = this.id;
            shape.Tag = this.Tag;
            return shape;
        }

        public RectangleShape GetBoundingBox()
        {
            return this.GetShape().GetBoundingBox();
        }

        public Feature CloneDeep()
        {
            return new Feature((byte[])this.wellKnownBinary.Clone(), this.id, this.columnValues) { Tag = this.Tag };
        }

        /// <summary>A copy holding only the named columns (missing ones are left out).</summary>
        internal Feature CloneWithColumns(IEnumerable<string> columnNames)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (columnNames != null)
                foreach (string name in columnNames)
                    if (this.columnValues.ContainsKey(name))
                        values[name] = this.columnValues[name];
            return new Feature(this.wellKnownBinary, this.id, values) { Tag = this.Tag };
        }

        private static Dictionary<string, string> ParseColumnValues(IEnumerable<string> columnValues)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string item in columnValues)
            {
                int separator = item.IndexOf(':');
                if (separator < 0)
                    values[item] = string.Empty;
                else
                    values[item.Substring(0, separator)] = item.Substring(separator + 1);
            }
            return values;
        }
    }

    [Serializable]
    public class FeatureSourceColumn
    {
        public FeatureSourceColumn() : this(string.Empty, "string", 0) { }

        public FeatureSourceColumn(string columnName) : this(columnName, "string", 0) { }

        public FeatureSourceColumn(string columnName, string typeName, int maxLength)
        {
            this.ColumnName = columnName;
            this.TypeName = typeName;
            this.MaxLength = maxLength;
        }

        public string ColumnName { get; set; }
        public string TypeName { get; set; }
        public int MaxLength { get; set; }

        public override string ToString()
        {
            return this.ColumnName;
        }
    }
}
