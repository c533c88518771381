using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represent double column containing Geo (float) values.
	/// </summary>
	public class GeoFeatureColumn : DoubleFeatureColumn
	{
		/// <summary>
		/// Creates new instance of the <see cref="GeoFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public GeoFeatureColumn(int visibleIndex, string columnName, string dbFieldName) :
			base(visibleIndex, columnName, dbFieldName) { }

		/// <summary>
		/// Returns string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Unlike DoubleFeatureColumn, there is no MinValue check here; every value is
			// formatted as degrees, minutes and seconds.
			return CoordinatesConverter.ToStringDms(this.Value);
		}
	}
}
