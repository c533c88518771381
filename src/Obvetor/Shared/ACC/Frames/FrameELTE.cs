/*
 * Wraps a text frame whose text is XML and exposes individual values from it. The constructor that
 * takes a buffer parses the sanitized frame text into _doc. SetTextFromXML parses a caller's
 * document into _doc instead. Each getter then selects one node under the root element elte by
 * XPath and converts its text with GetDouble, Convert.ToInt32 or DateTime.FromOADate. A missing
 * node yields 0, or the current time for the date getters.
 */
using System.Xml;

namespace Obvetor.Shared.ACC.Frames
{
    public class FrameELTE : FrameText
    {
        /// <summary>
        /// Every getter reads only this document and never Text, so values come from whatever was
        /// last parsed into it.
        /// </summary>
        private XmlDocument _doc;
        public System.Xml.XmlDocument Doc
        {
            get
            {
                return _doc;
            }
        }

        /// <summary>
        /// The document starts empty, and SelectSingleNode on an empty document finds nothing, so
        /// every getter returns its default until SetTextFromXML runs or Clone replaces the
        /// document.
        /// </summary>
        public FrameELTE()
        {
            _doc = new XmlDocument();
        }
        public FrameELTE(FrameHeader header, byte[] buffer)
            : base(header, buffer)
        {
            _doc = new XmlDocument();

            // The base constructor has already filled _text from the buffer. Only the sanitized
            // copy is parsed here, and _text itself is left as it was.
            var sanitizedXmlString = SanitizeXmlString(_text);
            // A null or empty sanitized string is not treated as an error: the document stays
            // empty and the getters return defaults.
            if (!string.IsNullOrEmpty(sanitizedXmlString))
            {
                try
                {
                    _doc.LoadXml(sanitizedXmlString);
                }
                catch (System.Exception e)
                {
                    // The sanitized string that failed to parse is carried in the exception, with
                    // the parser's exception kept as the inner one.
                    throw new BadFrameException(sanitizedXmlString, "Błąd dekodowania ramki: " + GetType().ToString(), e);
                }
            }
        }

        public void SetTextFromXML(XmlDocument document)
        {
            // A null document throws NullReferenceException here. The text is taken as serialized
            // XML and reparsed without sanitizing, so _doc does not share nodes with the caller's
            // document.
            _text = document.OuterXml;

            // If OuterXml is empty, _text is cleared but _doc keeps its previous content, so the
            // getters still report the old values.
            if (!string.IsNullOrEmpty(_text))
            {
                try
                {
                    _doc.LoadXml(_text);
                }
                catch (System.Exception e)
                {
                    throw new BadFrameException(_text, "Błąd dekodowania ramki: " + GetType().ToString(), e);
                }
            }
        }

        public override string ToString()
        {
            return "Ramka ELTE: " + Text;
        }

        /// <summary>
        /// The clone sets Text and carries a deep copy of Doc, so the copy's getters read the same values.
        /// </summary>
        public override object Clone()
        {
            var clone = new FrameELTE
            {
                Header = (FrameHeader)Header.Clone(),
                Text = _text
            };
            clone._doc = (XmlDocument)_doc.Clone();
            return clone;
        }

        public double GetID_BSIS()
        {
            var node = _doc.SelectSingleNode("elte/id_bsis");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for empty or non-numeric text and
        /// OverflowException beyond the int range. The integer getters below behave the same way.
        /// </summary>
        public int GetID_PROD_BSIS()
        {
            var node = _doc.SelectSingleNode("elte/id_prod_bsis");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        public int GetID_ELTE()
        {
            var node = _doc.SelectSingleNode("elte/id_elte");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// Any missing element counts as connected. The test compares raw text, so "2" means
        /// disconnected while " 2" or "02" count as connected.
        /// </summary>
        public bool IsConnected()
        {
            var node = _doc.SelectSingleNode("elte/polaczenie");

            return (node == null || node.InnerText != "2");
        }

        public double DlGeo()
        {
            var node = _doc.SelectSingleNode("elte/dlGeo");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        public double SzerGeo()
        {
            var node = _doc.SelectSingleNode("elte/szerGeo");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        public double GetJednId()
        {
            var node = _doc.SelectSingleNode("elte/id_jedn");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        public int GetJednIdProd()
        {
            var node = _doc.SelectSingleNode("elte/id_prod_jedn");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// This reads the same element as IsConnected but numerically, so a missing element gives 0
        /// here while IsConnected reports true.
        /// </summary>
        public int GetPolaczenie()
        {
            var node = _doc.SelectSingleNode("elte/polaczenie");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        public int GetZdarzenie()
        {
            var node = _doc.SelectSingleNode("elte/zdarzenie");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// The text is an OLE Automation date in days, so a value of 0.5 adds twelve hours to the
        /// OLE base date. Values outside the supported range make FromOADate throw
        /// ArgumentException. A missing element returns the current local time, so two calls can
        /// differ.
        /// </summary>
        public System.DateTime GetCzas()
        {
            var node = _doc.SelectSingleNode("elte/czas");

            if (node != null)
            {
                return System.DateTime.FromOADate(GetDouble(node.InnerText));
            }

            return System.DateTime.Now;
        }

        /// <summary>
        /// This reads the czas attribute of the zdarzenie element. GetZdarzenie reads the element's
        /// InnerText, which does not include attribute values.
        /// </summary>
        public System.DateTime GetZdarzenieCzas()
        {
            var node = _doc.SelectSingleNode("elte/zdarzenie/@czas");

            if (node != null)
            {
                return System.DateTime.FromOADate(GetDouble(node.InnerText));
            }

            return System.DateTime.Now;
        }

        public double GetPredkosc()
        {
            var node = _doc.SelectSingleNode("elte/predk");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        public double GetAzymut()
        {
            var node = _doc.SelectSingleNode("elte/azymut");

            if (node != null)
            {
                return GetDouble(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// 0 - brak modułu, 1 - brak podłaczenia do sieci GPRS, 2 - połączenie z CSD nawiązane
        /// </summary>
        public int GetStatusGPS()
        {
            // The status_gprs element is read here. A missing element returns 0, which equals the
            // first documented code, so absence can't be told apart from that status.
            var node = _doc.SelectSingleNode("elte/status_gprs");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        /// <summary>
        /// 0 - nierozpoznany, 1 - niepodlaczona, 2 - podłaczona
        /// </summary>
        public int GetStatusAnteny()
        {
            // A missing element returns 0, the same as the first documented code.
            var node = _doc.SelectSingleNode("elte/stan_anteny");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }

        /// <returns>1- tryb ciągły odpowiedzi ukończony</returns>
        public int GetTrybCiaglegoOdp()
        {
            // A missing element returns 0, which differs from the documented value 1.
            var node = _doc.SelectSingleNode("elte/tryb_ciag_odp");

            if (node != null)
            {
                return System.Convert.ToInt32(node.InnerText);
            }

            return 0;
        }
    }
}
