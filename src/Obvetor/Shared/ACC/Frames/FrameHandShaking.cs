/*
 * Converts a handshake frame between its bytes and its fields. SetFrame reads the three single
 * bytes and the two Int32 lengths, checks that the text and path fit in the buffer, and then
 * copies them out; GetByteStream writes the same offsets back. The length fields are kept as raw
 * 4-byte arrays and drive both directions, so they must agree with Text and DBPath. Bytes 17 to 19
 * and 28 to 31 are never read and are written as zero.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Handshake between a client and the server (command class ccHandShaking). The client sends it
    /// (CreateFrameIAm, command 2) with its name and ids in the XML text; the server answers with the
    /// client's address byte, the database address in the DBIP element and the database path.
    /// Layout: header (14), Address at 14, Rodzaj at 15, AppType at 16, TextLength (Int32) at 20,
    /// DBPathLength (Int32) at 24, the text (windows-1250) from 32, then the database path.
    /// </summary>
    public class FrameHandShaking : CFrame
    {
        public const int TextPos = 32;

        private byte _address;
        private byte _rodzaj;
        private byte _appType;
        private byte[] _text = new byte[0];
        /// <summary>
        /// GetByteStream copies this many text bytes, not Text.Length, so a caller who changes Text
        /// must also set these bytes, e.g. BitConverter.GetBytes(10) for 10 bytes; a count above
        /// Text.Length makes Array.Copy throw.
        /// </summary>
        private byte[] _textLength = new byte[4];
        private byte[] _dbPath = new byte[0];
        /// <summary>
        /// The same rule holds for DBPath, whose bytes follow the text directly.
        /// </summary>
        private byte[] _dbPathLength = new byte[4];

        public byte Address { get { return _address; } set { _address = value; } }
        public byte Rodzaj { get { return _rodzaj; } set { _rodzaj = value; } }
        public byte AppType { get { return _appType; } set { _appType = value; } }
        public byte[] Text { get { return _text; } set { _text = value; } }
        public byte[] TextLength { get { return _textLength; } set { _textLength = value; } }
        public byte[] DBPath { get { return _dbPath; } set { _dbPath = value; } }
        public byte[] DBPathLength { get { return _dbPathLength; } set { _dbPathLength = value; } }

        internal FrameHandShaking() { }

        internal FrameHandShaking(FrameHeader header, byte[] buffer)
        {
            // The header is cloned, so the frame does not share the caller's header object.
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            int textLength = BitConverter.ToInt32(_textLength, 0);
            int pathLength = BitConverter.ToInt32(_dbPathLength, 0);
            // Example: 10 text bytes and 5 path bytes give 32 + 10 + 5 = 47 bytes, or more when
            // Header.Length is larger, with the extra bytes left zero.
            byte[] bs = new byte[Math.Max(Header.Length, TextPos + textLength + pathLength)];
            Array.Copy(Header.GetByteStream(), 0, bs, 0, FrameHeader.HeaderLength);
            bs[14] = _address;
            bs[15] = _rodzaj;
            bs[16] = _appType;
            Array.Copy(_textLength, 0, bs, 20, 4);
            Array.Copy(_dbPathLength, 0, bs, 24, 4);
            Array.Copy(_text, 0, bs, TextPos, textLength);
            Array.Copy(_dbPath, 0, bs, TextPos + textLength, pathLength);
            return bs;
        }

        public override string ToString()
        {
            return "Ramka HandShaking: " + Encoding.GetEncoding(1250).GetString(_text);
        }

        public override object Clone()
        {
            // Every array is copied, so changing the clone's text or path bytes leaves this frame
            // unchanged.
            return new FrameHandShaking
            {
                Header = (FrameHeader)Header.Clone(),
                _address = _address,
                _rodzaj = _rodzaj,
                _appType = _appType,
                _text = (byte[])_text.Clone(),
                _textLength = (byte[])_textLength.Clone(),
                _dbPath = (byte[])_dbPath.Clone(),
                _dbPathLength = (byte[])_dbPathLength.Clone()
            };
        }

        protected override void SetFrame(byte[] byteStream)
        {
            // A buffer shorter than 28 bytes makes these reads throw an index or argument
            // exception rather than BadFrameException.
            _address = byteStream[14];
            _rodzaj = byteStream[15];
            _appType = byteStream[16];
            _textLength = new byte[4];
            Array.Copy(byteStream, 20, _textLength, 0, 4);
            _dbPathLength = new byte[4];
            Array.Copy(byteStream, 24, _dbPathLength, 0, 4);
            int textLength = BitConverter.ToInt32(_textLength, 0);
            int pathLength = BitConverter.ToInt32(_dbPathLength, 0);
            // Checked before any copy: e.g. a 40-byte buffer with text length 10 and path length 0
            // needs 42 bytes and is rejected.
            if (textLength < 0 || pathLength < 0 || TextPos + textLength + pathLength > byteStream.Length)
                throw new BadFrameException("Błąd dekodowania ramki: HandShaking");
            _text = new byte[textLength];
            Array.Copy(byteStream, TextPos, _text, 0, textLength);
            _dbPath = new byte[pathLength];
            Array.Copy(byteStream, TextPos + textLength, _dbPath, 0, pathLength);
        }
    }
}
