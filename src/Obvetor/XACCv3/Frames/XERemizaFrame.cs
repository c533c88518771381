/*
 * Wraps an ERemiza command. The constructor fixes the class to CcERemiza with an empty
 * XERemizaData payload. The overrides serialize that payload to XML text through
 * XMLSerializationUtility and read it back as a fresh object.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XERemizaFrame : XFrame
    {
        #region XCN ERemiza commands

        /// <summary>
        /// Command numbers 1 to 3, without gaps.
        /// </summary>
        public const SByte XcnERemizaPing = 1;
        public const SByte XcnERemizaAlarm = 2;
        public const SByte XcnERemizaActiveOuSync = 3;

        #endregion

        #region Constructors

        public XERemizaFrame()
        {
            SetCommandClassInternal(XCommandClass.CcERemiza);
            FrameData = new XERemizaFrame.XERemizaData();
        }        

        #endregion

        #region XFrame implementation

        new public XERemizaFrame.XERemizaData FrameData
        {
            get
            {
                return (XERemizaFrame.XERemizaData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        public override void DeserializeFrameData(String xml)
        {
           // XERemizaData here names the same nested type that SerializeFrameData writes, so both
           // directions use one type.
           this.FrameData = XMLSerializationUtility.DeserializeObject<XERemizaData>(xml);
        }

        public override String SerializeFrameData()
        {            
            
            return XMLSerializationUtility.SerializeObject<XERemizaFrame.XERemizaData>(this.FrameData);
        }

        #endregion
    
    }
}
