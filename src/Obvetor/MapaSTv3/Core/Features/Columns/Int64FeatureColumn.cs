using System;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent int64 (long) column containing Long values.
	/// </summary>
	public class Int64FeatureColumn : SwdFeatureColumn<Int64, Int64>
	{
		/// <summary>
		/// Creates new instance of the <see cref="Int64FeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public Int64FeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// Int64 values are declared with the same "int" type name as Int32 columns.
			return new FeatureSourceColumn(this.ColumnName, "int", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// long.MinValue shows as empty text; a hidden value reads as 0.
			return (this.Value == long.MinValue) ? "" : this.Value.ToString();
		}

		/// <summary>
		/// Converts DB-specified long value into column long value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override Int64 ConvertDbValueToColumnValue(Int64 dbValue)
		{ return dbValue; }
	}
}
