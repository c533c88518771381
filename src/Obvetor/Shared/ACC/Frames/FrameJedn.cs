/*
 * Holds a single unit id pair in a frame body. The header-and-buffer constructor clones the header
 * and decodes the pair through SetFrame. GetByteStream writes it back at the same offsets, and
 * Clone copies header and pair into a new instance.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Body from offset 16: 8-byte double id and 4-byte int, ending at offset 28, which
    /// Header.Length must cover.
    /// </summary>
    public class FrameJedn : CFrame
    {
        /// <summary>
        /// _id_jedn is at offset 16 and _id_prod_jedn at 24.
        /// </summary>
        protected double _id_jedn;
        protected int _id_prod_jedn;

        public double IdJedn
        {
            get { return _id_jedn; }
            set { _id_jedn = value; }
        }

        public int IdProdJedn
        {
            get { return _id_prod_jedn; }
            set { _id_prod_jedn = value; }
        }

        internal FrameJedn()
        {
        }

        /// <summary>
        /// The buffer is the whole frame, since SetFrame reads from absolute offset 16. The header
        /// clone keeps the caller's object apart from this frame.
        /// </summary>
        internal FrameJedn(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            var i = 16;
            // Bytes from 28 up to Header.Length stay zero.
            var bs = new byte[Header.Length];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            Array.Copy(BitConverter.GetBytes(_id_jedn), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(_id_prod_jedn), 0, bs, i, 4);
            i += 4;

            return bs;
        }

        public override string ToString()
        {
            return "Ramka Jedn: id_jedn: " +
                _id_jedn +
                " id_prod_jedn: " +
                _id_prod_jedn;
        }

        public override object Clone()
        {
            return new FrameJedn
            {
                Header = (FrameHeader)Header.Clone(),
                _id_jedn = _id_jedn,
                _id_prod_jedn = _id_prod_jedn
            };
        }

        /// <summary>
        /// A buffer shorter than 28 bytes throws from BitConverter, possibly after _id_jedn has
        /// already been replaced.
        /// </summary>
        protected override void SetFrame(byte[] byteStream)
        {
            var i = 16;

            _id_jedn = BitConverter.ToDouble(byteStream, i);
            i += 8;
            _id_prod_jedn = BitConverter.ToInt32(byteStream, i);
            i += 4;
        }
    }
}
