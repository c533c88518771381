/*
 * Represents a frame that has no payload of its own. SetFrame ignores the buffer, GetByteStream
 * returns the header bytes padded with zeros up to Header.Length, and Clone copies only the
 * header.
 */
using System;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameTrans : CFrame
    { 
        internal FrameTrans()
        {
        }
        internal FrameTrans(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            // If Header.Length is less than FrameHeader.HeaderLength, the following copy throws
            // ArgumentException.
            var bs = new byte[this.Header.Length];
            System.Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);
            return bs;
        }

        public override string ToString()
        {
            return "Ramka Trans: ";
        }

        public override object Clone()
        {
            return new FrameTrans
            {
                Header = (FrameHeader)Header.Clone()
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
        }
    }
}
