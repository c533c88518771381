/*
 * Holds six id pairs for a transfer between units and users. The header-and-buffer constructor
 * clones the header and decodes all twelve fields through SetFrame. GetByteStream writes them back
 * in the same order, and Clone copies header and fields into a new instance. Adding a field means
 * placing it at the same position in both GetByteStream and SetFrame, moving every later offset,
 * and adding it to Clone.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Body is twelve fields from offset 16, six pairs of an 8-byte double id and a 4-byte int, 72
    /// bytes, ending at offset 88; write and read order must match.
    /// </summary>
    public class FramePrzekazanie : CFrame
    {
        /// <summary>
        /// Wire offsets per pair (double, then int): id_zd 16/24, id_przek 28/36, id_jedn_kto
        /// 40/48, id_jedn_komu 52/60, id_user_kto 64/72, id_user_komu 76/84.
        /// </summary>
        private double id_zd;
        private int id_prod_zd;
        private double id_przek;
        private int id_prod_przek;
        private double id_jedn_kto;
        private int id_prod_jedn_kto;
        private double id_jedn_komu;
        private int id_prod_jedn_komu;
        private double id_user_kto;
        private int id_prod_user_kto;
        private double id_user_komu;
        private int id_prod_user_komu;

        /// <summary>
        /// The properties store and return values unchanged with no checks, so each field of a pair
        /// can be set on its own.
        /// </summary>
        public double Id_zd
        {
            get { return id_zd; }
            set { id_zd = value; }
        }
        public int Id_prod_zd
        {
            get { return id_prod_zd; }
            set { id_prod_zd = value; }
        }
        public double Id_przek
        {
            get { return id_przek; }
            set { id_przek = value; }
        }
        public int Id_prod_przek
        {
            get { return id_prod_przek; }
            set { id_prod_przek = value; }
        }
        public double Id_jedn_kto
        {
            get { return id_jedn_kto; }
            set { id_jedn_kto = value; }
        }
        public int Id_prod_jedn_kto
        {
            get { return id_prod_jedn_kto; }
            set { id_prod_jedn_kto = value; }
        }
        public double Id_jedn_komu
        {
            get { return id_jedn_komu; }
            set { id_jedn_komu = value; }
        }
        public int Id_prod_jedn_komu
        {
            get { return id_prod_jedn_komu; }
            set { id_prod_jedn_komu = value; }
        }
        public double Id_user_kto
        {
            get { return id_user_kto; }
            set { id_user_kto = value; }
        }
        public int Id_prod_user_kto
        {
            get { return id_prod_user_kto; }
            set { id_prod_user_kto = value; }
        }
        public double Id_user_komu
        {
            get { return id_user_komu; }
            set { id_user_komu = value; }
        }
        public int Id_prod_user_komu
        {
            get { return id_prod_user_komu; }
            set { id_prod_user_komu = value; }
        }

        internal FramePrzekazanie()
        {
        }

        /// <summary>
        /// The buffer is the whole frame, since offsets count from its start. The header is cloned
        /// so this frame does not share the caller's header object.
        /// </summary>
        internal FramePrzekazanie(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            // Body starts at 16 while only 14 header bytes are copied, so bytes 14 and 15 stay
            // zero.
            var i = 16;
            // The buffer size comes from Header.Length, which must be at least 88 or the copies
            // below throw.
            var bs = new byte[this.Header.Length];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            // BitConverter uses machine byte order, little-endian on the usual .NET hosts.
            Array.Copy(BitConverter.GetBytes(id_zd), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_zd), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(id_przek), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_przek), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(id_jedn_kto), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_jedn_kto), 0, bs, i, 4);
            i += 4;
            // i is 52 here: the two earlier pairs took 2 × 12 bytes after 16, and this pair plus
            // the user pairs fill up to 88.
            Array.Copy(BitConverter.GetBytes(id_jedn_komu), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_jedn_komu), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(id_user_kto), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_user_kto), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(id_user_komu), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(id_prod_user_komu), 0, bs, i, 4);
            i += 4;

            // Any bytes from 88 up to Header.Length stay zero.
            return bs;
        }

        public override string ToString()
        {
            // Only the frame name is returned. No field values are shown.
            return "Ramka Przekazanie";
        }

        public override object Clone()
        {
            // Initializers assign by name, so the order here differs from the wire order without
            // effect.
            return new FramePrzekazanie
            {
                Header = (FrameHeader)Header.Clone(),
                id_jedn_komu = id_jedn_komu,
                id_jedn_kto = id_jedn_kto,
                id_prod_jedn_komu = id_prod_jedn_komu,
                id_prod_jedn_kto = id_prod_jedn_kto,
                id_prod_przek = id_prod_przek,
                id_prod_user_komu = id_prod_user_komu,
                id_prod_user_kto = id_prod_user_kto,
                id_prod_zd = id_prod_zd,
                id_przek = id_przek,
                id_user_komu = id_user_komu,
                id_user_kto = id_user_kto,
                id_zd = id_zd
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
            // Reads need at least 88 bytes; a shorter buffer throws from BitConverter.
            var i = 16;
            // A shorter buffer can throw partway through, leaving fields read so far updated and
            // the rest unchanged.
            id_zd = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_zd = BitConverter.ToInt32(byteStream, i);
            i += 4;
            id_przek = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_przek = BitConverter.ToInt32(byteStream, i);
            i += 4;
            id_jedn_kto = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_jedn_kto = BitConverter.ToInt32(byteStream, i);
            i += 4;
            id_jedn_komu = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_jedn_komu = BitConverter.ToInt32(byteStream, i);
            i += 4;
            id_user_kto = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_user_kto = BitConverter.ToInt32(byteStream, i);
            i += 4;
            id_user_komu = BitConverter.ToDouble(byteStream, i);
            i += 8;
            id_prod_user_komu = BitConverter.ToInt32(byteStream, i);
            i += 4;
        }
    }
}
