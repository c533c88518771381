namespace Obvetor.Shared.ACC.Frames
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	/// <summary>
	/// Ramka DTG
	/// </summary>
	public class FrameDTG : Frames.FrameText
	{
		/// <summary>
		/// Parsed form of the frame text. Its root element is DTG_Frame.
		/// </summary>
		private XmlDocument _doc;

		/// <summary>
		/// Obiekt wewnętrzny z wiadomością w formacie XML.
		/// </summary>
		public XmlDocument Doc
		{
			get { return this._doc; }
		}

		public FrameDTG()
			: base()
		{
			this._doc = new XmlDocument();
		}

		/// <summary>
		/// Tworzy ramkę na podstawie wczytanych danych
		/// </summary>
		public FrameDTG(FrameHeader header, byte[] buffer)
			: base(header, buffer)
		{
			this._doc = new XmlDocument();

			// The text is sanitized before parsing. An empty result leaves the document empty, so
			// getters return their defaults.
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
			return String.Format("Ramka DTG: {0}", this.Text);
		}

		/// <summary>
		/// Klonuje ramkę
		/// </summary>
		/// <returns>Zwraca skopiowaną ramkę</returns>
		public override Object Clone()
		{
			FrameDTG clone = new FrameDTG() { Header = (FrameHeader)this.Header.Clone(), Text = _text };
			clone._doc = (XmlDocument)this._doc.CloneNode(true);
			return clone;
		}

		/// <summary>
		/// Adres MAC modułu DTG
		/// </summary>
		public string GetAddress()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DtgID");
			if (node != null) return node.InnerText;
			return "";
		}

		/// <summary>
		/// Identyfikator usługobiorcy systemu EzD
		/// </summary>
		public double GetSenderID()
		{
			// Absence gives 0. Integer getters such as the next one throw FormatException on a
			// present but empty element.
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/ID_JEDN");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Identyfikator usługobiorcy systemu EzD
		/// </summary>
		public int GetSenderID_PROD()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/ID_PROD_JEDN");
			if (node != null) return Convert.ToInt32(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Identyfikator systemu EzD
		/// </summary>
		public double GetID()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/ID_BSIS");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Identyfikator systemu EzD
		/// </summary>
		public int GetIdProd()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/ID_PROD_BSIS");
			if (node != null) return Convert.ToInt32(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Tresc wiadomosci
		/// </summary>
		public string GetMessage()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/MsgToBase");
			if (node != null) return node.InnerText;
			return "";
		}

		/// <summary>
		/// Tresc wiadomosci
		/// </summary>
		public string GetTextToSend()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/TextToSend");
			if (node != null) return node.InnerText;
			return "";
		}

		/// <summary>
		/// Wiarygodność
		/// </summary>
		public bool IsValid()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/GPS_VALID");
			// An absent element counts as not valid. Any text other than exactly "0", including an
			// empty string, counts as valid.
			return (node != null) && node.InnerText != "0";
		}

		/// <summary>
		/// Czas lokalizacji gps
		/// </summary>
		public DateTime GetDateTime()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/LOG_TIME");
			// LOG_TIME is an OLE Automation date, counted in days from 30 Dec 1899. For example,
			// 2.5 is 1 Jan 1900 12:00. A missing element gives the current local time, which
			// callers cannot tell apart from a real fix.
			if (node != null) return DateTime.FromOADate(GetDouble(node.InnerText));
			return DateTime.Now;
		}

		/// <summary>
		/// Wspolrzedna geograficzna
		/// </summary>
		public double GetLongitude()
		{
			// WSP_X is returned as the longitude, and WSP_Y below as the latitude.
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/WSP_X");
            if (node != null)
            {
                return GetDouble(node.InnerText);
            }
			return 0;
		}

		/// <summary>
		/// Wspolrzedna geograficzna
		/// </summary>
		public double GetLatitude()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/WSP_Y");
            if (node != null)
            {
                return GetDouble(node.InnerText);
            }
			return 0;
		}

		/// <summary>
		/// Wspolrzedna geograficzna
		/// </summary>
		public string GetLongitudeAsString()
		{
			// The string versions read the differently named WspX and WspY elements, not WSP_X and
			// WSP_Y.
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/WspX");
			if (node != null) return node.InnerText;
			return "";
		}

		/// <summary>
		/// Wspolrzedna geograficzna
		/// </summary>
		public string GetLatitudeAsString()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/WspY");
			if (node != null) return node.InnerText;
			return "";
		}

		/// <summary>
		/// Prędkość
		/// </summary>
		public double GetSpeed()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/SPEED");
            if (node != null)
            {
                return GetDouble(node.InnerText);                
            }
			return 0;
		}

		/// <summary>
		/// Kierunek
		/// </summary>
		public double GetBearing()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/COURSE");
			if (node != null)
            {
                return GetDouble(node.InnerText); 
            }
			return 0;
		}

		/// <summary>
		/// Status
		/// </summary>
		public int GetStatus()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/STATUS");
			// Absence gives 0. A present but non-numeric value throws.
			if (node != null) return Convert.ToInt32(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Ilosc urzadzen przyczepionych do modulu AirInterfacea
		/// </summary>
		public int GetDeviceCount()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE_COUNT");
			if (node != null) return Convert.ToInt32(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Ostatni potwierdzony status
		/// </summary>
		public string GetLastDescription()
		{
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/LastDescription");
			if (node != null) return Convert.ToString(node.InnerText);
			return "";
		}

		/// <summary>
		/// Identyfikator urzadzenia podlaczonego do modułu two-way
		/// </summary>
		/// <param name="devNum">Numer urzadzenia</param>
		/// <returns>Identyfikator urzadzenia</returns>
		public double GetDeviceID(int devNum)
		{
			// DEVICE_COUNT is read again on every call. An index at or above that count gives 0
			// without querying the document. Negative indexes are not rejected here.
			if (devNum >= GetDeviceCount()) return 0;
			// Devices are matched by their "no" attribute, not by position. devNum is an int, so
			// inserting it into the XPath cannot break the quoting.
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE[@no=\"" + devNum + "\"]/ID");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Typ urzadzenia podlaczonego do modułu two-way
		/// </summary>
		public double GetDeviceType(int devNum)
		{
			// Same bounds rule as GetDeviceID. Out of range or missing values give 0.
			if (devNum >= GetDeviceCount()) return 0;
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE[@no=\"" + devNum + "\"]/TYPE");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Wartosc urzadzenia podlaczonego do modułu
		/// </summary>
		public double GetDeviceValueFloat(int devNum)
		{
			if (devNum >= GetDeviceCount()) return 0;
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE[@no=\"" + devNum + "\"]/FVALUE");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Wartosc urzadzenia podlaczonego do modułu
		/// </summary>
		public double GetDeviceValueInt(int devNum)
		{
			if (devNum >= GetDeviceCount()) return 0;
			// The integer value is still read and returned as a double.
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE[@no=\"" + devNum + "\"]/IVALUE");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}

		/// <summary>
		/// Port urzadzenia podlaczonego do modułu two-way
		/// </summary>
		public double GetDevicePort(int devNum)
		{
			if (devNum >= GetDeviceCount()) return 0;
			XmlNode node = _doc.SelectSingleNode("DTG_Frame/DEVICE[@no=\"" + devNum + "\"]/PORT");
			if (node != null) return GetDouble(node.InnerText);
			return 0;
		}
	}
}
