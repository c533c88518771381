using System.Collections.Generic;

namespace Obvetor.XACCv3.Frames.Headers
{
    /// <summary>
    /// Fixed header of an XACS frame. On the wire it follows the 20-byte synch string and takes
    /// XFrame.XFHeaderSize (28) bytes, all little-endian:
    /// Length (Int32, the whole frame including the synch string), CommandClass (Int32),
    /// CommandNumber (byte), Priority (byte), two zero bytes, SenderID (Int32), the number of
    /// receivers (Int32), the number of extension headers (Int32) and the byte count of the XML
    /// data (Int32). Then come the receiver ids (Int32 each), the extension headers and the
    /// UTF-8 XML of the frame data.
    /// </summary>
    public class XHeaderRec
    {
        public int Length { get; set; }
        public int CommandClass { get; set; }
        public byte CommandNumber { get; set; }
        public byte Priority { get; set; }
        public int SenderID { get; set; }

        private List<int> receiverIDList = new List<int>();

        public List<int> ReceiverIDList
        {
            get { return receiverIDList; }
            set { receiverIDList = value ?? new List<int>(); }
        }
    }
}
