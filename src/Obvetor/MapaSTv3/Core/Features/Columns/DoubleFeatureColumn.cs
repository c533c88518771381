using System;
using System.Globalization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent double column containing Double values.
	/// </summary>
	public class DoubleFeatureColumn : 
		SwdFeatureColumn<Double, Double>
	{
		/// <summary>
		/// Creates new instance of the <see cref="DoubleFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public DoubleFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// The column type is "double", so the values must format with a dot; ToString uses the
			// invariant culture for that reason.
			return new FeatureSourceColumn(this.ColumnName, "double", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// double.MinValue shows as empty text, but a hidden value reads as 0 and shows as "0".
			return (this.Value == double.MinValue) ? "" : Convert.ToString(this.Value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Converts DB-specified double value into double column value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override double ConvertDbValueToColumnValue(double dbValue)
		{ return dbValue; }
	}
}
