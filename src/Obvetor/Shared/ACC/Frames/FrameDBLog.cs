/*
 * Fixed-size binary frame holding a session identifier with its production number, a class number,
 * an object identifier with its production number, and four single-byte values. GetByteStream
 * writes these fields after the header at fixed offsets, and SetFrame reads them back from the
 * same offsets. The two methods must therefore keep one layout: session double at 16, int at 24,
 * class int at 28, id double at 32, id_prod int at 40, and bytes b1 to b4 at 44 to 47, for 48
 * bytes in all. Numbers use BitConverter and so the machine's byte order.
 */
using System;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramka związana z szyną danych
    /// </summary>
    public class FrameDBLog : CFrame
    {
        protected double _id_session = 0;
        protected int _id_prod_session = 0;
        protected int _id_class = 0;
        //obiekt który został dodany
        protected double _id = 0;
        protected int _id_prod = 0;
        protected byte b1;
        protected byte b2;
        protected byte b3;
        protected byte b4;

        public double IdSession
        {
            get { return _id_session; }
            set { _id_session = value; }
        }

        public int IdProdSession
        {
            get { return _id_prod_session; }
            set { _id_prod_session = value; }
        }

        public int IdClass
        {
            get { return _id_class; }
            set { _id_class = value; }
        }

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
        public byte B1
        {
            get { return b1; }
            set { b1 = value; }
        }
        public byte B2
        {
            get { return b2; }
            set { b2 = value; }
        }
        public byte B3
        {
            get { return b3; }
            set { b3 = value; }
        }
        public byte B4
        {
            get { return b4; }
            set { b4 = value; }
        }

        internal FrameDBLog() { }
        /// <summary>
        /// The header is cloned so this frame never shares it with the caller. SetFrame then
        /// decodes the buffer, which still contains the header bytes in front.
        /// </summary>
        internal FrameDBLog(FrameHeader header, Byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            Byte[] rawBytes = Header.GetByteStream();
           
            int w = 16;
            // The buffer size comes from Header.Length, which must be at least 48 or Array.Copy
            // throws. Any bytes past offset 47 stay zero.
            Byte[] _data = new Byte[Header.Length];

            Array.Copy(rawBytes, 0, _data, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(_id_session), 0, _data, w, sizeof(double));
            w += sizeof(double);
            Array.Copy(BitConverter.GetBytes(_id_prod_session), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_id_class), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_id), 0, _data, w, sizeof(double));
            w += sizeof(double);
            Array.Copy(BitConverter.GetBytes(_id_prod), 0, _data, w, sizeof(int));
            w += sizeof(int);
            // Only the first byte of the two-byte short is copied. On a little-endian machine that
            // is the value itself; for example, b1 = 5 gives bytes 05 00, and 05 is written.
            Array.Copy(BitConverter.GetBytes((short)b1), 0, _data, w, sizeof(byte));
            w += sizeof(byte);
            Array.Copy(BitConverter.GetBytes((short)b2), 0, _data, w, sizeof(byte));
            w += sizeof(byte);
            Array.Copy(BitConverter.GetBytes((short)b3), 0, _data, w, sizeof(byte));
            w += sizeof(byte);
            Array.Copy(BitConverter.GetBytes((short)b4), 0, _data, w, sizeof(byte));
            w += sizeof(byte);

            return _data;
        }

        public override Object Clone()
        {
            FrameDBLog result = new FrameDBLog();
            result.Header = (FrameHeader)Header.Clone();
            result._id_session = _id_session;
            result._id_prod_session = _id_prod_session;
            result._id_class = _id_class;
            result._id = _id;
            result._id_prod = _id_prod;
            result.b1 = b1;
            result.b2 = b2;
            result.b3 = b3;
            result.b4 = b4;
            return result;
        }

        protected override void SetFrame(Byte[] byteStream1)
        {
            //w ramce nie przychodza bajty oznaczajace znak konca
            //musze je dodac by zakonczyc podmianke z ktorejs bazy
            Byte[] byteStream = new byte[byteStream1.Length + 1];
            // BitConverter.ToChar reads two bytes, so reading b4 at the last field byte needs one
            // byte beyond the stream. The appended zero provides it; without it the last read
            // throws.
            Array.Copy(byteStream1, 0, byteStream, 0, byteStream1.Length);
            byteStream[byteStream.Length - 1] = 0;

            // Offsets here must match GetByteStream exactly, because both sides count from 16 with
            // the same field sizes.
            int w = 16;
            
            _id_session = BitConverter.ToDouble(byteStream, w);
            w += sizeof(double);
            _id_prod_session = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _id_class = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _id = BitConverter.ToDouble(byteStream, w);
            w += sizeof(double);
            _id_prod = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            // ToChar joins bytes w and w+1, and the cast to byte keeps the low part. On
            // little-endian that is byteStream[w]; for example, bytes 07 03 give char 0x0307, and
            // b1 becomes 7.
            b1 = (byte)BitConverter.ToChar(byteStream, w);
            w += sizeof(byte);
            b2 = (byte)BitConverter.ToChar(byteStream, w);
            w += sizeof(byte);
            b3 = (byte)BitConverter.ToChar(byteStream, w);
            w += sizeof(byte);
            b4 = (byte)BitConverter.ToChar(byteStream, w);
            w +=sizeof(byte);
            
        }
    }
}
