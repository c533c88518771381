/*
 * Holds an id pair and two further ints in a frame body. The header-and-buffer constructor clones
 * the header and decodes the fields through SetFrame, which ignores read errors. GetByteStream
 * writes the same four fields back in order, and Clone copies them with the header into a new
 * instance.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Body from offset 16: 8-byte double id, then three 4-byte ints, 20 bytes, ending at offset
    /// 36.
    /// </summary>
    public class FrameXWD : CFrame
    {
        /// <summary>
        /// Id.
        /// </summary>
        protected double _id;

        /// <summary>
        /// IdProd.
        /// </summary>
        protected int _id_prod;

        /// <summary>
        /// _id is at offset 16 and _id_prod at 24, then _rInt at 28 and _xInt at 32.
        /// </summary>
        protected int _rInt;
        protected int _xInt;

        public double Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int IdProd
        {
            get { return _id_prod; }
            set { _id_prod = value; }
        }

        public int rInt
        {
            get { return _rInt; }
            set { _rInt = value; }
        }

        public int xInt
        {
            get { return _xInt; }
            set { _xInt = value; }
        }

        internal FrameXWD()
        {
        }

        /// <summary>
        /// Because SetFrame catches every exception, a short or null buffer does not make this
        /// constructor throw. On a new instance, fields that were not read stay zero.
        /// </summary>
        internal FrameXWD(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            var i = 16;
            // Header.Length must be at least 36 or the copies below throw. Bytes past 36 stay
            // zero.
            var bs = new byte[this.Header.Length];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            Array.Copy(BitConverter.GetBytes(_id), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(_id_prod), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_rInt), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_xInt), 0, bs, i, 4);
            i += 4;

            return bs;
        }
        public override object Clone()
        {
            // The header is cloned and the four value fields are copied, so the copy shares no
            // state with the original.
            return new FrameXWD
            {
                Header = (FrameHeader)Header.Clone(),
                _id = _id,
                _id_prod = _id_prod,
                _rInt = _rInt,
                _xInt = _xInt
            };
        }

        /// <summary>
        /// Any read failure is swallowed, so a short buffer leaves the remaining fields at their
        /// previous or default values.
        /// </summary>
        protected override void SetFrame(byte[] byteStream)
        {
            try
            {
                var i = 16;
                // For a 30-byte buffer, _id and _id_prod are read, then reading _rInt at 28 needs
                // bytes up to 31 and throws, leaving _rInt and _xInt unchanged.
                _id = BitConverter.ToDouble(byteStream, i);
                i += 8;
                _id_prod = BitConverter.ToInt32(byteStream, i);
                i += 4;
                _rInt = BitConverter.ToInt32(byteStream, i);
                i += 4;
                _xInt = BitConverter.ToInt32(byteStream, i);
                i += 4;
            }
            catch
            {
            }
        }
    }
}
