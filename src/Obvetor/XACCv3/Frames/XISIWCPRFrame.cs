/*
 * Wraps an ISIWCPR command. The constructor fixes the class to CcISIWCPR with an empty
 * XISIWCPRData, and the overrides write and read that payload as XML text through
 * XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XISIWCPRFrame : XFrame
    {
        #region XCN ISIWCPR commands

        /// <summary>
        /// SByte command numbers 0, 100 and 1; 100 stays within the SByte maximum of 127.
        /// </summary>
        public const SByte XcnNewBussinessCommand = 0;
        public const SByte XcnRefreshBussinessCommand = 100;
        public const SByte XcnClearQueues = 1;

        /// <summary>
        /// These are Byte, not SByte. They continue the numbering at 2 to 8, so none of them
        /// overlaps the SByte values above.
        /// </summary>
        public const Byte  XcnIsiwcprOK = 2;
        public const Byte  XcnIsiwcprError = 3;
        public const Byte  XcnPingOK = 4;
        public const Byte  XcnPingError = 5;
        public const Byte  XcnSiwcprOK = 6;
        public const Byte  XcnSiwcprError = 7;
        public const Byte  XcnSelfPingCpr = 8;
        #endregion
        
        #region Constructors

        public XISIWCPRFrame()
        {
            SetCommandClassInternal(XCommandClass.CcISIWCPR);
            FrameData = new XISIWCPRFrame.XISIWCPRData();
        }

        #endregion

        #region XFrame implementation

        new public XISIWCPRFrame.XISIWCPRData FrameData
        {
            get
            {
                return (XISIWCPRFrame.XISIWCPRData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XISIWCPRData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XISIWCPRData>(this.FrameData);
        }

        #endregion        
    }
}
