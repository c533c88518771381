/*
 * Carries a message from the mobile system as XML text. The constructor sanitizes the decoded text
 * and parses it into a private XmlDocument. SetTextFromXML replaces both from a caller's
 * XmlDocument. The getters read fixed children of the message root, and each one requires its
 * element to be present.
 */
using System;
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Informacja z systemu mobilnego.
    /// </summary>

    public class FrameMessage : FrameText
    {
        private XmlDocument _doc;

        /// <summary>
        /// Pozwala korzystać z DOM parsera dostarczanego przez .NET (w celu wydobycia informacji z ramki)
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }

        public FrameMessage()
        {
            _doc = new XmlDocument();
        }

        public FrameMessage(FrameHeader header, Byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();
            // Parsing runs only for non-empty sanitized text. Malformed XML becomes
            // BadFrameException, carrying the text and the frame type.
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
        /// The text goes through the Text property, and LoadXml errors are not wrapped here, so
        /// malformed input surfaces as the XmlException itself rather than BadFrameException.
        /// document must not be null.
        /// </summary>
        public void SetTextFromXML(XmlDocument document)
        {
            this.Text = document.OuterXml;
            if (!string.IsNullOrEmpty(this.Text))
            {
                _doc.LoadXml(this.Text);
            }
        }

        public override string ToString()
        {
            return "Ramka Message: " + this.Text;
        }

        public override Object Clone()
        {
            FrameMessage result = new FrameMessage();
            result.Header = (FrameHeader)Header.Clone();
            result.Text = this._text;
            // CloneNode(true) copies the full tree, so the clone's DOM is independent.
            result._doc = (XmlDocument)this._doc.CloneNode(true);
            return result;
        }
        //==============================
        public double GetMsgId()
        {
            // A missing msgId element makes SelectSingleNode return null, and reading InnerText
            // throws; the same holds for every getter below.
            return GetDouble(_doc.SelectSingleNode("message/msgId").InnerText);
        }

        public int GetMsgIdProd()
        {
            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // beyond the Int32 range.
            int a = Convert.ToInt32(_doc.SelectSingleNode("message/msgIdProd").InnerText);
            return a;
        }

        public Int64 GetMsgTypeCatId()
        {
            Int64 a = Convert.ToInt64(_doc.SelectSingleNode("message/msgTypeCatId").InnerText);

            return a;
        }

        public string GetTitle()
        {
            // InnerText is already a string, so Convert.ToString returns it unchanged; an empty
            // element yields an empty string.
            string a = Convert.ToString(_doc.SelectSingleNode("message/msgTitle").InnerText);

            return a;
        }

        public string GetContent()
        {
            string a = Convert.ToString(_doc.SelectSingleNode("message/msgContent").InnerText);

            return a;
        }

    }
}
