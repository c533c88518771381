/*
 * Payload for EWID frames; this part declares no fields of its own and only pins CommandClass to
 * CcEWID.
 */
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    public partial class XEwidFrame : XFrame
    {
        #region Subtypes

        public partial class XEwidData : XEntityFrameData
        {
            #region XFrameData overrides

            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcEWID; }
            }

            #endregion
    
        }

        #endregion
    }
}
