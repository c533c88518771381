/*
 * Wraps an XML payload whose root element is ERemiza_Frame and exposes typed readers for its child
 * elements. Both constructors and SetTextFromXML keep _text and the parsed _doc in step, and every
 * getter reads only _doc, so a frame with empty text yields each getter's default. Numeric getters
 * turn a missing or empty element into 0L, while the string and list getters return null.
 */
namespace Obvetor.Shared.ACC.Frames
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml;

	/// <summary>
	/// Ramka ERemiza.
	/// </summary>
	public class FrameERemiza : Frames.FrameText
	{
		private XmlDocument _doc;

		/// <summary>
		/// Obiekt wewnętrzny z wiadomością w formacie XML.
		/// </summary>
		public XmlDocument Doc
		{
			get { return this._doc; }
		}

		public FrameERemiza() : base()
		{
			this._doc = new XmlDocument();
		}

		/// <summary>
		/// Tworzy ramkę na podstawie wczytanych danych
		/// </summary>
		public FrameERemiza(FrameHeader header, byte[] buffer)
			: base(header, buffer)
		{
			this._doc = new System.Xml.XmlDocument();

			// Text goes through SanitizeXmlString before parsing; when nothing is left, _doc stays
			// empty and no exception is raised.
			string text = SanitizeXmlString(this._text);
			if (!(string.IsNullOrEmpty(text)))
			{
				try
				{
					this._doc.LoadXml(text);
				}
				catch (System.Exception ex)
				{
					// Any parse failure is rethrown as BadFrameException carrying the sanitized
					// text and the runtime type name.
					throw new BadFrameException(text, "Błąd dekodowania ramki: " + this.GetType().ToString(), ex);
				}
			}
		}

		/// <summary>
		/// Ustawia dokument XML, który posłuży do uzowania treści wiadomości, i aktualnie zawartość ramki w postaci tekstowej
		/// </summary>
		public void SetTextFromXML(System.Xml.XmlDocument document)
		{
			// _text is assigned before parsing, and the caller's document is serialized and
			// reparsed into this frame's own _doc rather than kept.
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
			return String.Format("Ramka FrameERemiza: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			FrameERemiza copy = new FrameERemiza() { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
			// XmlDocument.Clone copies the whole tree, so later edits to either frame's Doc leave
			// the other untouched.
			copy._doc = (XmlDocument)this._doc.Clone();
			return copy;
		}

        public long GetId()
        {
            XmlNode node = _doc.SelectSingleNode("ERemiza_Frame/Id");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
            {
                return Convert.ToInt64(node.InnerText);
            }
            return 0L;
        }

        public long GetRecordVersion()
        {
            XmlNode node = _doc.SelectSingleNode("ERemiza_Frame/RecVerNo");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
            {
                return Convert.ToInt64(node.InnerText);
            }
            return 0L;
        }

        public long GetOuId()
        {
            XmlNode node = _doc.SelectSingleNode("ERemiza_Frame/OuId");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
            {
                return Convert.ToInt64(node.InnerText);
            }
            return 0L;
        }

        public string GetBsisName()
        {
            XmlNode node = _doc.SelectSingleNode("ERemiza_Frame/BsisName");
            if (node != null)
            {
                // An element that is present but empty yields an empty string, not null.
                return node.InnerText;
            }
            return null;
        }

        public List<long> GetActiveOuIdList()
        {
            XmlNode node = _doc.SelectSingleNode("ERemiza_Frame/ActiveOuIdList");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
            {
                // Entries may be separated by commas or semicolons and are trimmed, so "12, 7;;30"
                // gives 12, 7 and 30. A non-numeric entry makes long.Parse throw.
                return node.InnerText.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(id => long.Parse(id.Trim())).ToList();
            }
            return null;
        }
	}
}
