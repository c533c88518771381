using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent DateTime column containing DateTime values.
	/// </summary>
	public class DateTimeFeatureColumn :
		SwdFeatureColumn<DateTime, DateTime>
	{
		/// <summary>
		/// Creates new instance of the <see cref="DateTimeFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public DateTimeFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// Dates are exposed as strings formatted with the current culture by ToString.
			return new FeatureSourceColumn(this.ColumnName, "string", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// DateTime.MinValue, which is also the default of a hidden value, shows as empty text.
			return (this.Value == DateTime.MinValue) ? "" : this.Value.ToString();
		}

		/// <summary>
		/// Converts DB-specified DateTime value into DateTime column value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override DateTime ConvertDbValueToColumnValue(DateTime dbValue)
		{ return dbValue; }
	}
}
