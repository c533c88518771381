using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// A frame whose payload is text. Layout: the 14-byte header, two zero bytes, the text's byte
    /// count (Int32) at offset 16 and the text in Enc from offset 20, so Header.Length is 20 plus
    /// the byte count. The frames that carry XML derive from it.
    /// </summary>
    public class FrameText : CFrame
    {
        public const int TextLengthPos = 16;
        public const int TextPos = 20;

        protected string _text = string.Empty;
        protected int _textLength;
        /// <summary>
        /// Code page 1250 unless a caller sets another; a received frame is read in it too.
        /// </summary>
        private Encoding _enc = Encoding.GetEncoding(1250);

        public string Text { get { return _text; } set { _text = value; } }
        public int TextLength { get { return _textLength; } set { _textLength = value; } }
        public Encoding Enc { get { return _enc; } set { _enc = value; } }

        public FrameText() { }

        public FrameText(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            byte[] text = _enc.GetBytes(_text ?? string.Empty);
            byte[] result = new byte[TextPos + text.Length];
            Array.Copy(Header.GetByteStream(), 0, result, 0, FrameHeader.HeaderLength);
            Array.Copy(BitConverter.GetBytes(text.Length), 0, result, TextLengthPos, 4);
            Array.Copy(text, 0, result, TextPos, text.Length);
            return result;
        }

        public override string ToString() { return "Ramka Text: " + _text; }

        public override Object Clone()
        {
            FrameText frame = new FrameText();
            frame.Header = (FrameHeader)this.Header.Clone();
            frame._text = _text;
            frame._textLength = _textLength;
            frame._enc = _enc;
            return frame;
        }

        protected override void SetFrame(byte[] byteStream)
        {
            _textLength = BitConverter.ToInt32(byteStream, TextLengthPos);
            if (_textLength < 0 || TextPos + _textLength > byteStream.Length)
                throw new BadFrameException("Błąd dekodowania ramki: długość tekstu " + _textLength);
            _text = _enc.GetString(byteStream, TextPos, _textLength);
        }

        /// <summary>
        /// Drops the characters that XML 1.0 does not allow, so that LoadXml does not fail on them.
        /// </summary>
        protected static string SanitizeXmlString(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return xml;
            StringBuilder sb = new StringBuilder(xml.Length);
            foreach (char c in xml)
            {
                if (c == 0x9 || c == 0xA || c == 0xD || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD) || char.IsSurrogate(c))
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
