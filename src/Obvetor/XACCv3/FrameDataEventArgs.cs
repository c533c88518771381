/*
 * Event data holding one XFrame.XFrameData payload, passed to new-frame handlers such as
 * XSubscriptionManager.OnNewFrameReceived; the parameterless constructor leaves it null and the
 * property can replace it.
 */
using System;
using Obvetor.XACCv3.Frames;

namespace Obvetor.XACCv3
{
    public class FrameDataEventArgs : EventArgs
    {
        #region fields
        private Obvetor.XACCv3.Frames.XFrame.XFrameData frameData;
        #endregion

        #region constructor
        public FrameDataEventArgs()
        {

        }

        public FrameDataEventArgs(XFrame.XFrameData frameData)
        {
            this.frameData = frameData;
        }
        #endregion

        #region properties
        public XFrame.XFrameData FrameData
        {
            get { return frameData; }
            set { frameData = value; }
        }
        #endregion
    }
}
