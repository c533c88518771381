/*
 * Base for incident card capabilities, which send a card to be displayed or printed through
 * subclass methods that each return a request Id. It adds two flags, geocoding availability and
 * card printing availability. FillExtraConfig appends them after TypeName as Y or N, and
 * LoadExtraConfig reads them back, treating a missing or empty element as false. Cloning copies
 * both flags after the shared fields.
 */
using System;
using System.Xml;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Funkcjonalność karty zdarzenia.
    /// </summary>
    public abstract class AbstractIncidentCard : AbstractDeviceCapability, IIncidentCard
    {
        private bool isGeocodingAvailable;
        private bool isIncidentCardPrintingAvailable;

        /// <summary>
        /// Metoda wysyłająca zlecenie wyświetlenia karty zdarzenia.
        /// </summary>
        /// <param name="incidentCardData">Dane do wyświetlenia.</param>
        /// <returns>Kolejkowane Id requestu.</returns>
        public abstract long SendIncidentCardDisplay(IIncidentCardData incidentCardData);

        /// <summary>
        /// Metoda wysyłająca zlecenie wydruku karty zdarzenia.
        /// </summary>
        /// <param name="incidentCardData">Dane do wydrukowania.</param>
        /// <returns>Kolejkowane Id requestu.</returns>
        public abstract long SendIncidentCardPrint(IIncidentCardData incidentCardData);

        /// <summary>
        /// Typ kapabilności.
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get { return DeviceCapabilityKind.IncidentCard; }
        }

        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            if (xmlConfig != null)
            {
                XmlNode xmlElem = xmlConfig.SelectSingleNode("IsGeocodingAvailable");
                // Y in any case means true; any other non-empty text means false.
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isGeocodingAvailable = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isGeocodingAvailable = false;

                xmlElem = xmlConfig.SelectSingleNode("IsIncidentCardPrintingAvailable");
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isIncidentCardPrintingAvailable = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isIncidentCardPrintingAvailable = false;
            }
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            if (configXML != null && configElement != null)
            {
                // Each flag becomes its own element inside the Capability element, after the
                // shared elements and TypeName.
                XmlElement configElem = configXML.CreateElement("IsGeocodingAvailable");
                configElem.AppendChild(configXML.CreateTextNode(isGeocodingAvailable ? "Y" : "N"));
                configElement.AppendChild(configElem);

                configElem = configXML.CreateElement("IsIncidentCardPrintingAvailable");
                configElem.AppendChild(configXML.CreateTextNode(isIncidentCardPrintingAvailable ? "Y" : "N"));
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

        /// <summary>
        /// Flaga czy jest dostępne wydrukowanie karty zdarzenia
        /// </summary>
        public bool IsIncidentCardPrintingAvailable
        {
            get { return isIncidentCardPrintingAvailable; }
            set { isIncidentCardPrintingAvailable = value; }
        }

        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // Both flags are copied only when the target's Kind is IncidentCard; otherwise only
            // the shared fields are copied.
            if (capability.Kind == DeviceCapabilityKind.IncidentCard)
            {
                (capability as AbstractIncidentCard).isGeocodingAvailable = this.isGeocodingAvailable;
                (capability as AbstractIncidentCard).isIncidentCardPrintingAvailable = this.isIncidentCardPrintingAvailable;
            }
        }
    }
}
