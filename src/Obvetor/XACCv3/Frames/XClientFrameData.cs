/*
 * Client payload carrying one RecordID, 0 by default. Its CommandClass always returns
 * CcClientFrame, so the data names its own class apart from the frame.
 */
namespace Obvetor.XACCv3.Frames
{
    public partial class XClientFrame : XFrame
    {
        /// <summary>
        ///  Kontener dla komend klienta
        /// </summary>
        public partial class XClientData : XFrameData
        {
            #region XFrameData overrides

            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcClientFrame; }
            }

            #endregion            

            /// <summary>
            /// Record ID
            /// </summary>
            public long RecordID
            {
                get { return recordID; }
                set { recordID = value; }
            }
            /// <summary>
            /// Plain backing field with no range check.
            /// </summary>
            private long recordID;
        }
    }
}
