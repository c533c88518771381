using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Obvetor.Geo.Common.Projection;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Projection
{
	/// <summary>
	/// Converts shapes from the first reference system given to the second (Convert) and back
	/// (ConvertReverse). The map's projection manager gives the map's internal system first
	/// (EPSG:2180) and the external one second (the one coordinates are shown and exchanged in:
	/// WGS 84, or the one the coords settings name). The systems are built from their proj4
	/// parameters (longlat and tmerc) and the coordinates are transformed by ProjNET.
	/// </summary>
	public class ShapeSridConverter
	{
		/// <summary>
		/// WGS 84 coordinates to the map's EPSG:2180 (Convert) and back (ConvertReverse).
		/// </summary>
		public static readonly ShapeSridConverter DefaultConverter = new ShapeSridConverter(SridRepository.EPSG_4326, SridRepository.EPSG_2180);

		public ShapeSridConverter(Srid internalSrid, Srid externalSrid)
		{
			this.InternalSrid = internalSrid;
			this.ExternalSrid = externalSrid;
		}

		public Srid ExternalSrid { get; set; }

		public Srid InternalSrid { get; set; }

		/// <summary>
		/// From the internal system to the external one.
		/// </summary>
		public BaseShape Convert(BaseShape shape)
		{
			return Convert(shape, this.InternalSrid, this.ExternalSrid);
		}

		/// <summary>
		/// From the external system to the internal one.
		/// </summary>
		public BaseShape ConvertReverse(BaseShape shape)
		{
			return Convert(shape, this.ExternalSrid, this.InternalSrid);
		}

		/// <summary>
		/// A new shape of the same kind with the coordinates moved from one system to the other; the
		/// same coordinates when both are the same system or either one is empty.
		/// </summary>
		public BaseShape Convert(BaseShape shape, Srid sourceSrid, Srid targetSrid)
		{
			if (shape == null)
				return null;

			Geometry geometry = new WKBReader().Read(shape.GetWellKnownBinary());
			if (sourceSrid != null && targetSrid != null && sourceSrid != Srid.Empty && targetSrid != Srid.Empty && sourceSrid != targetSrid)
			{
				MathTransform transform = new CoordinateTransformationFactory()
					.CreateFromCoordinateSystems(CreateCoordinateSystem(sourceSrid), CreateCoordinateSystem(targetSrid)).MathTransform;
				geometry.Apply(new TransformFilter(transform));
				geometry.GeometryChanged();
			}

			BaseShape result = BaseShape.CreateShapeFromWellKnownData(new WKBWriter().Write(geometry));
			result.Id = shape.Id;
			result.Tag = shape.Tag;
			return result;
		}

		private static CoordinateSystem CreateCoordinateSystem(Srid srid)
		{
			Dictionary<string, string> parameters = (srid.ProjectionParameters ?? string.Empty)
				.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(item => item.TrimStart('+').Split(new[] { '=' }, 2))
				.GroupBy(item => item[0]).ToDictionary(item => item.Key, item => item.First().Length > 1 ? item.First()[1] : string.Empty);

			string proj;
			parameters.TryGetValue("proj", out proj);
			if (proj == "longlat")
				return GeographicCoordinateSystem.WGS84;
			if (proj != "tmerc")
				throw new NotSupportedException(string.Format("Projection of {0} is not supported: {1}", srid.Id, srid.ProjectionParameters));

			CoordinateSystemFactory factory = new CoordinateSystemFactory();
			Ellipsoid ellipsoid = GetValue(parameters, "ellps", "WGS84") == "GRS80" ? Ellipsoid.GRS80 : Ellipsoid.WGS84;
			HorizontalDatum datum = factory.CreateHorizontalDatum(srid.Id, DatumType.HD_Geocentric, ellipsoid, new Wgs84ConversionInfo());
			GeographicCoordinateSystem geographic = factory.CreateGeographicCoordinateSystem(srid.Id, AngularUnit.Degrees, datum, PrimeMeridian.Greenwich,
				new AxisInfo("Lon", AxisOrientationEnum.East), new AxisInfo("Lat", AxisOrientationEnum.North));
			IProjection projection = factory.CreateProjection("Transverse_Mercator", "Transverse_Mercator", new List<ProjectionParameter>
			{
				new ProjectionParameter("latitude_of_origin", ToDouble(GetValue(parameters, "lat_0", "0"))),
				new ProjectionParameter("central_meridian", ToDouble(GetValue(parameters, "lon_0", "0"))),
				new ProjectionParameter("scale_factor", ToDouble(GetValue(parameters, "k", "1"))),
				new ProjectionParameter("false_easting", ToDouble(GetValue(parameters, "x_0", "0"))),
				new ProjectionParameter("false_northing", ToDouble(GetValue(parameters, "y_0", "0"))),
			});
			return factory.CreateProjectedCoordinateSystem(srid.Id, geographic, projection, LinearUnit.Metre,
				new AxisInfo("East", AxisOrientationEnum.East), new AxisInfo("North", AxisOrientationEnum.North));
		}

		private static string GetValue(Dictionary<string, string> parameters, string key, string defaultValue)
		{
			string value;
			return parameters.TryGetValue(key, out value) ? value : defaultValue;
		}

		private static double ToDouble(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		private class TransformFilter : ICoordinateSequenceFilter
		{
			private readonly MathTransform transform;

			public TransformFilter(MathTransform transform)
			{
				this.transform = transform;
			}

			public bool Done { get { return false; } }

			public bool GeometryChanged { get { return true; } }

			public void Filter(CoordinateSequence seq, int i)
			{
				double[] point = this.transform.Transform(new[] { seq.GetX(i), seq.GetY(i) });
				seq.SetX(i, point[0]);
				seq.SetY(i, point[1]);
			}
		}
	}
}
