/*
 * Wraps a client command. The constructor fixes the class to CcClientFrame and installs an empty
 * XClientData, and the overrides turn that payload into XML text and back through
 * XMLSerializationUtility. Only one command number is defined here.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Kontener dla komendy klienta
    /// </summary>
    public partial class XClientFrame : XFrame
    {
        #region XCN Client commands

        /// <summary>
        /// Restore all commissions from disk
        /// </summary>
        public const SByte XcnClientCacheRefresh = 1;

        #endregion
              
        #region Constructors

        /// <summary>
        /// FrameData is non-null once construction ends, and RecordID reads 0 until it is set.
        /// </summary>
        public XClientFrame()
        {
            SetCommandClassInternal(XCommandClass.CcClientFrame);
            FrameData = new XClientFrame.XClientData();
        }

        #endregion

        #region XFrame implementation

        new public XClientFrame.XClientData FrameData
        {
            get
            {
                return (XClientFrame.XClientData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        /// <summary>
        /// Builds a new XClientData from the XML and swaps it in, so any reference to the previous
        /// payload no longer tracks this frame.
        /// </summary>
        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XClientFrame.XClientData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XClientFrame.XClientData>(this.FrameData);
        }

        #endregion   
             
    }
}
