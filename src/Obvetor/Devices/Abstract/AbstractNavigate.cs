/*
 * Base for navigation capabilities: subclasses send navigation data and return a request Id. This
 * class adds one persisted flag for geocoding availability, written as Y or N and read back as
 * false when the element is missing or empty. Cloning copies the flag after the shared fields.
 */
using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using System.Xml;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Funkcjonalność nawigowania.
    /// </summary>
    public abstract class AbstractNavigate : AbstractDeviceCapability, INavigate
    {
        private bool isGeocodingAvailable;

        /// <summary>
        /// Metoda wysyłająca zlecenie nawigacji.
        /// </summary>
        /// <param name="navigateData">Dane do nawigowania.</param>
        /// <returns>Kolejkowane Id requestu.</returns>
        public abstract long SendNavigate(INavigateData navigateData);

        /// <summary>
        /// Typ kapabilności.
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get { return DeviceCapabilityKind.Navigate; }
        }

        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            if (xmlConfig != null)
            {
                XmlNode xmlElem = xmlConfig.SelectSingleNode("IsGeocodingAvailable");
                // Y in any case means true; any other text also reads as false.
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isGeocodingAvailable = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isGeocodingAvailable = false;
            }
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            if (configXML != null && configElement != null)
            {
                XmlElement configElem = configXML.CreateElement("IsGeocodingAvailable");
                configElem.AppendChild(configXML.CreateTextNode(isGeocodingAvailable ? "Y" : "N"));
                configElement.AppendChild(configElem);
            }
        }

        /// <summary>
        /// Flaga czy jest dostępne geokodowanie (opsiwywanie punktu x,y)
        /// </summary>
        public bool IsGeocodingAvailable
        {
            get { return isGeocodingAvailable; }
            set { isGeocodingAvailable = value; }
        }

        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // The flag is copied only when the target's Kind is Navigate; otherwise only the
            // shared fields are copied.
            if (capability.Kind == DeviceCapabilityKind.Navigate)
            {
                (capability as AbstractNavigate).isGeocodingAvailable = this.isGeocodingAvailable;
            }
        }
    }
}
