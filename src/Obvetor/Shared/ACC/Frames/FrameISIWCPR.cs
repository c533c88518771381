/*
 * Carries a record about events added through the ISIWCP interface, as XML text. The constructor
 * sanitizes the decoded text and parses it into a private XmlDocument. SetTextFromXML replaces
 * text and document together from a caller's XmlDocument. Each getter reads one direct child of
 * the ISIWCPR root and converts it, falling back to 0, or an empty string for CprEventId, when the
 * element is absent.
 */
using System;
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramka z informacją o zdarzeniach dodanych w interfejsie ISIWCP
    /// </summary>

    public class FrameISIWCPR : FrameText
    {
        private XmlDocument _doc;

        /// <summary>
        /// Pozwala korzystać z DOM parsera dostarczanego przez .NET (w celu wydobycia informacji z ramki)
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }

        public FrameISIWCPR()
        {
            _doc = new XmlDocument();
        }

        public FrameISIWCPR(FrameHeader header, Byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();
            // Empty sanitized text leaves _doc empty, so every getter returns its default.
            // Malformed XML is rethrown as BadFrameException with the text that failed.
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

        /// <summary>
        /// document must not be null. Its OuterXml is stored and reparsed into this frame's own
        /// document, which keeps Text and Doc consistent.
        /// </summary>
        public void SetTextFromXML(XmlDocument document)
        {
            _text = document.OuterXml;

            if (!string.IsNullOrEmpty(_text))
            {
                try
                {
                    _doc.LoadXml(_text);
                }
                catch (System.Exception exc)
                {
                    throw new BadFrameException(_text, "Błąd dekodowania ramki: " + this.GetType().ToString(), exc);
                }
            }
        }

        public override string ToString()
        {
            return "Ramka ISIWCPR: " + Text;
        }

        public override object Clone()
        {
            FrameISIWCPR result = new FrameISIWCPR();
            result.Header = (FrameHeader)Header.Clone();
            result.Text = this._text;
            // CloneNode(true) gives the copy an independent DOM, so edits through one frame's Doc
            // do not show in the other.
            result._doc = (XmlDocument)this._doc.CloneNode(true);
            return result;
        }

        public long GetId()
        {
            // Only a missing element maps to 0. Text that is not a number makes Convert.ToInt64
            // throw FormatException, and values outside Int64 throw OverflowException.
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/Id");
            if (a != null)
                return Convert.ToInt64(a.InnerText);
            else
                return 0;
        }

        public long GetRecordVersion()
        {
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/RecVerNo");
            if (a != null)
                return Convert.ToInt64(a.InnerText);
            else
                return 0;
        }

        public int GetTask()
        {
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/Task");

            // Convert.ToInt32 raises FormatException or OverflowException for text that is not an
            // Int32, as in the other numeric getters.
            if (a != null)
                return Convert.ToInt32(a.InnerText);

            return 0;
        }

        public int GetOperationState()
        {
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/OperationState");

            if (a != null)
                return Convert.ToInt32(a.InnerText);

            return 0;
        }

        public int GetSequenceNo()
        {
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/SequenceNo");
            if (a != null)
                return Convert.ToInt32(a.InnerText);
            else
                return 0;
        }

        public string GetCprEventId()
        {
            // A missing element gives an empty string rather than null, so callers can use the
            // result without a null check.
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/CprEventId");

            if (a != null)
                return a.InnerText;
            else
                return "";
        }

        public long GetSwdIncId()
        {
            XmlNode a = _doc.SelectSingleNode("ISIWCPR/SwdIncId");
            if (a != null)
                return Convert.ToInt64(a.InnerText);
            else
                return 0;
        }

    }

}
