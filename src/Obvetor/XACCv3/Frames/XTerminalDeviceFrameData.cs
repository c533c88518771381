using System;
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    public partial class XTerminalDeviceFrame : XFrame
    {
        #region Subtypes

        /// <summary>
        ///  Klasa przkazujaca dane dla CommandClass CcTerminalDevice
        /// </summary>
        public partial class XTerminalDeviceData : XFrameData
        {
            #region XFrameData overrides

            /// <summary>
            /// Terminal class tag that matches the frame constructor.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcTerminalDevice; }
            }

            #endregion            

            /// <summary>
            /// Terminal Id
            /// </summary>
            public String TermId
            {
                get { return termId; }
                set { termId = value; }
            }
            private String termId = null;

            /// <summary>
            /// Entity type and element specific to terminals corporate superctructure etc etc...
            /// In general keeps type or communication group TermId.
            /// </summary>
            public long EntityId
            {
                get { return entityId; }
                set { entityId = value; }
            }
            private long entityId = 0;

            /// <summary>
            /// Additional entity identifier (for example incident).
            /// </summary>
            public long? EntityExtraId
            {
                get { return entityExtraId; }
                set { entityExtraId = value; }
            }
            /// <summary>
            /// Nullable, so it is omitted or written as nil when no extra entity exists.
            /// </summary>
            private Nullable<long> entityExtraId = null;

            /// <summary>
            /// Param oreslaet in app.config for XTerminalDeviceXACCApplication representing used devices
            /// </summary>
            public TerminalKind TermKind
            {
                get { return termKind; }
                set { termKind = value; }
            }
            /// <summary>
            /// Zero is ELTE, so an absent element reads as ELTE.
            /// </summary>
            private TerminalKind termKind = 0;

            /// <summary>
            /// enum type in TermKind member
            /// </summary>
            public enum TerminalKind
            {
                ELTE = 0,

                DTG = 1,

                DTS = 2,

                MedTab = 3,
            }

            /// <summary>
            ///  0 - aerial summoned, 1 - aerial canceled.
            /// </summary>
            public short AerialStatus
            {
                get { return aerialStatus; }
                set { aerialStatus = value; }
            }
            private short aerialStatus = 0;


            /// <summary>
            /// Free text to be displayed on a screen.
            /// </summary>
            public String ScreenText
            {
                get { return screenText; }
                set { screenText = value; }
            }
            private String screenText = null;
            

            /// <summary>
            ///  Data specyficzne dla danego typu terminala
            /// </summary>
            public String DeviceSpecificDataAsXML
            {
                get { return deviceSpecificDataAsXML; }
                set { deviceSpecificDataAsXML = value; }
            }
            /// <summary>
            /// Nested XML is sent as an escaped string, not as child elements.
            /// </summary>
            private String deviceSpecificDataAsXML = null;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public DateTime GpsTime
            {
                get { return gpsTime; }
                set { gpsTime = value; }
            }
            /// <summary>
            /// MinValue marks that no GPS time has been set.
            /// </summary>
            private DateTime gpsTime = DateTime.MinValue;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public double Latitude
            {
                get { return latitude; }
                set { latitude = value; }
            }
            /// <summary>
            /// A latitude and longitude of 0.0 are defaults, so they cannot be told apart from a
            /// real fix at that point.
            /// </summary>
            private double latitude = 0.0;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public double Longitude
            {
                get { return longitude; }
                set { longitude = value; }
            }
            private double longitude = 0.0;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public Nullable<int> Altitude
            {
                get { return altitude; }
                set { altitude = value; }
            }
            /// <summary>
            /// Null means the value is unknown, unlike Latitude and Longitude.
            /// </summary>
            private Nullable<int> altitude = null;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public Nullable<short> Bearing
            {
                get { return bearing; }
                set { bearing = value; }
            }
            private Nullable<short> bearing = null;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public Nullable<short> Accuracy
            {
                get { return accuracy; }
                set { accuracy = value; }
            }
            private Nullable<short> accuracy = null;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public Nullable<double> Speed
            {
                get { return speed; }
                set { speed = value; }
            }
            private Nullable<double> speed = null;

            /// <summary>
            /// Position from GPS.
            /// </summary>
            public short Validity
            {
                get { return validity; }
                set { validity = value; }
            }
            /// <summary>
            /// This is 0 when the element is absent.
            /// </summary>
            private short validity = 0;

            /// <summary>
            /// Request number
            /// </summary>
            public long RequestNumber
            {
                get { return requestNumber; }
                set { requestNumber = value; }
            }
            private long requestNumber = 0;

            /// <summary>
            /// SendNearestEntityLocation mode:
            /// 0 - once
            /// >0 - seconds
            /// null - stop
            /// </summary>
            public short RefreshMode
            {
                get { return refreshMode; }
                set { refreshMode = value; }
            }
            /// <summary>
            /// The property is a non-nullable short, so the "null - stop" case in the documentation
            /// cannot be held here, and 0 reads as once.
            /// </summary>
            private short refreshMode = 0;
           
        }

        #endregion
    
    }
}
