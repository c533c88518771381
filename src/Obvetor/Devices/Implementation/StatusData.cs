/*
 * Immutable status reading: acquisition time, status time, an optional status value, a free status
 * text and device-specific XML. The shorter constructor supplies String.Empty for the XML, and
 * Clone passes the current fields back through the full constructor.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class StatusData : IStatusData
    {
        private DateTime aquireTime;
        private DateTime statusTime;
        /// <summary>
        /// Nullable, so a reading can carry only StatusText without a StatusValues member; the two
        /// are not checked against each other.
        /// </summary>
        private StatusValues? status;
        private string statusText;
        private string deviceSpecificDataAsXML = String.Empty;

        public StatusData(DateTime aquireTime, DateTime statusTime, StatusValues? status, string statusText)
            : this(aquireTime, statusTime, status, statusText, String.Empty)
        {
        }

        /// <summary>
        /// The XML may be passed as null here, which replaces the String.Empty set by the field
        /// initializer.
        /// </summary>
        public StatusData(DateTime aquireTime, DateTime statusTime, StatusValues? status, string statusText, string deviceSpecificDataAsXML)
        {
            this.aquireTime = aquireTime;
            this.statusTime = statusTime;
            this.status = status;
            this.statusText = statusText;
            this.deviceSpecificDataAsXML = deviceSpecificDataAsXML;
        }

        public DateTime AquireTime
        {
            get { return aquireTime; }
        }

        public DateTime StatusTime
        {
            get { return statusTime; }
        }

        public StatusValues? Status
        {
            get { return status; }
        }

        public string StatusText
        {
            get { return statusText; }
        }

        public string DeviceSpecificDataAsXML
        {
            get { return deviceSpecificDataAsXML; }
        }


        #region ICloneable Members

        public object Clone()
        {
            return new StatusData(aquireTime, statusTime, status, statusText, deviceSpecificDataAsXML);
        }

        #endregion
    }
}
