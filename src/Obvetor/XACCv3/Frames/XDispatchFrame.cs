/*
 * Carries dispatch change notices under the Dispatch command class (16); an assigned dispatch uses
 * XCommand.DISPATCH_ASSIGNED (2). The constructor sets the header's class and empty data, which
 * XFrameFactory relies on to map class 16 to this type.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of a dispatch (RecordID).
    /// </summary>
    public class XDispatchFrame : XFrame
    {
        public XDispatchFrame()
        {
            SetCommandClassInternal(XCommandClass.Dispatch);
            FrameData = new XDispatchFrame.XDispatchData();
        }

        new public XDispatchFrame.XDispatchData FrameData
        {
            get { return (XDispatchFrame.XDispatchData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            // A null or empty xml leaves FrameData null.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XDispatchFrame.XDispatchData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XDispatchFrame.XDispatchData>(this.FrameData);
        }

        public class XDispatchData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.Dispatch; }
            }
        }
    }
}
