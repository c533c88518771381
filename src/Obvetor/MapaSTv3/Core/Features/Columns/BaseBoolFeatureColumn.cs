using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent base class for columns containing Boolean-like values (both 0 and 1 or 'N' and 'Y', for e.g.).
	/// </summary>
	/// <typeparam name="TDbValue">Data type of DB field.</typeparam>
	public abstract class BaseBoolFeatureColumn<TDbValue> : SwdFeatureColumn<TDbValue, Boolean>
	{
		/// <summary>
		/// Creates new instance of the <see cref="BaseBoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public BaseBoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Creates new instance of the <see cref="BaseBoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		/// <param name="canShowValue">Method to be invoked to determine whether value can be displayed or should be hidden.</param>
		public BaseBoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName, CanShowValueHandler canShowValue) :
			base(visibleIndex, columnName, dbFieldName, canShowValue) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// Boolean values are exposed to the map as strings ("Tak" or "Nie"), not as a boolean
			// type.
			return new FeatureSourceColumn(this.ColumnName, "string", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// A value hidden by canShowValue reads as false, so it shows as "Nie" rather than as
			// empty text.
			return !this.Value ? "Nie" : "Tak";
		}
	}
}
