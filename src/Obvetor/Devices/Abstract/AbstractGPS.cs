/*
 * Base for GPS capabilities. It keeps the latest GPS data, stores new readings delivered through
 * RefreshGpsData and raises OnGPSDataUpdated with them. It also clears the stored reading whenever
 * the linked entity changes to a different one. Its only persisted extra setting is the
 * manual-refresh flag, which FillExtraConfig writes after TypeName and LoadExtraConfig reads back.
 * The auto-refresh mode and the data are carried over only by cloning, and subclasses supply
 * RefreshRequest and RunDemo.
 */
using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using System.Xml;
using Obvetor.Devices.Implementation;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Funkcjonalność GPS.
    /// </summary>
    public abstract class AbstractGPS : AbstractDeviceCapability, IGPS
    {
        /// <summary>
        /// Starts as Unknown; it is not saved to config and is only copied on clone.
        /// </summary>
        private DeviceAutoRefreshMode autoRefreshMode = DeviceAutoRefreshMode.Unknown;
        private IGPSData gpsData;
        private bool isManualRefreshAvailable;

        public event GPSDataUpdatedEventHandler OnGPSDataUpdated;

        public DeviceAutoRefreshMode AutoRefreshMode
        {
            get { return autoRefreshMode; }
            set { autoRefreshMode = value; }
        }

        /// <summary>
        /// Dane GPS.
        /// </summary>
        public IGPSData GpsData
        {
            get { return gpsData; }
            protected set { gpsData = value; }
        }

        /// <summary>
        /// Flaga ręcznego odśwież
        /// </summary>
        public bool IsManualRefreshAvailable
        {
            get { return isManualRefreshAvailable; }
            set { isManualRefreshAvailable = value; }
        }

        /// <summary>
        /// Podłączony zasób w sposób unikalny określa stan urządzenia.
        /// </summary>
        public override LinkedEntity LinkedEntity
        {
            get
            {
                return base.LinkedEntity;
            }
            set     //!!! ustawienie podłączonego zasobu reinicjuje dane GPS 
            {
                // Data is cleared when the entity is removed, when none was linked before, or when
                // the Id differs. For example, going from Id 5 to Id 7 clears it, while setting
                // another object that also has Id 5 keeps it.
                if (value == null || base.LinkedEntity == null || base.LinkedEntity.Id != value.Id)
                {
                    gpsData = null;
                }
                base.LinkedEntity = value;
            }
        }

        /// <summary>
        /// Typ kapabilności.
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get
            {
                return DeviceCapabilityKind.GPS;
            }
        }

        /// <summary>
        /// Metoda pobierająca dane GPS.
        /// </summary>
        /// <returns>Requestd ID.</returns>
        public abstract long RefreshRequest();

        /// <summary>
        /// Metoda uruchamiająca tryb demonstracyjny.
        /// </summary>
        /// <param name="startLongitude">Początkowa długość geograficzna.</param>
        /// <param name="startLatitude">Początkowa szerokość geograficzna.</param>
        /// <param name="interval">Interwał.</param>
        public abstract void RunDemo(double startLongitude, double startLatitude, int interval);

        /// <summary>
        /// Metoda wywoływana po otrzymaniu danych GPS.
        /// </summary>
        /// <param name="gpsData">Dane GPS.</param>
        public virtual void RefreshGpsData(IGPSData gpsData)
        {
            // A null reading is ignored, which leaves the previous data in place and raises no
            // event.
            if (gpsData != null)
            {
                this.gpsData = gpsData;
                RaiseGPSDataUpdated();
            }
        }

        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            if (xmlConfig != null)
            {
                XmlNode xmlElem = xmlConfig.SelectSingleNode("IsManualRefreshAvailable");
                // A missing or empty element turns manual refresh off; Y in any case turns it on.
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isManualRefreshAvailable = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isManualRefreshAvailable = false;
            }
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            if (configXML != null && configElement != null)
            {
                XmlElement configElem = configXML.CreateElement("IsManualRefreshAvailable");
                configElem.AppendChild(configXML.CreateTextNode(isManualRefreshAvailable ? "Y" : "N"));
                configElement.AppendChild(configElem);
            }
        }

        /// <summary>
        /// Metoda zwracająca informację o ustawieniu zdarzenia OnGPSDataUpdated.
        /// </summary>
        /// <returns>Informacja.</returns>
        protected bool IsGPSDataUpdatedEventHandlerPresent()
        {
            return OnGPSDataUpdated != null;
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzenie OnGPSDataUpdated.
        /// </summary>
        protected virtual void RaiseGPSDataUpdated()
        {
            // Passes the currently stored data, so the field must be set before this is called, as
            // RefreshGpsData does.
            if (OnGPSDataUpdated != null)
            {
                OnGPSDataUpdated(this, new GPSDataUpdatedEventArgs(gpsData));
            }
        }

        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // GPS fields are copied only when the target's Kind is GPS. The reading is cloned
            // rather than shared, and a null source reading leaves the target's reading as it was.
            if (capability.Kind == DeviceCapabilityKind.GPS)
            {
                (capability as AbstractGPS).autoRefreshMode = this.autoRefreshMode;
                (capability as AbstractGPS).isManualRefreshAvailable = this.isManualRefreshAvailable;
                if (this.gpsData != null)
                {
                    (capability as AbstractGPS).gpsData = this.gpsData.Clone() as IGPSData;
                }
            }
        }
    }
}
