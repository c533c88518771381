/*
 * Describes one database column, holding its name, column type, size, scale, precision and whether
 * it allows nulls; every value can be changed after construction.
 */
using System;

namespace Obvetor.MapaSTv3.Data
{
    public class DbColumn
    {
        private string name;
        private DbColumnType dbType;
        private int size;
        private byte scale;
        private byte precision;
        private bool isNullable;

        /// <summary>
        /// Each shorter constructor forwards with defaults: type Int, nullable true, size 0, and
        /// scale and precision 0.
        /// </summary>
        public DbColumn(string name) : this(name, DbColumnType.Int) { }
        public DbColumn(string name, DbColumnType dbType) : this(name, dbType, true) { }
        public DbColumn(string name, DbColumnType dbType, bool isNullable) : this(name, dbType, 0, isNullable) { }
        public DbColumn(string name, DbColumnType dbType, int size, bool isNullable) : this(name, dbType, size, 0, 0, isNullable) { }
        /// <summary>
        /// Scale comes before precision in this parameter list, so positional callers must keep
        /// that order.
        /// </summary>
        public DbColumn(string name, DbColumnType dbType, int size, byte scale, byte precision, bool isNullable)
        {
            this.name = name;
            this.dbType = dbType;
            this.size = size;
            this.scale = scale;
            this.precision = precision;
            this.isNullable = isNullable;
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public DbColumnType Type
        {
            get { return this.dbType; }
            set { this.dbType = value; }
        }

        public int Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        public byte Scale
        {
            get { return this.scale; }
            set { this.scale = value; }
        }

        public byte Precision
        {
            get { return this.precision; }
            set { this.precision = value; }
        }

        public bool IsNullable
        {
            get { return this.isNullable; }
            set { this.isNullable = value; }
        }
    }
}
