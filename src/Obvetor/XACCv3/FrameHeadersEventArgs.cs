/*
 * Event data pairing an XFrame with its list of XExtHeader entries, the same pairing
 * XFrameSender.XExtFrame queues for sending; both values are stored as given, so the list is
 * shared with the caller rather than copied, and the parameterless constructor leaves both null.
 */
using System;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;
using System.Collections.Generic;

namespace Obvetor.XACCv3
{
    public class FrameHeadersEventArgs : EventArgs
    {
        #region fields
        private XFrame frame;
        private List<XExtHeader> headerList;
        #endregion

        #region constructor
        public FrameHeadersEventArgs()
        {
        }

        public FrameHeadersEventArgs(XFrame frame, List<XExtHeader> headerList)
        {
            this.frame = frame;
            this.headerList = headerList;
        }
        #endregion

        #region properties
        public XFrame Frame
        {
            get { return frame; }
            set { frame = value; }
        }

        public List<XExtHeader> HeaderList
        {
            get { return headerList; }
            set { headerList = value; }
        }
        #endregion
    }
}
