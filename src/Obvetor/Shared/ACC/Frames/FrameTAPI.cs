/*
 * Binary frame for telephony events, carrying a user id, a line id, a direction value, a caller
 * name and a telephone number. GetByteStream writes five 4-byte integers after the header, then
 * the name bytes and the number bytes. SetFrame reads the same sequence, checking each string
 * length against the bytes that remain before copying. Strings use code page 1250, where each
 * character is one byte, so character counts serve as byte counts.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramka do obsługi telefonii.
    /// </summary>
    public class FrameTAPI : CFrame
    {
        public int UserId { get; set; }
        public int InOut { get; set; }
        public UInt32 LinePID { get; set; }
        public string TelNumber { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// TelNumber and Name must be set before serialization; a null value makes Length throw.
        /// </summary>
        internal int TelNumberLength
        {
            get { return TelNumber.Length; }
        }
        internal int NameLength
        {
            get { return Name.Length; }
        }

        //------------------
        protected Encoding _enc = Encoding.GetEncoding(1250);

        internal FrameTAPI() { }
        internal FrameTAPI(FrameHeader header, Byte[] buffer)
        {
            this._header = (FrameHeader)header.Clone();
            this.SetFrame(buffer);
        }



        public override Byte[] GetByteStream()
        {
            Byte[] rawBytes = Header.GetByteStream();
            int w = 16;
            // Size is 16 + 20 + name + number bytes; for example, a 3-character name and a 9-digit
            // number give 48.
            Byte[] _data = new Byte[w + sizeof(int) * 5 + TelNumberLength + NameLength];
            Array.Copy(rawBytes, 0, _data, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(this.UserId), 0, _data, w, sizeof(int));
            w += sizeof(int);
            // LinePID is written before InOut, and SetFrame reads them in that same order.
            // Swapping either side mixes up the two values.
            Array.Copy(BitConverter.GetBytes(this.LinePID), 0, _data, w, sizeof(UInt32));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(this.InOut), 0, _data, w, sizeof(int));
            w += sizeof(int);
            // The name length precedes the number length, matching the order in which the string
            // bytes follow.
            Array.Copy(BitConverter.GetBytes(this.NameLength), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(this.TelNumberLength), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(_enc.GetBytes(this.Name), 0, _data, w, this.NameLength);
            w += this.NameLength;
            Array.Copy(_enc.GetBytes(this.TelNumber), 0, _data, w, this.TelNumberLength);

            return _data;
        }
        public override Object Clone()
        {
            FrameTAPI result = new FrameTAPI();
            result.Header = (FrameHeader)this.Header.Clone();
            result.UserId = this.UserId;
            result.InOut = this.InOut;
            result.LinePID = this.LinePID;
            result.TelNumber = this.TelNumber;
            result.Name = this.Name;
            return result;
        }

        protected override  void SetFrame(Byte[] byteStream)
        {
            // The header length is taken from the actual stream, so it reflects what was received.
            this._header.Length = byteStream.Length;
            int w = 16;
            this.UserId = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            this.LinePID = BitConverter.ToUInt32(byteStream, w);
            w += sizeof(int);
            this.InOut = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);

            int nameLength = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            int telNumberLength = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            // A negative length or one longer than the remaining bytes raises
            // ArgumentOutOfRangeException before any allocation or copy.
            if (nameLength < 0 || nameLength > byteStream.Length - w)
            {
                throw new ArgumentOutOfRangeException("byteStream");
            }
            Byte[] tmpName = new Byte[nameLength];
            Array.Copy(byteStream, w, tmpName, 0, nameLength);
            this.Name = _enc.GetString(tmpName);

            w += nameLength;
            // The number's length is checked against the bytes left after the name, so the two
            // strings can never overlap or run past the end.
            if (telNumberLength < 0 || telNumberLength > byteStream.Length - w)
            {
                throw new ArgumentOutOfRangeException("byteStream");
            }
            Byte[] tmpTelNumber = new Byte[telNumberLength];
            Array.Copy(byteStream, w, tmpTelNumber, 0, telNumberLength);
            this.TelNumber = _enc.GetString(tmpTelNumber);
        }
    }
}
