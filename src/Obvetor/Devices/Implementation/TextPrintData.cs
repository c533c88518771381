/*
 * Immutable text message: id, optional version, acquisition and text times, title, body, optional
 * priority and device-specific XML. Four constructors fill in defaults and chain to the
 * eight-argument one, which alone assigns the fields, and Clone passes the fields back through it.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class TextPrintData : ITextPrintData
    {
        private long id;
        private long? version;
        private DateTime aquireTime;
        private DateTime textTime;
        private string textTitle;
        private string textBody;
        private TextPriority? textPriority;
        /// <summary>
        /// Defaults to null rather than String.Empty as in GPSData, IOPortData and StatusData, and
        /// the shorter constructors also pass null.
        /// </summary>
        private string deviceSpecificDataAsXML = null;

        /// <summary>
        /// Id becomes -1, version null, and textTime is used for both times; e.g. a textTime of
        /// 10:00 gives AquireTime and TextTime both 10:00.
        /// </summary>
        public TextPrintData(DateTime textTime, string textTitle, string textBody, TextPriority? textPriority)
            : this(-1, null, textTime, textTime, textTitle, textBody, textPriority, null)
        {
        }

        /// <summary>
        /// Without an explicit acquisition time, textTime fills both AquireTime and TextTime; the
        /// next overload does the same.
        /// </summary>
        public TextPrintData(long id, long? version, DateTime textTime, string textTitle, string textBody, TextPriority? textPriority)
            : this(id, version, textTime, textTime, textTitle, textBody, textPriority, null)
        {
        }

        public TextPrintData(long id, long? version, DateTime textTime, string textTitle, string textBody, TextPriority? textPriority, string deviceSpecificDataAsXML)
            : this(id, version, textTime, textTime, textTitle, textBody, textPriority, deviceSpecificDataAsXML)
        {
        }

        /// <summary>
        /// Acquisition and text time are kept separate here; the device-specific XML is null.
        /// </summary>
        public TextPrintData(long id, long? version, DateTime aquireTime, DateTime textTime, string textTitle, string textBody, TextPriority? textPriority)
            : this(id, version, aquireTime, textTime, textTitle, textBody, textPriority, null)
        {
        }

        public TextPrintData(long id, long? version, DateTime aquireTime, DateTime textTime, string textTitle, string textBody, TextPriority? textPriority, string deviceSpecificDataAsXML)            
        {
            this.id = id;
            this.version = version;
            this.aquireTime = aquireTime;
            this.textTime = textTime;
            this.textTitle = textTitle;
            this.textBody = textBody;
            this.textPriority = textPriority;
            this.deviceSpecificDataAsXML = deviceSpecificDataAsXML;
        }
            
        public long Id
        {
            get { return id; }
        }

        public long? Version
        {
            get { return version; }
        }

        public DateTime AquireTime
        {
            get { return aquireTime; }
        }

        public DateTime TextTime
        {
            get { return textTime; }
        }

        public string TextTitle
        {
            get { return textTitle; }
        }

        public string TextBody
        {
            get { return textBody; }
        }

        public TextPriority? TextPriority
        {
            get { return textPriority; }
        }

        public string DeviceSpecificDataAsXML
        {
            get { return deviceSpecificDataAsXML; }
        }

        #region ICloneable Members

        public object Clone()
        {
            // All fields are strings, value types or nullable values, so the copy is independent
            // of the original.
            return new TextPrintData(id, version, aquireTime, textTime, textTitle, textBody,
                textPriority, deviceSpecificDataAsXML);
        }

        #endregion
    }
}
