/*
 * Handles moving objects through an XML text frame. The constructor sanitizes the decoded text and
 * parses it into a private XmlDocument. SetTextFromXML replaces text and document together from a
 * caller's XmlDocument. The getters read sender and user identifiers from fixed children of the
 * User_Frame root, and each one requires its element to be present.
 */
using System;
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Ramki do obsługi przemieszczających się obiektów.
    /// </summary>
    public class FrameUser : FrameText
    {
        private XmlDocument _doc;

        /// <summary>
        /// Pozwala korzystać z DOM parsera dostarczanego przez .NET (w celu wydobycia informacji z ramki)
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }
        
        public FrameUser()
        {
            _doc = new XmlDocument();
        }

        public FrameUser(FrameHeader header, Byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();
            // Parsing is skipped for empty sanitized text, leaving an empty document. Malformed
            // XML becomes BadFrameException, carrying the text and the frame type.
            var strtoParse= SanitizeXmlString(_text);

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
        /// document must not be null. Its OuterXml is kept in _text and reparsed, so the frame
        /// never holds a reference to the caller's document.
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
            return "Ramka User: " + this.Text;
        }

        public override Object Clone()
        {
            FrameUser result = new FrameUser();
            result.Header = (FrameHeader)this.Header.Clone();
            result.Text = this._text;
            // XmlNode.Clone copies the node with its whole subtree, so the copy's DOM changes
            // independently.
            result._doc = (XmlDocument)this._doc.Clone();
            return result;
        }

        public double GetSenderID()
        {
            // A missing element makes SelectSingleNode return null and InnerText throw; the same
            // holds for every getter below.
            double x = GetDouble(_doc.SelectSingleNode("User_Frame/SENDER_ID").InnerText);
            return x;
        }

        public int GetSenderID_PROD()
        {
            return Convert.ToInt32(_doc.SelectSingleNode("User_Frame/SENDER_ID_PROD").InnerText);
        }
        
        public Double GetUserID()
        {
            double x = GetDouble(_doc.SelectSingleNode("User_Frame/ID_USER").InnerText);

            return x;
        }

        public int GetUserID_PROD()
        {

            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // outside the Int32 range.
            return Convert.ToInt32(_doc.SelectSingleNode("User_Frame/ID_PROD_USER").InnerText);

        }
 
    }

}
