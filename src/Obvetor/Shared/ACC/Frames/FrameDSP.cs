/*
 * Fixed-layout frame with result codes, sender and recipient identifiers and product numbers, card
 * and user numbers, a dispatch id and a variable-length address text in code page 1250. The body
 * starts at offset 16, after the 14-byte header and two bytes left zero on write and skipped on
 * read, with 47 bytes of fixed fields followed by addrLength address bytes; GetByteStream and
 * SetFrame walk the same offsets in the same order.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameDSP : CFrame
    {
        public int addrLength { get; set; }
        public int Resp { get; set; }
        public int Err { get; set; }
        public double rcpntID { get; set; }
        public int rcpntPROD { get; set; }
        public double sndrID { get; set; }
        public int sndrPROD { get; set; }
        public byte cardNo { get; set; }
        public short userNo { get; set; }
        public long dispatchId { get; set; }
        public string Address { get; set; }

        protected System.Text.Encoding _enc = Encoding.GetEncoding(1250);

        #region constructors
        public FrameDSP() { }
        public FrameDSP(FrameHeader header, byte[] buffer) 
        {
            // The header is cloned before SetFrame overwrites its Length, so the caller's header
            // keeps its own Length.
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        } 
        #endregion


        /// <since version="1.0.1.1"/>
        public int TotalFrameSize { get { return 16 + 47 + addrLength; } }

        /// <since version="1.0.1.1"/>
        public override byte[] GetByteStream()
        {
            byte[] headerByteStream = Header.GetByteStream();
            int resPos = 16;

            // Sized as 16 + 47 + addrLength, so a 10-byte address gives a 73-byte stream;
            // Header.Length is written as already set, not recomputed here.
            byte[] result = new byte[TotalFrameSize];
            Array.Copy(headerByteStream, 0, result, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(addrLength), 0, result, resPos, BitConverter.GetBytes(addrLength).Length); resPos += 4;
            Array.Copy(BitConverter.GetBytes(Resp), 0, result, resPos, BitConverter.GetBytes(Resp).Length); resPos += 4;
            Array.Copy(BitConverter.GetBytes(Err), 0, result, resPos, BitConverter.GetBytes(Err).Length); resPos += 4;
            Array.Copy(BitConverter.GetBytes(sndrID), 0, result, resPos, BitConverter.GetBytes(sndrID).Length); resPos += 8;
            Array.Copy(BitConverter.GetBytes(rcpntID), 0, result, resPos, BitConverter.GetBytes(rcpntID).Length); resPos += 8;
            Array.Copy(BitConverter.GetBytes(sndrPROD), 0, result, resPos, BitConverter.GetBytes(sndrPROD).Length); resPos += 4;
            Array.Copy(BitConverter.GetBytes(rcpntPROD), 0, result, resPos, BitConverter.GetBytes(rcpntPROD).Length); resPos += 4;            
            // Only the first of the two bytes from the short is copied, which on a little-endian
            // host is cardNo itself.
            Array.Copy(BitConverter.GetBytes((short)cardNo), 0, result, resPos, 1 ); resPos += 1;                       
            Array.Copy(BitConverter.GetBytes(userNo), 0, result, resPos, BitConverter.GetBytes(userNo).Length); resPos += 2;
            Array.Copy(BitConverter.GetBytes(dispatchId), 0, result, resPos, BitConverter.GetBytes(dispatchId).Length); resPos += 8;
            // Exactly addrLength bytes are copied from the encoded Address: a longer encoding is
            // cut off, a shorter one makes Array.Copy throw, and a null Address throws, so
            // addrLength must match the encoded byte count.
            Array.Copy(_enc.GetBytes(Address), 0, result, resPos, addrLength);

            return result;
        }
        public override Object Clone()
        {
            FrameDSP frame = new FrameDSP();
            frame.Header = (FrameHeader)this.Header.Clone();
            frame.addrLength = addrLength;
            frame.Resp = Resp;
            frame.Err = Err;
            frame.sndrID = sndrID;
            frame.sndrPROD = sndrPROD;
            frame.rcpntID = rcpntID;
            frame.rcpntPROD = rcpntPROD;
            frame.cardNo = cardNo;
            frame.userNo = userNo;
            frame.dispatchId = dispatchId;
            frame.Address = Address;
            return frame;
        }

        protected override void SetFrame(byte[] byteStream)
        {
            // A received frame's header Length is replaced by the actual buffer size.
            _header.Length = byteStream.Length;

            int resPos = 16;
            addrLength = BitConverter.ToInt32(byteStream, resPos); resPos += 4;
            Resp = BitConverter.ToInt32(byteStream, resPos); resPos += 4;
            Err = BitConverter.ToInt32(byteStream, resPos); resPos += 4;
            sndrID = BitConverter.ToDouble(byteStream, resPos); resPos += 8;
            rcpntID = BitConverter.ToDouble(byteStream, resPos); resPos += 8;
            sndrPROD = BitConverter.ToInt32(byteStream, resPos); resPos += 4;
            rcpntPROD = BitConverter.ToInt32(byteStream, resPos); resPos += 4;
            cardNo = byteStream[resPos]; resPos += 1;            
            userNo = BitConverter.ToInt16(byteStream, resPos); resPos += 2;
            dispatchId = BitConverter.ToInt64(byteStream, resPos); resPos += 8;                           
            // Checked only after the fixed fields end at offset 63; for a 70-byte buffer
            // addrLength may be at most 7. A buffer shorter than 63 bytes throws from BitConverter
            // before reaching this check.
            if (addrLength < 0 || addrLength > byteStream.Length - resPos)
                throw new ArgumentOutOfRangeException("byteStream", "Nieprawidłowa długość adresu w ramce: " + addrLength);
            byte[] address = new byte[addrLength];
            Array.Copy( byteStream, resPos, address, 0, addrLength );
            Address = _enc.GetString(address);            
        }


    }
}
