using System;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent int column containing Boolean-like values (where 0 is false and 1 is true).
	/// </summary>
	public class Int32ToBoolFeatureColumn : BaseBoolFeatureColumn<Int32>
	{
		/// <summary>
		/// Creates new instance of the <see cref="Int32ToBoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public Int32ToBoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Creates new instance of the <see cref="Int32ToBoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		/// <param name="canShowValue">Method to be invoked to determine whether value can be displayed or should be hidden.</param>
		public Int32ToBoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName, CanShowValueHandler canShowValue) :
			base(visibleIndex, columnName, dbFieldName, canShowValue) { }

		/// <summary>
		/// Converts DB-specified Boolean value into Boolean column value.
		/// </summary>
		/// <param name="dbValue">Value as read from DB field</param>
		/// <returns></returns>
		protected override Boolean ConvertDbValueToColumnValue(Int32 dbValue)
		{
			// Any non-zero value counts as true, not just 1; for example 2 and -1 both give true.
			return dbValue != 0;
		}
	}
}
