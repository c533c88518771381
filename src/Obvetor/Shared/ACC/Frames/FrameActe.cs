/*
 * Frame whose text is XML: the receiving constructor hands header and buffer to FrameText, then
 * parses the resulting text into an XmlDocument, and the getters read integer fields under the
 * Acte_Frame root. SetTextFromXML goes the other way, storing a document's markup as the text and
 * reparsing it.
 */
using System;
using System.Net.Sockets;
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameActe : FrameText
    {
        private XmlDocument _doc;

        /// <since version="1.0.1.1"/>
        public XmlDocument Doc { get { return _doc; } }

        /// <summary>
        /// A null XmlResolver stops the document from fetching external DTDs or entities referenced
        /// by incoming XML.
        /// </summary>
        public FrameActe() { _doc = new XmlDocument( ); _doc.XmlResolver = null; }
        public FrameActe(FrameHeader header, byte[] buffer): base(header, buffer) 
        {
            _doc = new XmlDocument();
            _doc.XmlResolver = null;

            var xmlText = SanitizeXmlString(_text);

            // Empty text leaves the document empty rather than failing; a parse error is rethrown
            // as BadFrameException carrying the text.
            if (!string.IsNullOrEmpty(xmlText))
            {
                try
                {
                    _doc.LoadXml(xmlText);
                }
                catch (Exception e)
                {
                    throw new BadFrameException(xmlText, "Błąd dekodowania ramki: " + this.GetType(), e);
                }                
            }
        }

        /// <since version="1.0.1.1"/>
        public void SetTextFromXML(XmlDocument document)
        {
            // _doc is rebuilt from the markup instead of referencing the caller's document, so
            // later edits to the argument do not change this frame.
            _text = document.OuterXml;            

            if (!string.IsNullOrEmpty(_text))
            {
                try
                {
                    _doc.LoadXml(_text);
                }
                catch (Exception e)
                {
                    throw new BadFrameException(_text, "Błąd dekodowania ramki: " + this.GetType(), e);
                }
            }
        }

        public override string ToString() { return "Ramka Acte: " + this.Text; }

        /// <since version="1.0.1.1"/>
        public override Object Clone() 
        {
            FrameActe newFrame = new FrameActe();
            newFrame.Header = (FrameHeader)this.Header.Clone();
            newFrame.Text = this._text;
            // CloneNode(true) gives the clone its own document, and the resolver is cleared on it
            // again.
            newFrame._doc = (XmlDocument)this._doc.CloneNode(true);
            newFrame._doc.XmlResolver = null;
            return newFrame;
        }

        #region  przydatne akcesory do pól dokumentu xml
        /// <since version="1.0.1.1"/>
        public int? GetAlarmId()
        {
            // A missing AlarmId element gives null; an element whose text is not an integer,
            // including empty text, makes Convert.ToInt32 throw FormatException. The other getters
            // follow the same rule for their own elements.
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/AlarmId");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }

        /// <since version="1.0.1.1"/>
        public int? GetTotal()
        {
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/Total");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }

        /// <since version="1.0.1.1"/>
        public int? GetDelivered()
        {
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/Delivered");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }

        /// <since version="1.0.1.1"/>
        public int? GetUAnswer1()
        {
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/UAnswer1");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }

        /// <since version="1.0.1.1"/>
        public int? GetUAnswer2()
        {
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/UAnswer2");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }

        /// <since version="1.0.1.1"/>
        public int? GetUAnswer3()
        {
            XmlNode x = _doc.SelectSingleNode("Acte_Frame/UAnswer3");
            if (x != null)
                return Convert.ToInt32(x.InnerText);
            else
                return null;
        }
        #endregion
    }
}
