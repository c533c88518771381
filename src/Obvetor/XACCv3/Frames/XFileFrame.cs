/*
 * Wraps a file-token exchange: command 1 asks for a download token and command 2 answers with one.
 * The constructor fixes the class to CcFile and installs an empty XFileData. The overrides move
 * that payload to and from XML text through XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Kontener dla komendy 
    /// </summary>
    public partial class XFileFrame : XFrame
    {
        #region XCN Client commands

        /// <summary>
        /// Request a download token.
        /// </summary>
        public const SByte XcnFileTokenRequest = 1;

        /// <summary>
        /// Download token response.
        /// </summary>
        public const SByte XcnFileTokenResponse = 2;

        #endregion
              
        #region Constructors

        /// <summary>
        /// The payload starts non-null, so callers can fill its fields without creating one first.
        /// </summary>
        public XFileFrame()
        {
            SetCommandClassInternal(XCommandClass.CcFile);
            FrameData = new XFileFrame.XFileData();
        }

        #endregion

        #region XFrame implementation

        new public XFileFrame.XFileData FrameData
        {
            get
            {
                return (XFileFrame.XFileData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        /// <summary>
        /// Replaces the payload object rather than updating the current one.
        /// </summary>
        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XFileFrame.XFileData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XFileFrame.XFileData>(this.FrameData);
        }

        #endregion   
             
    }
}
