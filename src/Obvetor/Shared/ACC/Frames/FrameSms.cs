namespace Obvetor.Shared.ACC.Frames
{
	using System;
	using System.Xml;
	using System.Text;

	/// <summary>
	/// Ramka bez xml
	/// </summary>
	public class FrameSmsNoXml : Frames.FrameSms
	{
		public FrameSmsNoXml()
			: base()
		{
			StringBuilder sb = new StringBuilder();
			if (sb.Length > 0)
			{
				_doc.LoadXml(sb.ToString());
			}
			this.Text = _doc.OuterXml;
		}

		public override string ToString()
		{
			return String.Format("Ramka FrameSmsNoXml: {0}", this.Header.CmdNo);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			return new FrameSmsNoXml() { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
		}

		/// <summary>
		/// Identyfikator wiadomosci
		/// </summary>
		public override long GetMsgId()
		{
			// -1 is the message id for a frame that carries no XML payload.
			return -1;
		}
	}

	/// <summary>
	/// Ramka statusu
	/// </summary>
	public class FrameSmsStatus : Frames.FrameSms
	{
		/// <param name="id">Identyfikator wiadomosci</param>
		/// <param name="status">Status</param>
		/// <param name="status_desc">Status w tekscie</param>
		public FrameSmsStatus(long id, int status, string status_desc)
			: base()
		{
			StringBuilder sb = new StringBuilder();
			// The declared encoding matches the windows-1250 Enc that the base constructor sets.
			sb.Append("<?xml version=\"1.0\" encoding=\"windows-1250\"?>");
			sb.Append("<smsstatus>");
			// The numeric values come from Convert.ToString and need no escaping.
			sb.Append("<msgid>" + Convert.ToString(id));
			sb.Append("</msgid>");
			sb.Append("<status>" + Convert.ToString(status));
			sb.Append("</status>");
			// The description is escaped so that characters such as '<' or '&' do not break
			// LoadXml. A null description gives an empty element.
			sb.Append("<status_desc>" + System.Security.SecurityElement.Escape(Convert.ToString(status_desc)));
			sb.Append("</status_desc>");
			sb.Append("</smsstatus>");
			// Parsing the built string checks that it is well-formed. The frame text is then taken
			// from the parsed document.
			_doc.LoadXml(sb.ToString());
			this.Text = _doc.OuterXml;
		}

		public override string ToString()
		{
			return String.Format("Ramka  FrameSmsStatus: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			// The clone is rebuilt from the values read back. The original text then replaces the
			// text produced by the constructor.
			return new FrameSmsStatus(this.GetMsgId(), this.GetStatus(), this.GetStatusDesc()) { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
		}

		/// <summary>
		/// Identyfikator wiadomosci
		/// </summary>
		public override long GetMsgId()
		{
			// These getters have no defaults. A missing element throws NullReferenceException, and
			// non-numeric text throws FormatException.
			return Convert.ToInt64(_doc.SelectSingleNode("smsstatus/msgid").InnerText);
		}

		/// <summary>
		/// Status
		/// </summary>
		public int GetStatus()
		{
			return Convert.ToInt32(_doc.SelectSingleNode("smsstatus/status").InnerText);
		}

		/// <summary>
		/// Status w tekscie
		/// </summary>
		public string GetStatusDesc()
		{
			return _doc.SelectSingleNode("smsstatus/status_desc").InnerText;
		}
	}

	/// <summary>
	/// Ramka statusu
	/// </summary>
	public class FrameSmsStatusReceived : Frames.FrameSms
	{
		/// <param name="id">Identyfikator wiadomosci</param>
		/// <param name="sender">Nadawca</param>
		/// <param name="text">Tekst</param>
		/// <param name="timestamp">Znacznik czasu</param>
		public FrameSmsStatusReceived(long id, string sender, string text, string timestamp)
			: base()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\" encoding=\"windows-1250\"?>");
			sb.Append("<smsstatus>");
			sb.Append("<msgid>" + Convert.ToString(id));
			sb.Append("</msgid>");
			// Sender, text and timestamp are escaped so that free text cannot break the XML. Null
			// values give empty elements.
			sb.Append("<sender>" + System.Security.SecurityElement.Escape(sender));
			sb.Append("</sender>");
			sb.Append("<text>" + System.Security.SecurityElement.Escape(text));
			sb.Append("</text>");
			sb.Append("<timestamp>" + System.Security.SecurityElement.Escape(timestamp));
			sb.Append("</timestamp>");
			sb.Append("</smsstatus>");
			_doc.LoadXml(sb.ToString());
			this.Text = _doc.OuterXml;
		}

		public override string ToString()
		{
			return String.Format("Ramka FrameSmsStatusReceived: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			// The clone is rebuilt from the values read back, then given the original text.
			return new FrameSmsStatusReceived(this.GetMsgId(), this.GetSender(), this.GetText(), this.GetTimestamp()) { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
		}

		/// <summary>
		/// Identyfikator wiadomosci
		/// </summary>
		public override long GetMsgId()
		{
			return Convert.ToInt64(_doc.SelectSingleNode("smsstatus/msgid").InnerText);
		}

		/// <summary>
		/// Nadawca
		/// </summary>
		public string GetSender()
		{
			return _doc.SelectSingleNode("smsstatus/sender").InnerText;
		}

		/// <summary>
		/// Tekst
		/// </summary>
		public string GetText()
		{
			return _doc.SelectSingleNode("smsstatus/text").InnerText;
		}

		/// <summary>
		/// Znacznik czasu
		/// </summary>
		public string GetTimestamp()
		{
			return _doc.SelectSingleNode("smsstatus/timestamp").InnerText;
		}
	}

	/// <summary>
	/// Ramka z wiadomoscia.
	/// </summary>
	public class FrameSmsMessage : Frames.FrameSms
	{
		public FrameSmsMessage(FrameHeader header, byte[] buffer)
			: base(header, buffer)
		{
			// The document created by the base constructor is replaced with a fresh one before
			// parsing.
			_doc = new XmlDocument();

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
		/// Konstruktor
		/// </summary>
		/// <param name="id">Identyfikator wiadomosci</param>
		/// <param name="number">Numer telefonu</param>
		/// <param name="messagebody">Tresc wiadomosci</param>
		public FrameSmsMessage(long id, string number, string messagebody)
			: base()
		{
			XmlDeclaration xmldecl;
			// The message is built through the DOM, so setting InnerText escapes the number and
			// body automatically.
			xmldecl = _doc.CreateXmlDeclaration("1.0", "windows-1250", "yes");
			_doc.AppendChild(xmldecl);

			XmlElement rootsmsstatus = _doc.CreateElement("smsstatus");
			_doc.AppendChild(rootsmsstatus);

			XmlElement msgidElement = _doc.CreateElement("msgid");
			msgidElement.InnerText = Convert.ToString(id);
			rootsmsstatus.AppendChild(msgidElement);

			XmlElement numberElement = _doc.CreateElement("number");
			numberElement.InnerText = number;
			rootsmsstatus.AppendChild(numberElement);

			XmlElement messagebodyElement = _doc.CreateElement("messagebody");
			messagebodyElement.InnerText = messagebody;
			rootsmsstatus.AppendChild(messagebodyElement);

			// The frame text is always the serialized document, including the declaration.
			this.Text = _doc.OuterXml;
		}

		public override string ToString()
		{
			return String.Format("Ramka SmsMessage: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			return new FrameSmsMessage(this.GetMsgId(), this.GetMsgNumber(), this.GetMsgBody()) { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
		}

		/// <summary>
		/// Identyfikator wiadomosci
		/// </summary>
		public override long GetMsgId()
		{
			// The root is matched by any name: a message built here is written under smsstatus, a
			// received one under smsmessage.
			return Convert.ToInt64(_doc.SelectSingleNode("*/msgid").InnerText);
		}

		public string GetMsgNumber()
		{
			return _doc.SelectSingleNode("*/number").InnerText;
		}

		public string GetMsgBody()
		{
			return _doc.SelectSingleNode("*/messagebody").InnerText;
		}
	}

	/// <summary>
	/// Klasa bazowa ramek sms
	/// </summary>
	public abstract class FrameSms : Frames.FrameText
	{
		/// <summary>
		/// Wewnetrzny obiekt zawierajacy wiadomosc w formacie XML
		/// </summary>
		protected XmlDocument _doc;

		/// <summary>
		/// Identyfikator wiadomosci
		/// </summary>
		public abstract long GetMsgId();

		public FrameSms()
			: base()
		{
			// Every SMS frame created locally gets the SMS command class, the preamble and
			// windows-1250 encoding.
			this.Header.CmdClass = CmdClass.ccSMS;
			this.Header.Preambula = "SwD2".ToCharArray();
			this.Enc = Encoding.GetEncoding(1250);

			_doc = new XmlDocument();
		}

		/// <summary>
		/// SMS
		/// </summary>
		public XmlDocument Doc
		{
			get { return _doc; }
		}

		/// <summary>
		/// Tworzy ramkę na podstawie wczytanych danych
		/// </summary>
		public FrameSms(FrameHeader header, byte[] buffer)
			: base(header, buffer)
		{
			this._doc = new XmlDocument();

			string text = SanitizeXmlString(this._text);
			if (!(string.IsNullOrEmpty(text)))
			{
				try
				{
					this._doc.LoadXml(text);
				}
				catch (System.Exception ex)
				{
					throw new BadFrameException(text, "Błąd dekodowania ramki: " + this.GetType().ToString(), ex);
				}
			}
		}

		/// <summary>
		/// Ustawia dokument XML, który posłuży do uzowania treści wiadomości, i aktualnie zawartość ramki w postaci tekstowej
		/// </summary>
		public void SetTextFromXML(XmlDocument document)
		{
			// The text is set through the Text property. Unlike the other frames, a parse failure
			// here is not wrapped and surfaces as XmlException.
			this.Text = document.OuterXml;
			if (!(string.IsNullOrEmpty(this._text)))
			{
				this._doc.LoadXml(this.Text);
			}
		}

		public override string ToString()
		{
			return String.Format("Ramka Sms: {0}", this.Text);
		}
	}
}
