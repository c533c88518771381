/*
 * Carries a point together with the X and Y text it was built from, and maps both onto longitude
 * and latitude according to the coordinate order given at construction.
 */
using System;
using ThinkGeo.MapSuite.Core;

using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core
{
	public class CoordinatesEventArgs : EventArgs
	{
		private PointShape point;
		private string xText;
		private string yText;
		private CoordinatesOrder order;

		public CoordinatesEventArgs(PointShape point, string xText, string yText, CoordinatesOrder order)
		{
			this.point = point;
			this.xText = xText;
			this.yText = yText;
			this.order = order;
		}

		public double Longitude
		{
			// With LongitudeFirst, X is longitude; with any other order, Y is.
			get { return (order == CoordinatesOrder.LongitudeFirst) ? point.X : point.Y; }
		}

		/// <summary>
		/// Mirror of Longitude: for a point (19.5, 50.0), LongitudeFirst gives Latitude 50.0, and
		/// any other order gives 19.5.
		/// </summary>
		public double Latitude
		{
			get { return (order == CoordinatesOrder.LongitudeFirst) ? point.Y : point.X; }
		}

		public string LongitudeText
		{
			get { return (order == CoordinatesOrder.LongitudeFirst) ? xText : yText; }
		}

		public string LatitudeText
		{
			get { return (order == CoordinatesOrder.LongitudeFirst) ? yText : xText; }
		}
	}
}
