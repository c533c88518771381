using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of a BSIS element (RecordID, its parent and kind): 2 added, 3 removed, 4 all changed, 5 updated, 6 state updated.
    /// </summary>
    public class XBSISFrame : XFrame
    {
        /// <summary>
        /// Kinds of BSIS elements sent in XBSISData.BSISType (after the numbers 1 to 6).
        /// </summary>
        public enum BSISType : sbyte
        {
            MobileBSIS = 7,
            Vehicle,
            DivisionForEvent,
            Person,
            Subdivision
        }

        public XBSISFrame()
        {
            SetCommandClassInternal(XCommandClass.BSIS);
            FrameData = new XBSISFrame.XBSISData();
        }

        new public XBSISFrame.XBSISData FrameData
        {
            get { return (XBSISFrame.XBSISData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XBSISFrame.XBSISData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XBSISFrame.XBSISData>(this.FrameData);
        }

        public class XBSISData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.BSIS; }
            }

            /// <summary>
            /// Command numbers of BSIS frames.
            /// </summary>
            public enum XBSISCommands : sbyte
            {
                /// <summary>
                /// The element's state changed (it was handed to another unit).
                /// </summary>
                SendChange = 6
            }

            public long ParentId { get; set; }

            /// <summary>
            /// Kind of the element: 1 to 6 as the communicator manager sends them, or a BSISType.
            /// </summary>
            public int BSISType { get; set; }
        }
    }
}
