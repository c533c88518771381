/*
 * Wraps a map-control command. The constructor fixes the class to CcMap and installs an empty
 * XMapData, and the constants number the map commands. The overrides pass that payload to and from
 * XML text through XMLSerializationUtility. Deserializing swaps in a new payload object rather
 * than updating the current one.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XMapFrame : XFrame
    {
        #region XCN MAP commands
          
        /// <summary>
        /// Command numbers run 1 to 24 without gaps; pairs such as 1 and 2, or 3 and 4, are an ask
        /// followed by its reply.
        /// </summary>
        public const SByte XcnPingAsk = 1;
        public const SByte XcnPingReply = 2;
        public const SByte XcnAvailableLayersAsk = 3;
        public const SByte XcnAvailableLayersReply = 4;
        public const SByte XcnClearLayer = 5;
        public const SByte XcnGeocode = 6;
        public const SByte XcnShowPoint = 7;
        public const SByte XcnShowOu = 8;
        public const SByte XcnShowBsis = 9;
        public const SByte XcnShowEWID = 10;
        public const SByte XcnShowIncident = 11;
        public const SByte XcnShowCprIncident = 12;
        public const SByte XcnShowSwdFeatures = 13;
        public const SByte XcnShowIncidentWithCoordinates = 14;
        public const SByte XcnShowRoute = 15;
        public const SByte XcnShowServiceArea = 16;
        public const SByte XcnGeocodeSpa = 17;
        public const SByte XcnShowMlpShape = 18;
        public const SByte XcnShowWktShape = 19;
        public const SByte XcnShowWkbShape = 20;
        public const SByte XcnShowGeoJsonShape = 21;
        public const SByte XcnFindMilestone = 22;
        public const SByte XcnShowPointList = 23; 
        public const SByte XcnShowPointListLine = 24;
        #endregion

        #region Constructors

        public XMapFrame()
        {
            SetCommandClassInternal(XCommandClass.CcMap);
            FrameData = new XMapFrame.XMapData();
        }        
        #endregion

        #region XFrame implementation

        /// <summary>
        /// The getter casts the base payload, so anything other than XMapData there throws
        /// InvalidCastException; null passes through.
        /// </summary>
        new public XMapFrame.XMapData FrameData
        {
            get
            {
                return (XMapFrame.XMapData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        /// <summary>
        /// Replaces the payload object, so references to the previous XMapData stop tracking this
        /// frame.
        /// </summary>
        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XMapFrame.XMapData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XMapFrame.XMapData>(this.FrameData);
        }

        #endregion   
        
    }
}
