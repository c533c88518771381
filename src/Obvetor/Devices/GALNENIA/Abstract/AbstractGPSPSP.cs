/*
 * Keeps a device's GPS position in step with a linked person, vehicle or organisation unit, and
 * can also play a scripted demo track. Setting a supported LinkedEntity, or refreshing with no
 * data, reads the newest stored position for that entity's id through the shared DbAccess and
 * turns it into GPS data. RefreshGpsData then raises the GPS-data-updated event. RunDemo starts a
 * separate thread whose DemoThread feeds 100 made-up positions back through RefreshGpsData until
 * no listener is left.
 */
using System;
using System.Data;
using System.Threading;

using Obvetor.Geo.Common.Threading;

using Obvetor.DBAccess.Implementation;
using Obvetor.DBAccess.Facade;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.DictionaryFrameworks;

namespace Obvetor.Devices.GALNENIA.Abstract
{
	using EventArgs = System.EventArgs;
	/// <summary>
	/// A GALNENIA specific implementation of the abstract GPS capability.
	/// </summary>
	public abstract class AbstractGPSPSP : AbstractGPS
	{
		#region Fields

		/// <summary>
		/// Must be set through DbAccess before any database lookup runs, since GetCurrentGPSData
		/// dereferences it directly.
		/// </summary>
		private IGenericDBAccess dbAccess;

		#endregion

		#region Properties

		public override LinkedEntity LinkedEntity
		{
			get
			{
				return base.LinkedEntity;
			}
			set
			{
				// A null entity clears the position. The supported kinds reload it only when the
				// id changes. Any other kind leaves the current position untouched and is still
				// stored below.
				if ( value == null )
					GpsData = null;
				else if ( value.Kind == LinkedEntityKind.SisPerson || value.Kind == LinkedEntityKind.OrganizationUnitAll || value.Kind == LinkedEntityKind.SisVehicle )
				{
					if ( base.LinkedEntity == null || base.LinkedEntity.Id != value.Id )
						base.GpsData = GetCurrentGPSData( value.Id );
				}
				base.LinkedEntity = value;
			}
		}

		protected IGenericDBAccess DbAccess
		{
			get { return dbAccess; }
			set { dbAccess = value; }
		}

		#endregion

		#region Public methods

		public override void RefreshGpsData( IGPSData gpsData )
		{
			// A null argument means "reload": with a linked entity the newest stored position is
			// read again by id; with none the position is cleared.
			if ( gpsData == null )
			{
				if ( LinkedEntity != null )
					GpsData = GetCurrentGPSData( LinkedEntity.Id );
				else
					GpsData = null;
			}
			else
				GpsData = gpsData;
			// Raised on every path, including when the position ends up null.
			RaiseGPSDataUpdated();
		}

		public override void RunDemo( double startLongitude, double startLatitude, int interval )
		{
			// Each call starts another thread with its own DemoThread. The constructor takes
			// latitude before longitude, the reverse of this method's parameters.
			Thread demoThread = new Thread( new DemoThread( this, interval, startLatitude, startLongitude ).StartDemo );
			demoThread.Start();
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Returns the newest non-deleted row for the id, by gps_time, as GPS data, or null when no
		/// row exists or GeoPosition.Read rejects it.
		/// </summary>
		protected virtual IGPSData GetCurrentGPSData( long bsisId )
		{
			using ( IDbConnection connection = dbAccess.GetConnection() )
			{
				IDbCommand command = null;
				IDataReader reader = null;
				try
				{
					string sql = string.Empty;
					// Oracle assigns rownum before ORDER BY, so the sort runs in a subquery and
					// rownum = 1 takes its first row. Other providers use FIRST 1 on the sorted
					// query.
					if ( dbAccess.ProviderKind == ObvetorDBProviderKind.Oracle )
					{
						sql = @"SELECT * FROM ( SELECT * FROM swd_dev_geopos_local
                        WHERE object_id = @bsis_id AND f_deleted = 'N'
                        ORDER BY gps_time DESC ) WHERE rownum = 1";
					}
					else
					{
						sql = @"SELECT FIRST 1 * FROM swd_dev_geopos_local
                        WHERE object_id = @bsis_id AND f_deleted = 'N'
                        ORDER BY gps_time DESC";
					}
					command = dbAccess.GetCommand( connection, sql );
					dbAccess.AddParameter( "bsis_id", bsisId, DbType.Int64, command );
					reader = dbAccess.GetReader( command );
					GPSData result = null;
					if ( reader.Read() )
					{
						GeoPosition geoPos = new GeoPosition();
						if ( geoPos.Read( reader ) )
						{
							// The update time is the current business time, while the timestamp is
							// when the GPS fix was taken.
							DateTime updateTime = DictionaryFramework.GetBusinessTime();
							DateTime timeStamp = geoPos.GpsTime;
							int? course = geoPos.Course;
							double latitude = geoPos.Latitude;
							double longitude = geoPos.Longitude;
							int? locAccuracy = geoPos.LocAccuracy;
							double? speed = null;
							if ( geoPos.Speed != null )
								speed = geoPos.Speed;
							// Validity and aerial status are stored as Fix3D and OK whatever the
							// row holds.
							result = new GPSData( updateTime, timeStamp, course, latitude, longitude, locAccuracy, speed,
								geoPos.Altitude, GpsValidity.Fix3D, GpsAerialStatus.OK, string.Empty );
						}
					}
					return result;
				}
				finally
				{
					// Disposes the reader before its command. The using block closes the
					// connection afterwards.
					if ( reader != null )
						reader.Dispose();
					if ( command != null )
						command.Dispose();
				}
			}
		}

		#endregion

		#region Auxiliary methods

		/// <summary>
		/// Matches the DemoThread delegate signature. A non-IGPSData argument becomes null, which
		/// triggers a database reload rather than a direct update.
		/// </summary>
		private void RefreshGpsData( object gpsData, EventArgs args )
		{
			RefreshGpsData( gpsData as IGPSData );
		}

		private class DemoThread
		{
			#region Auxiliary delegates

			private delegate void RefreshGpsDataEventHandler( object gpsData, EventArgs args );

			#endregion

			#region Fields

			private double startLongitude;
			private double startLatitude;
			private int interval;
			private AbstractGPSPSP gpsCapability;

			private RefreshGpsDataEventHandler refreshGpsDataMethod;

			#endregion

			#region Constructor and destructor

			public DemoThread( AbstractGPSPSP gpsCapability, int interval, double startLatitude, double startLongitude )
			{
				this.gpsCapability = gpsCapability;
				this.interval = interval;
				this.startLatitude = startLatitude;
				this.startLongitude = startLongitude;
				// Wraps this capability's private adapter with ContextDelegate.Create, and
				// StartDemo calls every demo position through it.
				this.refreshGpsDataMethod = (RefreshGpsDataEventHandler)ContextDelegate.Create( new RefreshGpsDataEventHandler( gpsCapability.RefreshGpsData ) );
			}

			#endregion

			#region Public methods

			public void StartDemo()
			{
				// Runs nothing if either start coordinate is exactly zero.
				if ( startLongitude != 0 && startLatitude != 0 )
				{
					GPSData gpsData;
					// Walks four legs of 25 steps, each moving 0.0002 degrees per axis: north,
					// east, north-east, then south-east. After all 100 steps latitude is up 0.005
					// and longitude up 0.015. Course runs from 90 to 189 and altitude from 600 to
					// 699.
					for ( int i = 0; i < 100; i++ )
					{
						// Stops early once nothing is subscribed to the GPS-data-updated event.
						if ( !gpsCapability.IsGPSDataUpdatedEventHandlerPresent() )
							return;
						gpsData = null;
						if ( i < 25 )
						{
							startLatitude += 0.0002d;
							// Timestamps are five seconds before the update time. Speed is i + 1,
							// so it reaches 75 by the end of the third leg.
							gpsData = new GPSData( DateTime.Now, DateTime.Now.AddSeconds( -5 ), (Int16)( i + 90 ), startLatitude, startLongitude, 10, i + 1, i + 600, GpsValidity.Fix3D,
								GpsAerialStatus.OK, string.Empty );
						}
						else if ( i < 50 )
						{
							startLongitude += 0.0002d;
							gpsData = new GPSData( DateTime.Now, DateTime.Now.AddSeconds( -5 ), (Int16)( i + 90 ), startLatitude, startLongitude, 10, i + 1, i + 600, GpsValidity.Fix3D,
								GpsAerialStatus.OK, string.Empty );
						}
						else if ( i < 75 )
						{
							startLatitude += 0.0002d;
							startLongitude += 0.0002d;
							gpsData = new GPSData( DateTime.Now, DateTime.Now.AddSeconds( -5 ), (Int16)( i + 90 ), startLatitude, startLongitude, 10, i + 1, i + 600, GpsValidity.Fix3D,
								GpsAerialStatus.OK, string.Empty );
						}
						else
						{
							startLatitude -= 0.0002d;
							startLongitude += 0.0002d;
							// On the last leg speed is i itself, dropping to 0 at step 99 so the
							// track ends stopped.
							gpsData = new GPSData( DateTime.Now, DateTime.Now.AddSeconds( -5 ), (Int16)( i + 90 ), startLatitude, startLongitude, 10, ( i == 99 ? 0 : i ), i + 600,
								GpsValidity.Fix3D, GpsAerialStatus.OK, string.Empty );
						}
						if ( refreshGpsDataMethod != null )
						{
							refreshGpsDataMethod( gpsData, EventArgs.Empty );
							// The pause in milliseconds follows each pushed position, and only
							// when a delegate exists.
							Thread.Sleep( interval );
						}
					}
				}
			}

			#endregion
		}

		#endregion
	}
}
