namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent bool column containing Boolean-like values.
	/// </summary>
	public class BoolFeatureColumn : BaseBoolFeatureColumn<bool>
	{
		/// <summary>
		/// Creates new instance of the <see cref="BoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public BoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName = null) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Converts DB-specified Boolean value into Boolean column value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override bool ConvertDbValueToColumnValue(bool dbValue)
		{
			// The DB value is used unchanged; a hidden value still reads as false through Value.
			return dbValue;
		}
	}
}
