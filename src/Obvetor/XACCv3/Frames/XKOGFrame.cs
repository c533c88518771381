/*
 * Carries KOG change notices under command class KOG (23); XKOG_COMMAND_CLASS names the same class
 * for callers. The constructor fixes the header class and starts with empty XKOGData, which lets
 * XFrameFactory map class 23 to this type, and the data travels as XML.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of a KOG element (RecordID): 1 added, 2 updated, 3 removed, 4 all changed.
    /// </summary>
    public class XKOGFrame : XFrame
    {
        /// <summary>
        /// Command class that KOG frames travel under.
        /// </summary>
        public const XCommandClass XKOG_COMMAND_CLASS = XCommandClass.KOG;

        public XKOGFrame()
        {
            SetCommandClassInternal(XCommandClass.KOG);
            FrameData = new XKOGFrame.XKOGData();
        }

        new public XKOGFrame.XKOGData FrameData
        {
            get { return (XKOGFrame.XKOGData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XKOGFrame.XKOGData>(xml);
        }

        public override String SerializeFrameData()
        {
            // When FrameData is null, GetBytes skips this call and sends no XML.
            return XMLSerializationUtility.SerializeObject<XKOGFrame.XKOGData>(this.FrameData);
        }

        public class XKOGData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.KOG; }
            }
        }
    }
}
