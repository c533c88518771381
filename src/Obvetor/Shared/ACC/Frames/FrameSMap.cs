/*
 * Holds one alarm-monitoring id as a double in a frame body. The header-and-buffer constructor
 * clones the header and decodes the id through SetFrame. GetByteStream writes it back at offset
 * 16, and Clone copies header and id into a new instance.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// OBVETORProtocolFrameMap
    /// </summary>
    public class FrameSMap : CFrame
    {
        protected double _id_mon_alarm;

        public double IdMonAlarm
        {
            get { return _id_mon_alarm; }
            set { _id_mon_alarm = value; }
        }

        internal FrameSMap()
        {
        }

        /// <summary>
        /// The buffer is the whole frame, since the id is read at absolute offset 16.
        /// </summary>
        internal FrameSMap(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            // The single 8-byte id sits at offset 16, so Header.Length must be at least 24.
            var i = 16;
            // Bytes from 24 up to Header.Length stay zero.
            var bs = new byte[this.Header.Length];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            Array.Copy(BitConverter.GetBytes(_id_mon_alarm), 0, bs, i, 8); //id_mon_alarm
            return bs;
        }
        public override object Clone()
        {
            // Copies the cloned header and the single id. There is no other state to carry.
            return new FrameSMap
            {
                Header = (FrameHeader)Header.Clone(),
                _id_mon_alarm = _id_mon_alarm
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
            var i = 16;
            // Throws when the buffer is shorter than 24 bytes.
            _id_mon_alarm = BitConverter.ToDouble(byteStream, i);
        }
    }
}
