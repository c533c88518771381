using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XTerminalDeviceFrame : XFrame
    {
        #region XCN TerminalDevice commands

        /// <summary>
        /// Informuje o bledzie
        /// </summary>
        public const SByte XcnTerminalError = 1;

        /// <summary>
        /// chec odswieenia danych o GPS
        /// </summary>
        public const SByte XcnTerminalRefreshGPSRequest = 2;

        /// <summary>
        /// Dane o terminalu - GPS ,wewnetrzne informacje etc.
        /// </summary>
        public const SByte XcnTerminalData = 3;

        /// <summary>
        /// Test komunikacji - Ping
        /// </summary>
        public const SByte XcnTerminalPing = 4;

        /// <summary>
        /// Status terminala
        /// </summary>
        public const SByte XcnTerminalStatus = 5;

        /// <summary>
        /// Wiadomosc tekstowa
        /// </summary>
        public const SByte XcnTerminalText = 6;

        /// <summary>
        /// Nawigacja
        /// </summary>
        public const SByte XcnTerminalNavigate = 7;

        /// <summary>
        /// Incydent
        /// </summary>
        public const SByte XcnTerminalIncidentCard = 8;

        #endregion

        #region Constructors

        //XFrameData mojego typu 
        public XTerminalDeviceFrame()
        {
            // Sets the terminal class, then gives the data GpsTime MinValue and coordinates 0.
            SetCommandClassInternal(XCommandClass.CcTerminalDevice);
            FrameData = new XTerminalDeviceFrame.XTerminalDeviceData();
        }

        #endregion

        #region XFrame implementation

        /// <summary>
        /// Typed data accessor. The cast throws for other data types.
        /// </summary>
        new public XTerminalDeviceFrame.XTerminalDeviceData FrameData
        {
            get
            {
                return (XTerminalDeviceFrame.XTerminalDeviceData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        public override void DeserializeFrameData(String xml)
        {
            // Fields missing from the XML take the defaults of a new instance, for example GpsTime
            // MinValue.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XTerminalDeviceFrame.XTerminalDeviceData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XTerminalDeviceFrame.XTerminalDeviceData>(this.FrameData);
        }

        #endregion   
        
    }
}
