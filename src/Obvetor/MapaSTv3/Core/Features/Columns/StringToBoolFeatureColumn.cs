using System;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent string column containing Boolean-like values (only 'Y' or 'N').
	/// </summary>
	public class StringToBoolFeatureColumn : BaseBoolFeatureColumn<String>
	{
		/// <summary>
		/// Adopted "true" value in database responsible for positive flag value.
		/// </summary>
		public const string YES_VALUE = "Y";

		/// <summary>
		/// Adopted "false" value in database responsible for negative flag value.
		/// </summary>
		public const string NO_VALUE = "N";

		/// <summary>
		/// Creates new instance of the <see cref="StringToBoolFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public StringToBoolFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }
		
		/// <summary>
		/// Converts DB-specified Boolean value into Boolean column value.
		/// </summary>
		/// <param name="dbValue">Value as read from DB field, when 'Y' then true</param>
		/// <returns></returns>
		protected override Boolean ConvertDbValueToColumnValue(String dbValue)
		{
			// A DB null or empty string maps to false.
			if (String.IsNullOrEmpty(dbValue))
				return false;

			// The match is case-sensitive after trimming, so " Y " gives true, "y" gives false,
			// and any value other than "Y" gives false.
			return dbValue.Trim() == YES_VALUE;
		}
	}
}
