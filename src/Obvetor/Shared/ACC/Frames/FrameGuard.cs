/*
 * Handles a text frame whose text holds one character per byte, starting at byte 14 of the raw
 * buffer. SetFrame builds the text from those bytes and GetByteStream writes it back at the same
 * offset after the header bytes. SetTextFromXML only stores the serialized XML as text and does
 * not parse it.
 */
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameGuard : FrameText
    {
        public FrameGuard()
        {
        }
        public FrameGuard(FrameHeader header, byte[] buffer)
            : base(header, buffer)
        {
            // The header is cloned so that changes to this frame never reach the caller's header
            // object.
            _header = (FrameHeader)header.Clone();

            _text = string.Empty;
            SetFrame(buffer);
        }

        public void SetTextFromXML(XmlDocument document)
        {
            _text = document.OuterXml;
        }

        public override string ToString()
        {
            return "Ramka Guard: " + Text;
        }

        public override object Clone()
        {
            return new FrameGuard
            {
                Header = (FrameHeader)Header.Clone(),
                Text = _text
            };
        }

        public override byte[] GetByteStream()
        {
            // The buffer holds 18 bytes plus the text, but the text starts at offset 14, so the
            // last four bytes stay zero. Casting each char to byte keeps only its low 8 bits.
            var bs = new byte[18 + _text.Length];
            System.Array.Copy(Header.GetByteStream(), 0, bs, 0, FrameHeader.HeaderLength);

            for (int i = 0; i < _text.Length; i++)
            {
                bs[14 + i] = (byte)_text[i];
            }

            return bs;
        }

        protected override void SetFrame(byte[] byteStream)
        {
            // A buffer shorter than 14 bytes gives a negative text length, so the loop never runs
            // and the text stays empty. Each byte becomes the char with the same code from 0 to
            // 255.
            _header.Length = byteStream.Length;
            _textLength = byteStream.Length - 14;
            for (int i = 0; i < _textLength; i++)
            {
                // Characters are appended to any text already set, so the constructor clears the
                // text that the base constructor set before reading the buffer again.
                _text += ((char)byteStream[14 + i]).ToString();
            }
        }
    }
}
