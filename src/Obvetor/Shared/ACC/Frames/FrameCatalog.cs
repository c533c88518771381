/*
 * Carries the description of a catalog object as XML text. The constructor sanitizes the decoded
 * text and parses it into a private XmlDocument. SetTextFromXML can replace text and document
 * together from a caller's XmlDocument. Unlike the similar frame types, every getter here returns
 * 0 when its element is absent, so a partial document can still be read.
 */
using System;
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramki do przenoszenia opisów obiektów katalogu.
    /// </summary>
    public class FrameCatalog : FrameText
    {
        private XmlDocument _doc;

        /// <summary>
        /// Pozwala korzystać z DOM parsera dostarczanego przez .NET (w celu wydobycia informacji z ramki)
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }
        public FrameCatalog()
        {
            _doc = new XmlDocument();
        }

        public FrameCatalog(FrameHeader header, Byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();
            // Parsing happens only when the sanitized text is non-empty; otherwise _doc stays an
            // empty document and every getter returns 0. Parse errors are wrapped in
            // BadFrameException with the text that failed.
            var strtoParse = SanitizeXmlString(_text);

            if (!string.IsNullOrEmpty(strtoParse))
            {
                try
                {
                    _doc.LoadXml(strtoParse);
                }
                catch (System.Exception exc)
                {
                    throw new BadFrameException(strtoParse, "Błąd dekodowania ramki: " + this.GetType().ToString(), exc);
                }
            }
        }

        public void SetTextFromXML(XmlDocument document)
        {
            // A null document leaves both the text and the parsed document unchanged instead of
            // throwing.
            if (document != null)
            {
                // The text is assigned to _text directly and then reparsed, so _doc always
                // reflects the latest OuterXml. An empty OuterXml keeps the previously parsed
                // document.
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
        }

        public override string ToString()
        {
            return "Ramka Catalog: " + this.Text;
        }

        public override Object Clone()
        {
            FrameCatalog result = new FrameCatalog();
            result.Header = (FrameHeader)Header.Clone();
            result.Text = this._text;
            // CloneNode(true) gives the copy its own full tree, independent of this frame's.
            result._doc = (XmlDocument)this._doc.CloneNode(true);
            return result;
        }

        public double GetCatalogID()
        {
            // A missing ID_CATALOG element yields 0. The same element text is handed to GetDouble
            // otherwise.
            XmlNode node = _doc.SelectSingleNode("Catalog_Frame/ID_CATALOG");
            if (node != null)
            {
                double x = GetDouble(node.InnerText);
                return x;
            }
            return 0;
        }

        public double GetSenderID()
        {
            XmlNode node = _doc.SelectSingleNode("Catalog_Frame/SENDER_ID");
            if (node != null)
            {
                double x = GetDouble(node.InnerText);
                return x;
            }
            return 0;
        }

        public int GetSenderID_PROD()
        {
            XmlNode node = _doc.SelectSingleNode("Catalog_Frame/SENDER_ID_PROD");
            if (node != null)
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException outside the Int32 range; only a missing element maps to 0.
                int x = Convert.ToInt32(node.InnerText);
                return x;
            }
            return 0;
        }
    }
}
