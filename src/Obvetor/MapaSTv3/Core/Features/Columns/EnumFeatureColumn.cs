using System;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent enum column whose values are stored in database as int64 (long).
	/// </summary>
	/// <typeparam name="EnumType">Enum type that column keeps.</typeparam>
	public class EnumFeatureColumn<EnumType> :
		SwdFeatureColumn<Int64, EnumType>
		where EnumType : struct
	{
		/// <summary>
		/// Creates new instance of the <see cref="EnumFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public EnumFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public override FeatureSourceColumn ToFeatureColumn()
		{
			// Enum values are exposed as their description text, not as numbers.
			return new FeatureSourceColumn(this.ColumnName, "string", 0);
		}

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			Type enumType = typeof(EnumType);
			// A number with no matching enum member gives no name, so the result is empty text.
			string enumValueText = Enum.GetName(enumType, this.Value);
			if (!String.IsNullOrEmpty(enumValueText))
			{
				// The name is parsed back so the wrapper can read the description attached to that
				// member.
				EnumWrapper<EnumType> enumExWrapper = new EnumWrapper<EnumType>((EnumType)Enum.Parse(enumType, enumValueText));
				return enumExWrapper.Description;
			}

			return String.Empty;
		}

		/// <summary>
		/// Converts DB-specified long value into column Enum value.
		/// </summary>
		/// <param name="dbValue"></param>
		/// <returns></returns>
		protected override EnumType ConvertDbValueToColumnValue(Int64 dbValue)
		{
			// Enum.ToObject accepts values that have no defined member; these show as empty text.
			return (EnumType)Enum.ToObject(typeof(EnumType), dbValue);
		}
	}
}
