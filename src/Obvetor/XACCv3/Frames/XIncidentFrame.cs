/*
 * Carries incident change notices under the Incidents command class (15), with command 1 for an
 * added and 2 for an updated incident. The constructor fixes the header class and starts with
 * empty XIncidentData, and the data goes to and from XML through XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of an incident (RecordID): 1 added, 2 updated.
    /// </summary>
    public class XIncidentFrame : XFrame
    {
        public XIncidentFrame()
        {
            SetCommandClassInternal(XCommandClass.Incidents);
            FrameData = new XIncidentFrame.XIncidentData();
        }

        new public XIncidentFrame.XIncidentData FrameData
        {
            get { return (XIncidentFrame.XIncidentData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            // A null or empty xml leaves FrameData null.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XIncidentFrame.XIncidentData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XIncidentFrame.XIncidentData>(this.FrameData);
        }

        public class XIncidentData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.Incidents; }
            }
        }
    }
}
