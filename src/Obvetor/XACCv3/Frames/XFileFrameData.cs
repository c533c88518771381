namespace Obvetor.XACCv3.Frames
{
    public partial class XFileFrame : XFrame
    {
        /// <summary>
        ///  Kontener dla volumin download buttons client
        /// </summary>
        public partial class XFileData : XFrameData
        {
            #region XFrameData overrides

            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcFile; }
            }

            #endregion            

            /// <summary>
            /// Download token
            /// </summary>
            public string TokenData
            {
                get { return tokenData; }
                set { tokenData = value; }
            }
            /// <summary>
            /// A null token leaves no element, so a request can carry just RequestId.
            /// </summary>
            private string tokenData = null;
            
            /// <summary>
            /// Request id. Must be sent to server in request (FileTokenRequest).
            /// </summary>
            public long RequestId
            {
                get { return requestId; }
                set { requestId = value; }
            }
            /// <summary>
            /// The sender sets this so a response can be matched to its request. A value of 0 means
            /// not set.
            /// </summary>
            private long requestId = 0;

        }
    }
}
