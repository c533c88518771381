/*
 * Holds the fixed 14-byte header that starts every frame and converts it to and from bytes: four
 * preamble bytes, a four-byte Length at offset 4, two-byte sender and recipient addresses at 8 and
 * 10, then one byte each for the command class and number at 12 and 13. The frame classes clone a
 * header into themselves and copy its bytes to the start of their own streams.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC
{
    /// <remarks> 
    /// Klasa FrameHeader zawyera nagłówek danej ramki
    /// 
    /// Preambula        [ 'S' 'w' 'D' '2' ]
    /// Length           LSB   [ .. ]   MSB 
    /// SenderAddress    LSB   MSB   
    /// RecipientAddress LSB   MSB
    /// CmdClass
    /// CmdNo
    /// 
    /// </remarks>
    public class FrameHeader
    {
        public const int PreambulaLength = 4;
        
        public const int LengthPos = 4;
        public const int SenderAddressPos = 8;
        public const int RecipientAddressPos = 10;
        public const int CmdClassPos = 12;
        public const int CmdNoPos = 13;
        
        public const int HeaderLength = 14;

        public static byte[] PreambulaASC = { 0x53,0x77,0x44,0x32 };
        
        protected char[] _preambula = new char[PreambulaLength];
        /// <summary>
        /// A new header counts only its own 14 bytes until a frame sets a larger Length.
        /// </summary>
        protected int _length = HeaderLength;
        protected byte[] _senderAddr = new byte[2];
        protected byte[] _recipientAddr = new byte[2];
        protected CmdClass _cmdClass;
        protected byte _cmdNo;

        #region "Set/Get methods"

        /// <since version="1.0.1.1"/>
        public char[] Preambula { get { return _preambula; } set { _preambula = (char[])value.Clone(); } }
        /// <since version="1.0.1.1"/>
        public int Length { get { return _length; } set { _length = value; } }
        /// <since version="1.0.1.1"/>
        public byte[] SenderAddress { get { return _senderAddr; } set { _senderAddr = value; } }
        /// <since version="1.0.1.1"/>
        public byte[] RecipientAddress { get { return _recipientAddr; } set { _recipientAddr = value; } }
        /// <since version="1.0.1.1"/>
        public CmdClass CmdClass { get { return _cmdClass; } set { _cmdClass = value; } }
        /// <since version="1.0.1.1"/>
        public byte CmdNo { get { return _cmdNo; } set { _cmdNo = value; } }  
        #endregion

        #region constructors
        public FrameHeader() { }
        /// <summary>
        /// The arrays are cloned, so later changes to the caller's arrays do not reach this header.
        /// </summary>
        public FrameHeader(char[] preambula, int length, byte[] senderAddr, byte[] recipientAddr, CmdClass cmdClass, byte cmdNo)
        {
            _preambula = (char[])preambula.Clone();
            _length = length;
            _senderAddr = (byte[])senderAddr.Clone();
            _recipientAddr = (byte[])recipientAddr.Clone();
            _cmdClass = cmdClass;
            _cmdNo = cmdNo;
        }

        /// <summary>
        /// Needs at least 14 bytes, and the address reads fill the arrays created by the field
        /// initialisers. Length is read with BitConverter in the machine's byte order, so on a
        /// little-endian host bytes 0x30,0x00,0x00,0x00 at offsets 4 to 7 give 48.
        /// </summary>
        public FrameHeader(byte[] byteStream)
        {
            _preambula = new char[PreambulaLength];

            for (int i = 0; i < PreambulaLength; i++)
                Preambula[i] = (char)byteStream[i];
            byte[] value = new byte[] { byteStream[LengthPos + 0], byteStream[LengthPos + 1], byteStream[LengthPos + 2], byteStream[LengthPos + 3] };
            Length = BitConverter.ToInt32(value, 0);
            SenderAddress[0] = byteStream[SenderAddressPos];
            SenderAddress[1] = byteStream[SenderAddressPos + 1];
            RecipientAddress[0] = byteStream[RecipientAddressPos];
            RecipientAddress[1] = byteStream[RecipientAddressPos + 1];
            // The cast keeps any byte value, whether or not CmdClass defines it.
            CmdClass = (CmdClass)byteStream[CmdClassPos];
            CmdNo = byteStream[CmdNoPos];
        } 
        #endregion

        #region public 
        /// <since version="1.0.1.1"/>
        public void SetDefault()
        {
            _preambula = new char[4] { 'S', 'w', 'D', '2' };
            _length = HeaderLength;
            _senderAddr = new byte[2];
            _recipientAddr = new byte[2];
            _cmdClass = CmdClass.ccPing;
            _cmdNo = 0x00;
        }

        /// <since version="1.0.1.1"/>
        public byte[] GetByteStream()
        {
            byte[] value = new byte[HeaderLength];
            // Convert.ToByte throws OverflowException for a preamble char above 255.
            byte[] preambula = new byte[] { Convert.ToByte(_preambula[0]), Convert.ToByte(_preambula[1]), Convert.ToByte(_preambula[2]), Convert.ToByte(_preambula[3]) };

            Array.Copy(preambula, value, PreambulaLength);
            // BitConverter.GetBytes(int) yields four bytes, filling offsets 4 to 7 in machine byte
            // order, matching the reading constructor.
            Array.Copy(BitConverter.GetBytes(_length), 0, value, LengthPos, BitConverter.GetBytes(_length).Length);
            value[SenderAddressPos] = _senderAddr[0];
            value[SenderAddressPos + 1] = _senderAddr[1];
            value[RecipientAddressPos] = _recipientAddr[0];
            value[RecipientAddressPos + 1] = _recipientAddr[1];
            value[CmdClassPos] = (byte)_cmdClass;
            value[CmdNoPos] = _cmdNo;
            return value; 
        }

        /// <since version="1.0.1.1"/>
        public Object Clone()
        {
            // The preamble is copied, but both address arrays are shared with the original, so
            // writing an element of one header's address also changes the other's.
            FrameHeader newHeader = new FrameHeader();
            newHeader._preambula = (char[])_preambula.Clone();
            newHeader._cmdClass = _cmdClass;
            newHeader._cmdNo = _cmdNo;
            newHeader._length = _length;
            newHeader._recipientAddr = _recipientAddr;
            newHeader._senderAddr = _senderAddr;
            return newHeader;
        }
        #endregion
    }
}
