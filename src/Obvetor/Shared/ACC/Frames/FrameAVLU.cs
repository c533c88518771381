namespace Obvetor.Shared.ACC.Frames
{
    using System;
    using System.Xml;
    using System.Web;

    /// <summary>
    /// Ramka z wiadomością XML AVLU
    /// </summary>
    public class FrameAVLU : Frames.FrameText
    {
        /// <summary>
        /// Parsed form of the frame text. Its root element is AVLU_Frame.
        /// </summary>
        private XmlDocument _doc;

        /// <summary>
        /// Obiekt wewnętrzny z wiadomością w formacie XML.
        /// </summary>
        public XmlDocument Doc
        {
            get { return this._doc; }
        }

        public FrameAVLU()
            : base()
        {
            this._doc = new XmlDocument();
        }

        /// <summary>
        /// Tworzy ramkę na podstawie wczytanych danych
        /// </summary>
        public FrameAVLU(FrameHeader header, byte[] buffer)
            : base(header, buffer)
        {
            this._doc = new XmlDocument();

            // The text is sanitized before parsing. An empty result leaves the document empty, so
            // the ids come back null.
            string text = SanitizeXmlString(this._text);
            if (!(string.IsNullOrEmpty(text)))
            {
                try
                {
                    this._doc.LoadXml(text);
                }
                catch (System.Exception ex)
                {
                    // Parse failures are wrapped in BadFrameException together with the sanitized
                    // text.
                    throw new BadFrameException(text, "Błąd dekodowania ramki: " + this.GetType().ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Ustawia dokument XML, który posłuży do uzowania treści wiadomości, i aktualnie zawartość ramki w postaci tekstowej
        /// </summary>
        public void SetTextFromXML(XmlDocument document)
        {
            // The text is assigned before parsing, so a failed LoadXml leaves the new text next to
            // the old document.
            this._text = document.OuterXml;
            if (!(string.IsNullOrEmpty(this._text)))
            {
                try
                {
                    this._doc.LoadXml(this._text);
                }
                catch (System.Exception ex)
                {
                    throw new BadFrameException(this._text, "Błąd dekodowania ramki: " + this.GetType().ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Tekstowa reprezentacja ramki.
        /// </summary>
        public override String ToString()
        {
            return String.Format("Ramka AVLU: {0}", this.Text);
        }

        /// <summary>
        /// Klonuje ramkę
        /// </summary>
        /// <returns>Zwraca skopiowaną ramkę</returns>
        public override Object Clone()
        {
            FrameAVLU clone = new FrameAVLU() { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
            clone._doc = (XmlDocument)this._doc.CloneNode(true);
            return clone;
        }

        public Nullable<long> GetDeviceId()
        {
            XmlNode node = _doc.SelectSingleNode("AVLU_Frame/DeviceId");
            // Null means only that the element is absent. A present but empty element throws
            // FormatException.
            if (node != null) return Convert.ToInt64(node.InnerText);
            return null;
        }

        public Nullable<long> GetRecordId()
        {
            XmlNode node = _doc.SelectSingleNode("AVLU_Frame/RecordId");
            if (node != null) return Convert.ToInt64(node.InnerText);
            return null;
        }

        public string GetDataNamespace()
        {
            XmlNode node = _doc.SelectSingleNode("AVLU_Frame/DataNamespace");
            if (node != null) return node.InnerText;
            // An absent element gives an empty string, not null.
            return String.Empty; 
        }

        public string GetXmlData()
        {
            XmlNode node = _doc.SelectSingleNode("AVLU_Frame/XmlData");
            // InnerXml keeps any child markup, and HtmlDecode then turns entity-escaped content
            // back into raw text. For example, "&lt;a&gt;" becomes "<a>".
            if (node != null) return HttpUtility.HtmlDecode(node.InnerXml);
            return String.Empty;
        }
    }
}
