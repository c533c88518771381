using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    /// <summary>
    /// Konfiguracja SWD.
    /// </summary>
    public class MapSwdConfig : MapConfigSection
    {
        /// <summary>
        /// Default radius is 20000 meters, that is 20 km, until read from XML.
        /// </summary>
        private int nearestFeatureSearchRadiusInMeters = 20000;

        /// <summary>
        /// Inicjuje obiekt klasy <see cref="MapSwdConfig"/>.
        /// </summary>
        /// <param name="sectionName">Nazwa sekcji konfiguracji mapy.</param>
        public MapSwdConfig(string sectionName) : base(sectionName) { }

        /// <summary>
        /// Gets or sets the nearest feature search radius in meters.
        /// </summary>
        /// <value>
        /// Promień w metrach wyszukiwania "najbliższego" obiektu.
        /// </value>
        public int NearestFeatureSearchRadiusInMeters
        {
            get { return nearestFeatureSearchRadiusInMeters; }
            set
            {
                // No event is raised when the same radius is assigned again.
                if (nearestFeatureSearchRadiusInMeters != value)
                {
                    nearestFeatureSearchRadiusInMeters = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Dodanie właściwości do elementu.
            xmlElement.Add(new XElement("nearestFeatureSearchRadius", nearestFeatureSearchRadiusInMeters));
        }

        /// <summary>
        /// The element is named nearestFeatureSearchRadius, without the unit; the stored number is
        /// in meters. A missing element throws and a non-integer value makes int.Parse throw.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Odczytanie właściwości z elementu.
            nearestFeatureSearchRadiusInMeters = int.Parse(xmlElement.Element("nearestFeatureSearchRadius").Value);
        }
    }
}
