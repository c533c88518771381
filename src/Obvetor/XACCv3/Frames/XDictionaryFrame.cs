/*
 * Carries dictionary change notices under the Dictionary command class (14). The constructor fixes
 * the class in the header and starts with empty XDictionaryData, and the frame data travels as XML
 * through XMLSerializationUtility. XFrameFactory maps class 14 to this type by calling this
 * parameterless constructor and reading the class it set.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of a dictionary or of its values (RecordID).
    /// </summary>
    public class XDictionaryFrame : XFrame
    {
        public XDictionaryFrame()
        {
            SetCommandClassInternal(XCommandClass.Dictionary);
            FrameData = new XDictionaryFrame.XDictionaryData();
        }

        new public XDictionaryFrame.XDictionaryData FrameData
        {
            get { return (XDictionaryFrame.XDictionaryData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            // An empty or null xml sets FrameData to null, because DeserializeObject then returns
            // the default, and CommandNumber then falls back to the header's value.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XDictionaryFrame.XDictionaryData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XDictionaryFrame.XDictionaryData>(this.FrameData);
        }

        public class XDictionaryData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.Dictionary; }
            }
        }
    }
}
