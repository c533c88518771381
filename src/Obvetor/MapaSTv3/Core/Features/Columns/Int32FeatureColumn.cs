using System;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent int column containing Int32 values.
	/// </summary>
	public class Int32FeatureColumn : SwdFeatureColumn<int, int>
	{
		/// <summary>
		/// Creates new instance of the <see cref="Int32FeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public Int32FeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Creates new instance of the <see cref="Int32FeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		/// <param name="canShowValue">Method to be invoked to determine whether value can be displayed or should be hidden.</param>
		public Int32FeatureColumn(int visibleIndex, string columnName, string dbFieldName, CanShowValueHandler canShowValue) :
			base(visibleIndex, columnName, dbFieldName, canShowValue) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// The display index and the feature column type are fixed per subclass, and "int" here
			// matches the Int32 value.
			return new FeatureSourceColumn(this.ColumnName, "int", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// int.MinValue shows as empty text, while a hidden value reads as 0 and shows as "0".
			return (this.Value == int.MinValue) ? "" : this.Value.ToString();
		}

		/// <summary>
		/// Converts DB-specified int value into column int value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override int ConvertDbValueToColumnValue(int dbValue)
		{ return dbValue; }
	}
}
