/*
 * Moves the four ids between the frame's fields and the fixed offsets 16, 24, 28 and 36.
 * GetByteStream and SetFrame use the same offsets, so a frame written and read back has the same
 * ids. Bytes 14 and 15 are not used and are written as zero. The numbers go through BitConverter,
 * so they are in the machine's byte order.
 */
using System;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Dispatch report (WyjRep) frame. Body from offset 16: unit id pair, then report id pair, each
    /// an 8-byte double and a 4-byte int, ending at offset 40 like FrameBSiS.
    /// </summary>
    public class FrameRW : CFrame
    {
        protected double _id_jedn;
        protected int _id_prod_jedn;
        protected double _id_wyj;
        protected int _id_prod_wyj;

        public double IdJedn { get { return _id_jedn; } set { _id_jedn = value; } }
        public int IdProdJedn { get { return _id_prod_jedn; } set { _id_prod_jedn = value; } }
        public double IdWyj { get { return _id_wyj; } set { _id_wyj = value; } }
        public int IdProdWyj { get { return _id_prod_wyj; } set { _id_prod_wyj = value; } }

        internal FrameRW() { }

        internal FrameRW(FrameHeader header, byte[] buffer)
        {
            // The header is cloned before the body is read, and buffer must be the whole frame,
            // since the offsets count from its first byte.
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            // At least 40 bytes, the end of the last id; a larger Header.Length leaves zero bytes
            // after it.
            var bs = new byte[Math.Max(Header.Length, 40)];
            Array.Copy(Header.GetByteStream(), 0, bs, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(_id_jedn), 0, bs, 16, 8);
            Array.Copy(BitConverter.GetBytes(_id_prod_jedn), 0, bs, 24, 4);
            Array.Copy(BitConverter.GetBytes(_id_wyj), 0, bs, 28, 8);
            Array.Copy(BitConverter.GetBytes(_id_prod_wyj), 0, bs, 36, 4);
            return bs;
        }

        public override string ToString()
        {
            return "Ramka RW: id_jedn: " + _id_jedn + " id_prod_jedn: " + _id_prod_jedn + " id_wyj: " + _id_wyj + " id_prod_wyj: " + _id_prod_wyj;
        }

        public override object Clone()
        {
            // All four ids are value fields, so only the header needs its own copy.
            return new FrameRW
            {
                Header = (FrameHeader)Header.Clone(),
                _id_jedn = _id_jedn,
                _id_prod_jedn = _id_prod_jedn,
                _id_wyj = _id_wyj,
                _id_prod_wyj = _id_prod_wyj
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
            // A buffer shorter than 40 bytes makes BitConverter throw an argument exception rather
            // than BadFrameException.
            _id_jedn = BitConverter.ToDouble(byteStream, 16);
            _id_prod_jedn = BitConverter.ToInt32(byteStream, 24);
            _id_wyj = BitConverter.ToDouble(byteStream, 28);
            _id_prod_wyj = BitConverter.ToInt32(byteStream, 36);
        }
    }
}
