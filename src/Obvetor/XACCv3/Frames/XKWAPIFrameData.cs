namespace Obvetor.XACCv3.Frames
{
    public partial class XKWAPIFrame : XFrame
    {
        #region Subtypes

        /// <summary>
        /// Frame data for KWAPI messages.
        /// </summary>
        public partial class XKWAPIData : XEntityFrameData
        {
            #region XFrameData overrides

            /// <summary>
            /// KWAPI class tag that matches the frame.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcKWAPI; }
            }

            #endregion
        
            #region KWAPI Specific Members

            
           /// <summary>
           /// Total count of all KWAPIClients (regardless of State).
           /// </summary>
           public int NoAllKWAPIClients
            {
                get { return noAllKWAPIClients; }
                set { noAllKWAPIClients = value; }
            }
            /// <summary>
            /// This is 0 both by default and when the count is absent.
            /// </summary>
            private int noAllKWAPIClients = 0;
            
            /// <summary>
            /// Number of locally connected KWAPIClients that sent "Ping"
            /// message in last five minutes.
            /// </summary>
            public int NoKWAPIClientsSeenLast5Minutes
            {
                get { return noKWAPIClientsSeenLast5Minutes; }
                set { noKWAPIClientsSeenLast5Minutes = value; }
            }
            /// <summary>
            /// The five-minute window is worked out by the sender; this frame only carries the
            /// number.
            /// </summary>
            private int noKWAPIClientsSeenLast5Minutes = 0;

               /// <summary>
            /// Is KWAPIDatabase open?
            /// </summary>
            public bool DatabaseIsOpen
            {
                get { return databaseIsOpen; }
                set { databaseIsOpen = value; }
            }
            /// <summary>
            /// False when the element is absent, so a missing value reads as closed.
            /// </summary>
            private bool databaseIsOpen = false;

            #endregion				
        }

        #endregion
    
    }
}
