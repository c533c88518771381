/*
 * Wraps an EWID notification. The constructor fixes the class to CcEWID and installs an empty
 * XEwidData, and the constants number the Meldunek add, modify and remove notices 1 to 3. The
 * overrides pass the payload to and from XML text through XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XEwidFrame : XFrame
    {
        #region XCN EWID commands
          
        /// <summary>
        /// Notification on registering new Meldunek
        /// </summary>
        public const SByte XcnMeldunekAdd = 1;
        public const SByte XcnMeldunekModify = 2;
        public const SByte XcnMeldunekRemove = 3;

        #endregion

        #region Constructors

        public XEwidFrame()
        {
            SetCommandClassInternal(XCommandClass.CcEWID);
            FrameData = new XEwidFrame.XEwidData();
        }

        #endregion                 

        #region XFrame implementation

        /// <summary>
        /// Typed view over the base payload. The cast throws InvalidCastException if the base holds
        /// anything other than XEwidData, and passes null through.
        /// </summary>
        new public XEwidFrame.XEwidData FrameData
        {
            get
            {
                return (XEwidFrame.XEwidData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XEwidFrame.XEwidData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XEwidFrame.XEwidData>(this.FrameData);
        }

        #endregion   
        
    }
}
