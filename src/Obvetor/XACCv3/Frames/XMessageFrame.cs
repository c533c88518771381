/*
 * Carries message change notices under the Message command class (18). Command 1
 * (XMessageCommands.Send) tells the receivers that a message was sent and that they should add it.
 * The constructor fixes the header class and starts with empty XMessageData, whose RecordID names
 * the message, and the data goes to and from XML through XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of a message (RecordID).
    /// </summary>
    public class XMessageFrame : XFrame
    {
        public XMessageFrame()
        {
            SetCommandClassInternal(XCommandClass.Message);
            FrameData = new XMessageFrame.XMessageData();
        }

        new public XMessageFrame.XMessageData FrameData
        {
            get { return (XMessageFrame.XMessageData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            // A null or empty xml leaves FrameData null, and CommandNumber then comes from the
            // header.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XMessageFrame.XMessageData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XMessageFrame.XMessageData>(this.FrameData);
        }

        public class XMessageData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.Message; }
            }

            /// <summary>
            /// Command numbers of message frames.
            /// </summary>
            public enum XMessageCommands : sbyte
            {
                /// <summary>
                /// A message was sent: the receivers add it.
                /// </summary>
                Send = 1
            }
        }
    }
}
