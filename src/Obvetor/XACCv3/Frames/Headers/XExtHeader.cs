namespace Obvetor.XACCv3.Frames.Headers
{
    /// <summary>
    /// Extension header carried between the receiver list and the frame data: its type (Int32),
    /// the byte count (Int32) and the bytes.
    /// </summary>
    public class XExtHeader
    {
        public int HeaderType { get; set; }

        private byte[] data = new byte[0];

        public byte[] Data
        {
            get { return data; }
            set { data = value ?? new byte[0]; }
        }
    }
}
