/*
 * Describes a layer template: a category, a name, a description, the layer's configuration as an
 * XML string, and an icon, with reading from and writing to an XML element. The layer identifier
 * is not stored separately. It is parsed on demand from the id element of the layer XML and cached
 * in a field, and setting LayerXml clears that cache. WriteXml and ReadXml both call the base
 * first and then handle the same element names in the same order, with the icon kept as PNG text.
 */
using System;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Properties;
using System.Drawing;
using Obvetor.Geo.Common;
using System.Drawing.Imaging;
using Obvetor.MapaSTv3.Core.Configuration;
using System.ComponentModel;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
	public class LayerTemplateConfig : Config, ILayerTemplateConfig
	{
        private string categoryName;
        private string name;
        private string description;
        private string layerXml;
        private Guid layerId = Guid.Empty;
        private Bitmap icon;

        /// <summary>
        /// Obiekt konfiguracji.
        /// </summary>
        public LayerTemplateConfig()
            : this(Guid.NewGuid())
		{
		}

        /// <summary>
        /// Obiekt konfiguracji.
        /// </summary>
        /// <param name="id">Identyfikator.</param>
        public LayerTemplateConfig(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Nazwa kategorii.
        /// </summary>
        public string CategoryName 
        {
            get { return this.categoryName; }
            set
            {
                if (this.categoryName != value)
                {
                    this.categoryName = value;
                }
            }
        }

        /// <summary>
        /// Nazwa szablonu.
        /// </summary>
        public string Name 
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                }
            }
        }

        /// <summary>
        /// Opis.
        /// </summary>
        public string Description 
        {
            get { return this.description; }
            set
            {
                if (this.description != value)
                {
                    this.description = value;
                }
            }
        }

        /// <summary>
        /// Xml konfiguracji warstwy.
        /// </summary>
        public string LayerXml 
        {
            get { return this.layerXml; }
            set
            {
                if (this.layerXml != value)
                {
                    this.layerXml = value;
                    // Drops the cached identifier so LayerId parses the new XML on its next read;
                    // without this the template would keep reporting the previous layer's id.
                    this.layerId = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Ikona szablonu.
        /// </summary>
        public Bitmap Icon 
        {
            get
            {
                // With no icon set, the getter falls back to the default point resource and caches
                // it in the field.
                if (this.icon == null)
                {
                    this.icon = Resources.PointBlue_16;
                }
                return this.icon;
            }
            set
            {
                if (this.icon != value)
                {
                    this.icon = value;
                }
            }
        }

        /// <summary>
        /// Pobiera identyfikator szablonu warstwy.
        /// </summary>
        public Guid LayerId
        {
            get 
            {
                // Parses only while nothing is cached and there is XML, so a null or empty
                // LayerXml yields Guid.Empty. The text of the root's id element must be a valid
                // Guid string, otherwise the Guid constructor throws FormatException.
                if (this.layerId == Guid.Empty && !string.IsNullOrEmpty(this.layerXml))
                {
                    XDocument layerConfigDocument = XmlSerializationHelper.LoadDocument(this.layerXml);
                    this.layerId = new Guid(layerConfigDocument.Root.Element("id").Value);
                }
            return this.layerId; }
        }

        /// <summary>
        /// A template counts as empty only when its name is null or empty; the other fields are not
        /// checked.
        /// </summary>
        public override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(this.name); }
        }

        /// <summary>
        /// Zapis do pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML.</param>
        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);

            xmlElement.Add(new XElement("categoryName", this.categoryName));
            xmlElement.Add(new XElement("name", this.name));
            xmlElement.Add(new XElement("description", this.description));
            xmlElement.Add(new XElement("layerXml", this.layerXml));
            // Uses the Icon getter rather than the field, so a template with no icon of its own is
            // written with the default image, encoded as PNG text.
            xmlElement.Add(new XElement("icon", new GeoBitmap(this.Icon, false).ToString(ImageFormat.Png)));
        }

        /// <summary>
        /// Odczyt z pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML.</param>
        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);

            // The category, name, description and icon elements must all be present, because Value
            // is read directly from whatever Element returns.
            this.categoryName = xmlElement.Element("categoryName").Value;
            this.name = xmlElement.Element("name").Value;
            this.description = xmlElement.Element("description").Value;
            // Older saved data kept the layer XML under xmlText; if neither element exists,
            // reading Value on the null result throws.
            XElement layerXmlElement = xmlElement.Element("layerXml");
            if (layerXmlElement == null)
            {
                layerXmlElement = xmlElement.Element("xmlText"); // dla kompatybilności wstecz
            }
            this.layerXml = layerXmlElement.Value;
            // Turns the icon string written by WriteXml back into an image.
            this.icon = GeoBitmap.FromString(xmlElement.Element("icon").Value).Image;
        }
	}
}
