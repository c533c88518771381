namespace Obvetor.Shared.ACC.Frames
{
    using System;
    using System.Xml;

    /// <summary>
    /// Ramka PLICBD.
    /// </summary>
    public class FramePLICBD : Frames.FrameText
    {
        /// <summary>
        /// Parsed form of the frame text. Its root element is SwdPLICBDRequest.
        /// </summary>
        private XmlDocument _doc;

        /// <summary>
        /// Obiekt wewnętrzny z wiadomością w formacie XML.
        /// </summary>
        public XmlDocument Doc
        {
            get { return this._doc; }
        }

        public FramePLICBD()
            : base()
        {
            this._doc = new XmlDocument();
        }

        /// <summary>
        /// Tworzy ramkę na podstawie wczytanych danych
        /// </summary>
        public FramePLICBD(FrameHeader header, byte[] buffer)
            : base(header, buffer)
        {
            this._doc = new XmlDocument();

            // The text is sanitized before parsing. An empty result leaves the document empty, and
            // both getters then throw.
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
        /// Ustawia dokument XML, który posłuży do uzowania treści wiadomości, i aktualnie zawartość ramki w postaci tekstowej.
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
            return String.Format("Ramka PLICBD: {0}", this.Text);
        }

        /// <summary>
        /// Klonuje ramkę
        /// </summary>
        /// <returns>Zwraca skopiowaną ramkę</returns>
        public override Object Clone()
        {
            FramePLICBD frame = new FramePLICBD() { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
            frame._doc = (XmlDocument)this._doc.CloneNode(true);
            return frame;
        }

        public string GetCaller()
        {
            // There is no default here. A missing Caller element causes a NullReferenceException,
            // so the request must contain it.
            return this._doc.SelectSingleNode("SwdPLICBDRequest/Caller").InnerText;
        }

        public DateTime GetDateOfCall()
        {
            // The date is parsed with the current culture. Text that does not parse throws
            // FormatException, and a missing element throws NullReferenceException.
            return DateTime.Parse(this._doc.SelectSingleNode("SwdPLICBDRequest/DateOfCall").InnerText);
        }
    }
}
