/*
 * Wraps an XML payload rooted at MapaST_Frame that describes map data such as layers,
 * administrative address parts, start and end coordinates, identifiers and a list of points, and
 * reads each field on demand from the parsed _doc. The byte-buffer constructor and SetTextFromXML
 * both fill _text and parse it into _doc, and the getters never touch _text. Missing elements give
 * null for strings and lists, and missing or empty elements give 0 or false for numbers and flags,
 * while text that is not a number makes the conversion throw.
 */
namespace Obvetor.Shared.ACC.Frames
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Ramka Map.
    /// </summary>
    public class FrameMap : Frames.FrameText
    {
        private XmlDocument _doc;

        /// <summary>
        /// Obiekt wewnętrzny z wiadomością w formacie XML.
        /// </summary>
        public XmlDocument Doc
        {
            get { return this._doc; }
        }

        public FrameMap()
            : base()
        {
            this._doc = new XmlDocument();
        }

        /// <summary>
        /// Tworzy ramkę na podstawie wczytanych danych
        /// </summary>
        public FrameMap(FrameHeader header, byte[] buffer)
            : base(header, buffer)
        {
            this._doc = new XmlDocument();

            // SanitizeXmlString runs before parsing; an empty result leaves _doc with no root, so
            // every getter returns its default.
            string text = SanitizeXmlString(this._text);
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    this._doc.LoadXml(text);
                }
                catch (Exception ex)
                {
                    // Parse errors surface as BadFrameException holding the sanitized text and the
                    // concrete type name.
                    throw new BadFrameException(text, "Błąd dekodowania ramki: " + this.GetType().ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Ustawia dokument XML, który posłuży do uzowania treści wiadomości, i aktualnie zawartość ramki w postaci tekstowej.
        /// </summary>
        public void SetTextFromXML(XmlDocument document)
        {
            // The caller's document is serialized and reparsed, so later edits to it do not reach
            // this frame; _text changes before LoadXml runs.
            this._text = document.OuterXml;
            if (!string.IsNullOrEmpty(this._text))
            {
                try
                {
                    this._doc.LoadXml(this._text);
                }
                catch (Exception ex)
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
            return String.Format("Ramka Map: {0}", this.Text);
        }

        /// <summary>
        /// Klonuje ramkę
        /// </summary>
        /// <returns>Zwraca skopiowaną ramkę</returns>
        public override Object Clone()
        {
            var clone = new FrameMap() { Header = (FrameHeader)this.Header.Clone(), Text = this._text };
            // XmlDocument.Clone copies the whole tree, so the clone's Doc is independent of this
            // one.
            clone._doc = (XmlDocument)this._doc.Clone();
            return clone;
        }

        public string GetLayerName()
        {
            // For string fields a missing element gives null while an empty element gives an empty
            // string, so callers can tell the two apart.
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/LayerName");
            if (node != null) return node.InnerText;
            return null;
        }

        public List<string> GetLayerNameList()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/LayerNameList");
            if (node != null)
            {
                // The .// path is relative to LayerNameList, so it collects LayerName elements at
                // any depth below it in document order; with none present the list is empty rather
                // than null.
                return node.SelectNodes(".//LayerName").OfType<XmlNode>().Select(n => n.InnerText).ToList();
            }
            return null;
        }

        public int GetLayerKind()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/LayerKind");
            // The empty check keeps Convert.ToInt32 from throwing on an element with no text; a
            // value that is not numeric or is outside the int range still throws.
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return Convert.ToInt32(node.InnerText);
            return 0;
        }

        public string GetTerytAdm()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/TerytAdm");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetTerytCity()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/TerytCity");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetTerytStreet()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/TerytStreet");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetState()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/State");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetDistrict()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/District");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetCommune()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Commune");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetCity()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/City");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetStreet()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Street");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetBuildingNumber()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/BuildingNumber");
            if (node != null) return node.InnerText;
            return null;
        }

        public double GetKm()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Km");
            // The text is converted by the base class's GetDouble; a missing or empty element
            // gives 0.
            if (node != null && !string.IsNullOrEmpty(node.InnerText))
                return GetDouble(node.InnerText);
            return 0;
        }

        public double GetStartX()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/StartX");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return GetDouble(node.InnerText);
            return 0;
        }

        public double GetStartY()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/StartY");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return GetDouble(node.InnerText);
            return 0;
        }

        public double GetEndX()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/EndX");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return GetDouble(node.InnerText);
            return 0;
        }

        public double GetEndY()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/EndY");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return GetDouble(node.InnerText);
            return 0;
        }

        public string GetId()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Id");
            if (node != null) return node.InnerText;
            return null;
        }

        public List<string> GetIdList()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/IdList");
            // Entries are split on commas or semicolons and empty ones are dropped, but they are
            // not trimmed: "a, b;;c" gives "a", " b" and "c".
            if (node != null && !string.IsNullOrEmpty(node.InnerText))
                return node.InnerText.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            return null;
        }

        public int GetTimeInMinutes()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/TimeInMinutes");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return Convert.ToInt32(node.InnerText);
            return 0;
        }

        public int GetAverageSpeed()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/AverageSpeed");
            if (node != null && !String.IsNullOrEmpty(node.InnerText))
                return Convert.ToInt32(node.InnerText);
            return 0;
        }

        public string GetDescription()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Description");
            if (node != null) return node.InnerText;
            return null;
        }

        public string GetShape()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/Shape");
            if (node != null) return node.InnerText;
            return null;
        }

        public bool GetBlinkAndDisappear()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/BlinkAndDisappear");
            // Only the value 1 gives true; "0" or "2" gives false, and non-numeric text makes
            // Convert.ToInt32 throw.
            return (node != null && !String.IsNullOrEmpty(node.InnerText) && Convert.ToInt32(node.InnerText) == 1);
        }

        /// <returns>Zwracana lista zawiera w kolejności: szerokość geogr., długość geogr., wysokość, opis.</returns>
        public List<System.Tuple<double, double, double, string>> GetPointList()
        {
            XmlNode node = _doc.SelectSingleNode("MapaST_Frame/PointList");
            if (node != null)
            {
                // The path starts with //, so it is evaluated from the document root and matches
                // Point elements anywhere in the document, not only those under PointList.
                XmlNodeList nodes = node.SelectNodes("//Point");
                var list = new List<System.Tuple<double, double, double, string>>();
                foreach (var n in nodes.OfType<XmlNode>())
                {
                    // X, Y and Z go through GetDouble and fill the tuple's first three items in
                    // that order; a Point without a Description element gets null as its fourth
                    // item.
                    list.Add(System.Tuple.Create(GetDouble(n.SelectSingleNode("X")?.InnerText), GetDouble(n.SelectSingleNode("Y")?.InnerText), GetDouble(n.SelectSingleNode("Z")?.InnerText), n.SelectSingleNode("Description")?.InnerText));
                }

                return list;
            }
            // No PointList element gives null, while a PointList with no points gives an empty
            // list.
            return null;
        }
    }
}
