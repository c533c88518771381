/*
 * Reads and writes a binary log frame. Its payload starts at offset 16 with a 2-byte log type, an
 * 8-byte OLE Automation date, a 4-byte byte count and then text in code page 1250. SetFrame and
 * GetByteStream use the same offsets, so a frame written by one can be read by the other.
 * BitConverter uses the machine's byte order.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameLog : CFrame
    {

        protected short _log_type;
        protected DateTime _timestamp;
        protected string _txt;

        public short LogType
        {
            get { return _log_type; }
            set { _log_type = value; }
        }

        public DateTime TimeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public string Text
        {
            get { return _txt; }
            set { _txt = value; }
        }

        internal FrameLog()
        {
        }

        internal FrameLog(FrameHeader header, byte[] buffer)
        {
            // The caller's header is cloned so the frame owns its own copy, and the buffer is
            // parsed directly since no base constructor reads it.
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            var i = 16;
            // The buffer size comes from Header.Length rather than the payload. The length must be
            // at least 30 plus the encoded text length, or Array.Copy throws.
            var bs = new byte[this.Header.Length];

            // GetBytes throws on a null _txt. The stored count is the number of encoded bytes at
            // offset 26, and the text follows at offset 30.
            var str = System.Text.Encoding.GetEncoding(1250).GetBytes(_txt);
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(_log_type), 0, bs, i, 2);
            Array.Copy(BitConverter.GetBytes(_timestamp.ToOADate()), 0, bs, i + 2, 8);
            Array.Copy(BitConverter.GetBytes(str.Length), 0, bs, i + 10, 4);
            if (_txt.Length > 0)
            {
                Array.Copy(str, 0, bs, i + 14, str.Length);
            }

            return bs;
        }
        public override object Clone()
        {
            return new FrameLog
            {
                Header = (FrameHeader)Header.Clone(),
                _log_type = _log_type,
                _timestamp = _timestamp,
                _txt = _txt
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
            var i = 16;
            _log_type = BitConverter.ToInt16(byteStream, i);
            _timestamp = DateTime.FromOADate(BitConverter.ToDouble(byteStream, i + 2));

            var tl = BitConverter.ToInt32(byteStream, i + 10);
            // For a 40-byte buffer the text may be at most 40 - 30 = 10 bytes long. A buffer
            // shorter than 30 bytes already fails inside BitConverter.
            if (tl < 0 || tl > byteStream.Length - (i + 14))
            {
                throw new ArgumentOutOfRangeException("byteStream");
            }
            var b = new byte[tl];
            Array.Copy(byteStream, i + 14, b, 0, tl);
            _txt = System.Text.Encoding.GetEncoding(1250).GetString(b);
        }
    }
}
