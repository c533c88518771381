using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obvetor.DBAccess.Facade;
using Obvetor.Geo.Common.Projection;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.MapaSTv3.Core.Projection;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features
{
	/// <summary>
	/// Represents SWD feature.
	/// </summary>
	public abstract class SwdFeature : ISwdFeature
	{
		/// <summary>
		/// Creates new instance of the <see cref="SwdFeature"/> class.
		/// </summary>
		public SwdFeature()
		{
			// Latitude and longitude both feed the projection, so setting either one recomputes
			// XCoord and YCoord from the current pair.
			this.longitude.ValueChanged += new EventHandler(this.Coordinate_ValueChanged);
			this.latitude.ValueChanged += new EventHandler(this.Coordinate_ValueChanged);
		}

		/// <summary>
		/// Gets feature Id.
		/// </summary>
		public Int64FeatureColumn Id
		{
			// The id value also becomes the ThinkGeo feature id in ToFeature.
			get { return this.id; }
		}

		/// <summary>
		/// Gets feature longitude (WSP. X).
		/// </summary>
		public GeoFeatureColumn Longitude
		{
			get { return this.longitude; }
		}

		/// <summary>
		/// Gets feature latitude (WSP. Y).
		/// </summary>
		public GeoFeatureColumn Latitude
		{
			get { return this.latitude; }
		}

		/// <summary>
		/// Gets feature XCoord.
		/// </summary>
		public DoubleFeatureColumn XCoord
		{
			get { return this.xCoord; }
		}

		/// <summary>
		/// Gets feature YCoord.
		/// </summary>
		public DoubleFeatureColumn YCoord
		{
			get { return this.yCoord; }
		}

		/// <summary>
		/// Loads data from <see cref="IDataReader"/> into this SWD feature columns.
		/// </summary>
		/// <param name="dbAccess">Database access component.</param>
		/// <param name="dbReader">DB data reader object containing feature data.</param>
		public virtual void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
		{
			// Columns with a null or empty DbFieldName, such as XCoord and YCoord, are skipped, so
			// they are filled only by the coordinate projection and never read from the reader.
			foreach (ISwdFeatureColumn swdColumn in this.GetColumnsCore())
				if (!String.IsNullOrEmpty(swdColumn.DbFieldName))
					swdColumn.LoadData(dbAccess, dbReader);
		}

		/// <summary>
		/// Gets all visible columns.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<ISwdFeatureColumn> GetColumns()
		{
			// Internal columns are dropped here, so XCoord and YCoord never reach the feature
			// attributes or the feature column list.
			return this.GetColumnsCore().Where(item => !item.IsInternal);
		}

		/// <summary>
		/// Gets all columns.
		/// </summary>
		/// <returns></returns>
		protected virtual List<ISwdFeatureColumn> GetColumnsCore()
		{
			// The ordered list is built once per instance; columns added to FillColumns after the
			// first call are not seen.
			if (this.swdColumns == null)
			{
				List<ISwdFeatureColumn> columnList = new List<ISwdFeatureColumn>();
				this.FillColumns(columnList);
				// Sorting by VisibleIndex puts the internal columns with index -1 first, ahead of
				// id (1), longitude (2) and latitude (3).
				this.swdColumns = columnList.OrderBy(item => item.VisibleIndex).ToList();
			}

			return this.swdColumns;
		}

		/// <summary>
		/// Fills column list with provided columns.
		/// </summary>
		/// <param name="swdColumns"></param>
		protected virtual void FillColumns(List<ISwdFeatureColumn> swdColumns)
		{
			// Subclasses that override this should call the base method so the id and coordinate
			// columns stay in the list.
			swdColumns.AddRange(
				new ISwdFeatureColumn[]
				{
					this.id,
					this.longitude,
					this.latitude,
					this.xCoord,
					this.yCoord,
				});
		}

		/// <summary>
		/// Returns columns compliant with ThinkGeo.MapSuite.Core.FeatureSourceColumn constructor.
		/// </summary>
		/// <returns></returns>
		public virtual IEnumerable<FeatureSourceColumn> GetFeatureColumns()
		{
			// Only columns shown in the feature and having a name are exposed; this filter must
			// match the one in GetFeatureColumnsValues so the schema and values line up.
			return this.GetColumns().Where(swdColumn => swdColumn.VisibleInFeature && !String.IsNullOrEmpty(swdColumn.ColumnName))
				.Select(swdColumn => swdColumn.ToFeatureColumn());
		}

		public virtual Dictionary<string, string> GetFeatureColumnsValues()
		{
			// ToDictionary throws if two visible columns share a ColumnName.
			return this.GetColumns().Where(swdColumn => swdColumn.VisibleInFeature && !String.IsNullOrEmpty(swdColumn.ColumnName))
				.Select(swdColumn => swdColumn.ToFeatureColumnValue()).ToDictionary(item => item.Key, item => item.Value);
		}

		/// <summary>
		/// Converts this SWD feature into ThinkGeo feature object.
		/// </summary>
		/// <returns></returns>
		public virtual Feature ToFeature()
		{
			// The point uses the projected XCoord and YCoord, not the raw longitude and latitude.
			PointShape point = new PointShape(this.xCoord.Value, this.yCoord.Value);
			Dictionary<string, string> attributes = this.GetFeatureColumnsValues();
			return new Feature(point.GetWellKnownBinary(), id.Value.ToString(), attributes);
		}

		private void Coordinate_ValueChanged(object sender, EventArgs e)
		{
			// Longitude goes in as X and latitude as Y; the pair is reprojected from EPSG:4326 to
			// EPSG:2180. After only one coordinate is set, the other still holds its old value.
			PointShape point = shapeSridConverter.Convert(new PointShape(longitude.Value, latitude.Value)) as PointShape;
			// If the converter returns something other than a point, XCoord and YCoord keep their
			// previous values.
			if (point != null)
			{
				xCoord.Value = point.X;
				yCoord.Value = point.Y;
			}
		}

		#region Columns initialization

		private List<ISwdFeatureColumn> swdColumns;
		private Int64FeatureColumn id = new Int64FeatureColumn(1, "ID", "id");
		private GeoFeatureColumn longitude = new GeoFeatureColumn(2, "WSP. X", "longitude");
		private GeoFeatureColumn latitude = new GeoFeatureColumn(3, "WSP. Y", "latitude");
		/// <summary>
		/// XCoord and YCoord have no display name and no DB field, so they are never loaded from
		/// the database and never shown.
		/// </summary>
		private DoubleFeatureColumn xCoord = new DoubleFeatureColumn(-1, null, null) { IsInternal = true };
		private DoubleFeatureColumn yCoord = new DoubleFeatureColumn(-1, null, null) { IsInternal = true };

		#endregion

		/// <summary>
		/// One converter instance is shared by all features.
		/// </summary>
		private static ShapeSridConverter shapeSridConverter = new ShapeSridConverter(SridRepository.EPSG_4326, SridRepository.EPSG_2180);
	}
}
