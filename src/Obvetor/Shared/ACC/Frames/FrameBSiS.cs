/*
 * Holds a unit id pair and a BSiS id pair in a frame body. The header-and-buffer constructor keeps
 * its own clone of the header and decodes the body through SetFrame. GetByteStream writes the
 * header and then the four fields back at the same offsets, and Clone copies the header and fields
 * into a new instance.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Body from offset 16: unit id pair, then BSiS id pair, each an 8-byte double and a 4-byte
    /// int, 24 bytes, ending at offset 40; reading and writing share this order.
    /// </summary>
    public class FrameBSiS : CFrame
    {
        /// <summary>
        /// The unit pair sits at offsets 16 and 24 (8 + 4 bytes) and the BSiS pair at 28 and 36, so
        /// the body ends at 36 + 4 = 40.
        /// </summary>
        protected double _id_jedn;
        protected int _id_prod_jedn;
        protected double _id_bsis;
        protected int _id_prod_bsis;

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

        public double IdBSiS
        {
            get { return _id_bsis; }
            set { _id_bsis = value; }
        }

        public int IdProdBSiS
        {
            get { return _id_prod_bsis; }
            set { _id_prod_bsis = value; }
        }

        internal FrameBSiS()
        {
        }

        /// <summary>
        /// The buffer is the whole frame, header included, because SetFrame reads by absolute
        /// offset from 16. Cloning the header keeps later changes to this frame's header away from
        /// the caller's object.
        /// </summary>
        internal FrameBSiS(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            var i = 16;
            // Header.Length must be at least 40 or the copies throw.
            var bs = new byte[Header.Length];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            // Offsets advance 16, 24, 28, 36, matching the order SetFrame reads in.
            Array.Copy(BitConverter.GetBytes(_id_jedn), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(_id_prod_jedn), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_id_bsis), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(_id_prod_bsis), 0, bs, i, 4);
            i += 4;

            return bs;
        }

        /// <summary>
        /// Doubles are concatenated with default formatting, so the decimal separator follows the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            return
                "Ramka BSiS: " +
                "id_jedn: " + _id_jedn +
                " id_prod_jedn: " + _id_prod_jedn +
                " id_bsis: " + _id_bsis +
                " id_prod_bsis: " + _id_prod_bsis;
        }

        public override object Clone()
        {
            return new FrameBSiS
            {
                Header = (FrameHeader)Header.Clone(),
                _id_jedn = _id_jedn,
                _id_prod_jedn = _id_prod_jedn,
                _id_bsis = _id_bsis,
                _id_prod_bsis = _id_prod_bsis
            };
        }

        /// <summary>
        /// The header is left untouched. Fields are assigned one by one, so a buffer shorter than
        /// 40 bytes throws from BitConverter after the earlier fields have already changed.
        /// </summary>
        protected override void SetFrame(byte[] byteStream)
        {
            var i = 16;

            _id_jedn = BitConverter.ToDouble(byteStream, i);
            i += 8;
            _id_prod_jedn = BitConverter.ToInt32(byteStream, i);
            i += 4;
            _id_bsis = BitConverter.ToDouble(byteStream, i);
            i += 8;
            _id_prod_bsis = BitConverter.ToInt32(byteStream, i);
            i += 4;
        }
    }
}
