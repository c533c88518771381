/*
 * Handles an administrative frame whose payload is XML text. The FrameText base turns the buffer
 * into _text, and the constructor cleans that text with SanitizeXmlString and parses it into a
 * private XmlDocument. The getters read sender identifiers from that document. SetTextFromXML goes
 * the other way, replacing both the text and the parsed document from a caller's XmlDocument.
 */
using System;
using System.Xml;
namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramka z informacją o zmianie stanu serwera.
    /// </summary>
    public class FrameAdm : FrameText
    {

		private XmlDocument _doc;
        /// <summary>
        /// Pozwala korzystać z DOM parsera dostarczanego przez .NET (w celu wydobycia informacji z ramki)
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }

        public FrameAdm()
        {
            _doc = new XmlDocument();
        }

        public FrameAdm(FrameHeader header, Byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();
            // Empty text skips parsing, so the frame keeps an empty document instead of failing.
            // Malformed XML is rethrown as BadFrameException, carrying the sanitized text and the
            // concrete frame type.
            var strToParse = SanitizeXmlString(_text);

            if (!string.IsNullOrEmpty(strToParse))
            {
                try
                {
                    _doc.LoadXml(strToParse);
                }
                catch (System.Exception exc)
                {
                    throw new BadFrameException(strToParse, "Błąd dekodowania ramki: " + this.GetType().ToString(), exc);
                }
            }
        }

        /// <summary>
        /// document must not be null. Its OuterXml is stored and parsed anew into this frame's own
        /// document, so later edits to the passed document do not reach the frame.
        /// </summary>
        public void SetTextFromXML(XmlDocument document)
        {
            this._text = document.OuterXml;

            if (!string.IsNullOrEmpty(this._text))
            {
                try
                {
                    _doc.LoadXml(this._text);
                }
                catch (System.Exception exc)
                {
                    throw new BadFrameException(this._text, "Błąd dekodowania ramki: " + this.GetType().ToString(), exc);
                }
            }
        }

        public override string ToString()
        {
            return "Ramka Adm: " + this.Text;
        }

        public override Object Clone()
        {
            FrameAdm result = new FrameAdm();
            result.Header = (FrameHeader)this.Header.Clone();
            result.Text = this._text;
            // CloneNode(true) copies the whole tree, so the clone's DOM can change without
            // affecting this frame.
            result._doc = (XmlDocument)this._doc.CloneNode(true);
            return result;
        }

        public double GetSenderID()
        {
            // Both getters need their element under the Adm_Frame root. When it is missing,
            // SelectSingleNode returns null and reading InnerText throws.
            double x = GetDouble(_doc.SelectSingleNode("Adm_Frame/SENDER_ID").InnerText);
            return x;
        }

        public int GetSenderID_PROD()
        {

            return Convert.ToInt32(_doc.SelectSingleNode("Adm_Frame/SENDER_ID_PROD").InnerText);

        }

    }

}
