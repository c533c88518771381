using System;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent string column containing String values.
	/// </summary>
	public class StringFeatureColumn : 
		SwdFeatureColumn<String, String>
	{
		/// <summary>
		/// Creates new instance of the <see cref="StringFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public StringFeatureColumn(int visibleIndex, string columnName, string dbFieldName = null) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Creates new instance of the <see cref="StringFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column values.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		/// <param name="canShowValue">Method to be invoked to determine whether value can be displayed or should be hidden.</param>
		public StringFeatureColumn(int visibleIndex, string columnName, string dbFieldName, CanShowValueHandler canShowValue) :
			base(visibleIndex, columnName, dbFieldName, canShowValue) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// A null value shows as empty text, so a hidden column and a DB null look the same.
			return new FeatureSourceColumn(this.ColumnName, "string", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Hidden values come back as null from Value, and so show as empty text.
			return (this.Value == null) ? "" : this.Value;
		}

		/// <summary>
		/// Converts DB-specified string value into string column value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override string ConvertDbValueToColumnValue(string dbValue)
		{ return dbValue; }
	}
}
