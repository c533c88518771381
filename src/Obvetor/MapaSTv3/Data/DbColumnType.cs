using System;

namespace Obvetor.MapaSTv3.Data
{
    /// <summary>
    /// Column types the data layer handles, spatial types included.
    /// </summary>
    public enum DbColumnType
    {
        Int,
        Bigint,
        Decimal,
        Real,
        Varchar,
        NVarchar,
        Binary,
        Geometry,
        Geography,
        /// <summary>
        /// A type the data layer has no column definition for.
        /// </summary>
        Unknown
    }
}
