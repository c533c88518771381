using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.DBAccess.Facade;
using ThinkGeo.MapSuite.Core;
namespace Obvetor.MapaSTv3.Core.Features
{
	/// <summary>
	/// Represents SWD feature.
	/// </summary>
	public interface ISwdFeature
	{
		/// <summary>
		/// Gets feature Id.
		/// </summary>
		Int64FeatureColumn Id { get; }
		
		/// <summary>
		/// Gets feature longitude (WSP. X).
		/// </summary>
		GeoFeatureColumn Longitude { get; }

	/// <summary>
		/// Gets feature latitude (WSP. Y).
	/// </summary>
		GeoFeatureColumn Latitude { get; }

	/// <summary>
		/// Gets feature XCoord.
	/// </summary>
		DoubleFeatureColumn XCoord { get; }

		/// <summary>
		/// Gets feature YCoord.
		/// </summary>
		DoubleFeatureColumn YCoord { get; }

		/// <summary>
		/// Gets all visible columns.
		/// </summary>
		/// <returns></returns>
		IEnumerable<ISwdFeatureColumn> GetColumns();
		
		/// <summary>
		/// Returns columns compliant with ThinkGeo.MapSuite.Core.FeatureSourceColumn constructor.
		/// </summary>
		/// <returns></returns>
		IEnumerable<FeatureSourceColumn> GetFeatureColumns();

		/// <summary>
		/// Returns column values compliant with ThinkGeo.MapSuite.Core.FeatureSourceColumn constructor.
		/// </summary>
		/// <returns></returns>
		Dictionary<string, string> GetFeatureColumnsValues();

	/// <summary>
		/// Converts this SWD feature into ThinkGeo feature object.
	/// </summary>
	/// <returns></returns>
		Feature ToFeature();
	}
}
