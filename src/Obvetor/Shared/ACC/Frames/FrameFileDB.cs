namespace Obvetor.Shared.ACC.Frames
{
	using System;
	using System.Xml;
	/// <summary>
	/// Ramka FileDB.
	/// </summary>
	public class FrameFileDB : Frames.FrameText
	{
		/// <summary>
		/// Parsed form of the frame text. It must be reloaded whenever the text changes.
		/// </summary>
		private XmlDocument _doc;

		/// <summary>
		/// Obiekt wewnętrzny z wiadomością w formacie XML.
		/// </summary>
		public XmlDocument Doc
		{
			get { return this._doc; }
		}

		public FrameFileDB()
			: base()
		{
			this._doc = new XmlDocument();
		}

		/// <summary>
		/// Tworzy ramkę na podstawie wczytanych danych
		/// </summary>
		public FrameFileDB(FrameHeader header, byte[] buffer)
			: base(header, buffer)
		{
			this._doc = new XmlDocument();

			// The text is sanitized before parsing. An empty result leaves the document empty,
			// with no error raised.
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
		public void SetTextFromXML(System.Xml.XmlDocument document)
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
			return String.Format("Ramka FrameFileDB: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			// The new frame gets a copy of the header, the text string and a deep copy of Doc.
			FrameFileDB clone = new FrameFileDB() { Header = (FrameHeader)this.Header.Clone(), Text = _text };
			clone._doc = (XmlDocument)this._doc.CloneNode(true);
			return clone;
		}
	}
}
