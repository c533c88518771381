using System;
using Obvetor.XACCv3.Frames.Headers;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Base of every XACS frame: the header and the frame data, which travels as XML. Each
    /// subclass fixes its command class and (de)serialises its own data type.
    /// </summary>
    public abstract class XFrame
    {
        /// <summary>
        /// Size of the fixed header after the synch string (see XHeaderRec).
        /// </summary>
        public const int XFHeaderSize = 28;

        private XHeaderRec header = new XHeaderRec();
        private XFrameData frameData;

        public XHeaderRec Header
        {
            get { return header; }
            set { header = value ?? new XHeaderRec(); }
        }

        public XCommandClass CommandClass
        {
            get { return (XCommandClass)header.CommandClass; }
        }

        /// <summary>
        /// The data's command number, or the header's while there is no data.
        /// </summary>
        public int CommandNumber
        {
            get { return frameData != null ? frameData.CommandNumber : header.CommandNumber; }
        }

        public XFrameData FrameData
        {
            get { return frameData; }
            set { frameData = value; }
        }

        protected void SetCommandClassInternal(XCommandClass commandClass)
        {
            header.CommandClass = (int)commandClass;
        }

        public abstract void DeserializeFrameData(String xml);

        public abstract String SerializeFrameData();

        /// <summary>
        /// Data of a frame. CommandClass tells the frame kind; it is not serialised.
        /// </summary>
        public abstract class XFrameData
        {
            public abstract XCommandClass CommandClass { get; }

            /// <summary>
            /// Command within the class; 0 means not set and is refused by Send.
            /// </summary>
            public int CommandNumber { get; set; }

            /// <summary>
            /// Client id of the sender on the XACS server.
            /// </summary>
            public int SenderID { get; set; }
        }

        /// <summary>
        /// Data that tells about a change of one database record.
        /// </summary>
        public abstract class XEntityFrameData : XFrameData
        {
            /// <summary>
            /// Command numbers of the record notices.
            /// </summary>
            public static class XEntityCommands
            {
                public const byte New = 1;
                public const byte Modify = 2;
                public const byte Remove = 3;
                public const byte Update = 4;
            }

            public long RecordID { get; set; }

            public long RecordVersion { get; set; }
        }
    }
}
