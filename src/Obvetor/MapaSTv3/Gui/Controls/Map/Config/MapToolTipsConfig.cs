using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    /// <summary>
    /// Konfiguracja podpowiedzi do obiektów na mapie.
    /// </summary>
    public class MapToolTipsConfig : MapConfigSection
    {
        /// <summary>
        /// The fields are named lowerThreshold and upperThreshold but are exposed as LowerScale and
        /// UpperScale; the XML uses the field names.
        /// </summary>
        private bool visible;
        /// <summary>
        /// Layer name display is on by default; the other flags and both thresholds start at false
        /// or 0.
        /// </summary>
        private bool displayLayerName = true;
        private int lowerThreshold;
        private int upperThreshold;

        /// <summary>
        /// Inicjuje obiekt klasy <see cref="MapToolTipsConfig"/>.
        /// </summary>
        /// <param name="sectionName">Nazwa sekcji konfiguracji mapy.</param>
        public MapToolTipsConfig(string sectionName) : base(sectionName) { }

        /// <summary>
        /// Gets or sets the visible.
        /// </summary>
        /// <value>
        /// Flaga określająca, czy podpowiedzi widoczne są na mapie przy najechaniu kursorem na obiekt.
        /// </value>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the display layer name.
        /// </summary>
        /// <value>
        /// Flaga określająca, czy wyświetlać nazwę warstwy.
        /// </value>
        public bool DisplayLayerName
        {
            get { return displayLayerName; }
            set
            {
                if (displayLayerName != value)
                {
                    displayLayerName = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Wyświetla podpowiedzi jeśli skala mapy jest "dalsza" od dolnego progu.
        /// </summary>
        public int LowerScale
        {
            get { return lowerThreshold; }
            set
            {
                // No check keeps LowerScale below UpperScale; any pair of ints is accepted and
                // stored.
                if (lowerThreshold != value)
                {
                    lowerThreshold = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Wyświetla podpowiedzi jeśli skala mapy jest "bliższa" od górnego progu.
        /// </summary>
        public int UpperScale
        {
            get { return upperThreshold; }
            set
            {
                if (upperThreshold != value)
                {
                    upperThreshold = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Dodanie właściwości do elementu.
            xmlElement.Add(new XElement("visible", ConvertHelper.ToString(visible, true)));
            xmlElement.Add(new XElement("displayLayerName", ConvertHelper.ToString(displayLayerName, true)));
            xmlElement.Add(new XElement("lowerThreshold", lowerThreshold));
            xmlElement.Add(new XElement("upperThreshold", upperThreshold));
        }

        /// <summary>
        /// Fields are assigned directly, so loading raises no change event. All four elements are
        /// required: a missing one throws on .Value.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Odczytanie właściwości z elementu.
            visible = ConvertHelper.ToBool(xmlElement.Element("visible").Value);
            displayLayerName = ConvertHelper.ToBool(xmlElement.Element("displayLayerName").Value);
            // Convert.ToInt32 on a string throws on non-numeric text.
            lowerThreshold = Convert.ToInt32(xmlElement.Element("lowerThreshold").Value);
            upperThreshold = Convert.ToInt32(xmlElement.Element("upperThreshold").Value);
        }
    }
}
