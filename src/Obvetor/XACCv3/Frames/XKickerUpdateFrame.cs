/*
 * Builds a frame tagged with the kick-updates command class, whose payload (an OuId and ClientId
 * pair) is converted to and from XML through XMLSerializationUtility. A fresh frame carries zero
 * ids until they are set or deserialized.
 */
using System.Xml.Serialization;


namespace Obvetor.XACCv3.Frames
{
    public class XKickerUpdateFrame : XFrame
    {
        public const sbyte XcnOUUpdated = 1;

        public XKickerUpdateFrame()
        {
            SetCommandClassInternal(XCommandClass.CcKickUpdates);

			// Without this assignment, the typed FrameData getter would return null.
			FrameData = new XKickerUpdateData();
        }

        /// <summary>
        /// Hides the base property behind a typed view; the getter casts, so it throws if
        /// base.FrameData was set elsewhere to another XFrameData type.
        /// </summary>
        public new XKickerUpdateData FrameData
        {
            get { return (XKickerUpdateData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(string xml)
        {
            // Replaces the whole payload object rather than copying fields into the existing one.
            this.FrameData = XMLSerializationUtility.DeserializeObject<XKickerUpdateData>(xml);
        }

        public override string SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject(this.FrameData);
        }

        public class XKickerUpdateData : XFrameData
        {
            private long ouId;
            private long clientId;

            public override XCommandClass CommandClass
            {
                get
                {
                    // Matches the command class the constructor assigns to the frame.
                    return XCommandClass.CcKickUpdates;
                }
            }

            public long OuId
            {
                get { return ouId; }
                set { ouId = value; }
            }

            public long ClientId
            {
                get { return clientId; }
                set { clientId = value; }
            }
        }
    }
}
