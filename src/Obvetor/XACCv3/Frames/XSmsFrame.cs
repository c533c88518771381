/*
 * Carries SMS change notices under the Sms command class (17), with command 2 for an updated and 3
 * for an added message. The constructor fixes the header class and starts with empty XSmsData, and
 * the data goes to and from XML through XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of an SMS message (RecordID): 2 updated, 3 added.
    /// </summary>
    public class XSmsFrame : XFrame
    {
        public XSmsFrame()
        {
            SetCommandClassInternal(XCommandClass.Sms);
            FrameData = new XSmsFrame.XSmsData();
        }

        new public XSmsFrame.XSmsData FrameData
        {
            get { return (XSmsFrame.XSmsData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            // A null or empty xml leaves FrameData null.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XSmsFrame.XSmsData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XSmsFrame.XSmsData>(this.FrameData);
        }

        public class XSmsData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.Sms; }
            }
        }
    }
}
