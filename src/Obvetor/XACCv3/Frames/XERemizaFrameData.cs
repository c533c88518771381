/*
 * ERemiza payload: an OuId and a BsisName stored without checks, plus a CommandClass override that
 * always reports CcERemiza.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XERemizaFrame : XFrame
    {
        #region Subtypes

        public partial class XERemizaData : XEntityFrameData
        {
            /// <summary>
            /// OuId starts at 0 and BsisName at null until assigned.
            /// </summary>
            private long ouId;
            
            public long OuId
            {
                get { return ouId; }
                set { ouId = value; }
            }
            

            private String bsisName;

            public String BsisName
            {
                get { return bsisName; }
                set { bsisName = value; }
            }
            
            #region XFrameData overrides

            /// <summary>
            /// Fixed to CcERemiza, the class XERemizaFrame passes in its constructor.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcERemiza; }
            }

            #endregion
        }

        #endregion
    
    }
}
