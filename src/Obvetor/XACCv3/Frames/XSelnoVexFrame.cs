/*
 * Wraps a CTI command. The constants number login, line info, call info, logout, dial, dial error,
 * transfer and ping request and response as 1 to 9. The constructor fixes the class to CcSelnoVex,
 * and the overrides convert the XSelnoVexData payload to and from XML text through
 * XMLSerializationUtility.
 */
using System;
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    ///  Klasa przekazujaca dane dla CommandClass CcSelnoVex
    /// </summary>
    public partial class XSelnoVexFrame : XFrame
    {
        #region XCN SELNOVEX commands

        /// <summary>
        /// Numbers 1 to 9 without gaps; 8 and 9 pair a ping request with its response.
        /// </summary>
        public const SByte XcnCTILogin = 1;
        public const SByte XcnCTILinesInfo = 2;
        public const SByte XcnCTICallInfo = 3;
        public const SByte XcnCTILogout = 4;
        public const SByte XcnCTIDial = 5;
        public const SByte XcnCTIDialError = 6;
        public const SByte XcnCTITransfer = 7;
        public const SByte XcnCTIPingRequest = 8;
        public const SByte XcnCTIPingResponse = 9;

        #endregion

        #region Constructors

        public XSelnoVexFrame()
        {
            // The command class is fixed to CcSelnoVex and the data starts with null lists.
            SetCommandClassInternal(XCommandClass.CcSelnoVex);
            FrameData = new XSelnoVexFrame.XSelnoVexData();
        }

        #endregion

        #region XFrame implementation

        new public XSelnoVexFrame.XSelnoVexData FrameData
        {
            get
            {
                return (XSelnoVexFrame.XSelnoVexData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        /// <summary>
        /// Swaps in a new payload built from the XML, so lists held by the previous payload are
        /// dropped, not merged.
        /// </summary>
        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XSelnoVexFrame.XSelnoVexData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XSelnoVexFrame.XSelnoVexData>(this.FrameData);
        }

        #endregion        
    }
}
