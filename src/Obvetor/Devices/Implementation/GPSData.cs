/*
 * Read-only GPS fix holding position, optional bearing, accuracy, speed and altitude, two
 * timestamps, validity, aerial status and a device-specific XML string. Every shorter constructor
 * chains into the eleven-argument one, which alone assigns the fields, so the field initializers
 * are always overwritten. There are no setters, so Clone passes the current fields back through
 * that constructor to make an equal, separate instance.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class GPSData : IGPSData
    {
        /// <summary>
        /// The seven-argument constructor passes null here, so Altitude is null unless the caller
        /// supplies it.
        /// </summary>
        private Int32? altitude = null;
        private DateTime aquireTime;
        private Int32? bearing;
        private string deviceSpecificDataAsXML = String.Empty;
        private DateTime gpsTime;
        private double latitude;
        private double longitude;
        private Int32? accuracy;
        private double? speed;
        private GpsAerialStatus aerialStatus = GpsAerialStatus.Unknown;
        private GpsValidity validity = GpsValidity.Unknown;
        
        /// <summary>
        /// Sets validity to Fix3D, aerial status to Unknown, altitude to null and the
        /// device-specific XML to an empty string.
        /// </summary>
        public GPSData(DateTime aquireTime, DateTime gpsTime, Int32? bearing, double latitude, double longitude, 
            Int32? accuracy, double? speed)
            : this(aquireTime, gpsTime, bearing, latitude, longitude, accuracy, speed, null, GpsValidity.Fix3D, GpsAerialStatus.Unknown, String.Empty)
        {
        }

        /// <summary>
        /// Same defaults as the overload above, except that altitude comes from the caller.
        /// </summary>
        public GPSData(DateTime aquireTime, DateTime gpsTime, Int32? bearing, double latitude, double longitude, 
            Int32? accuracy, double? speed, Int32? altitude)
            : this(aquireTime, gpsTime, bearing, latitude, longitude, accuracy, speed, altitude, GpsValidity.Fix3D, GpsAerialStatus.Unknown, String.Empty)
        {
        }


        /// <summary>
        /// Unlike the two shorter overloads, this one sets aerial status to OK rather than Unknown,
        /// so the choice of overload changes AerialStatus.
        /// </summary>
        public GPSData(DateTime aquireTime, DateTime gpsTime, Int32? bearing, double latitude, double longitude, 
            Int32? accuracy, double? speed, Int32? altitude, GpsValidity validity)
            : this(aquireTime, gpsTime, bearing, latitude, longitude, accuracy, speed, altitude, validity, GpsAerialStatus.OK, String.Empty)
        {
        }

        /// <summary>
        /// No argument is validated: latitude and longitude are stored as given, without the
        /// rounding the Navigate classes apply, and the XML string may be null.
        /// </summary>
        public GPSData(DateTime aquireTime, DateTime gpsTime, Int32? bearing, double latitude, double longitude, 
            Int32? accuracy, double? speed, Int32? altitude, GpsValidity validity, GpsAerialStatus aerialStatus, string deviceSpecificDataAsXML)
        {
            this.aquireTime = aquireTime;
            this.gpsTime = gpsTime;
            this.bearing = bearing;
            this.latitude = latitude;
            this.longitude = longitude;
            this.accuracy = accuracy;
            this.speed = speed;
            this.altitude = altitude;
            this.validity = validity;
            this.aerialStatus = aerialStatus;
            this.deviceSpecificDataAsXML = deviceSpecificDataAsXML;
        }

        public GpsAerialStatus AerialStatus
        {
            get { return aerialStatus; }
        }

        public Int32? Altitude
        {
            get { return altitude; }
        }

        public DateTime AquireTime
        {
            get { return aquireTime; }
        }

        public Int32? Bearing
        {
            get { return bearing; }
        }

        public string DeviceSpecificDataAsXML
        {
            get { return deviceSpecificDataAsXML; }
        }

        public DateTime GpsTime
        {
            get { return gpsTime; }
        }

        public double Latitude
        {
            get { return latitude; }
        }

        public double Longitude
        {
            get { return longitude; }
        }

        public Int32? Accuracy
        {
            get { return accuracy; }
        }

        public double? Speed
        {
            get { return speed; }
        }

        public GpsValidity Validity
        {
            get { return validity; }
        }

        #region ICloneable Members

        /// <summary>
        /// The fields are value types, nullable values or a string, so the copy shares nothing
        /// mutable with the original.
        /// </summary>
        public object Clone()
        {
            return new GPSData(aquireTime, gpsTime, bearing,
                latitude, longitude, accuracy, speed, altitude, validity, aerialStatus, deviceSpecificDataAsXML);
        }

        #endregion
    }
}
