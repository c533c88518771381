using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Device, template and request lists are read lazily on first access through the abstract
    /// Read* methods, which must assign the matching list.
    /// </summary>
    public abstract class AbstractDeviceManager : IDeviceManager
    {
        private List<IDevice> templateList;
        private List<IDevice> deviceList;
        private List<IRequest> requestList;

        public event DeviceChangedEventHandler OnDeviceChanged;
        public event RequestChangedEventHandler OnRequestChanged;
        public event TextDataUpdatedEventHandler OnTextDataUpdated;

        public List<IDevice> DeviceList
        {
            get 
            {
                // Nothing here stops two threads from reading the config at the same time on first
                // access.
                if (deviceList == null)     //odczyt konfiguracji urzadzen
                    ReadDevicesConfig();
                return deviceList; 
            }
            protected set { deviceList = value; }
        }

        public List<IDevice> TemplateList
        {
            get 
            {
                if (templateList == null)
                    ReadAvaibleDevices();   //odczyt dostępnych urzadzen
                return templateList; 
            }
            set { templateList = value; }
        }

        public List<IRequest> RequestList
        {
            get 
            {
                if (requestList == null)    //odczyt kolejki zadań
                    ReadRequests();
                return requestList;
            }
            set { requestList = value; }
        }

        /// <summary>
        /// Metoda odczytu konfiguracji urządzeń.
        /// </summary>
        public abstract void ReadDevicesConfig();

        /// <summary>
        /// Metoda odczytu dostępnych urządzeń.
        /// </summary>
        protected abstract void ReadAvaibleDevices();

        /// <summary>
        /// Metoda odczytu kolejki żądań.
        /// </summary>
        protected abstract void ReadRequests();

        /// <summary>
        /// Metoda zapisu konfiguracji urządzeń.
        /// </summary>
        /// <param name="deviceList">Lista urządzeń.</param>
        /// <returns>Prawda, jeżeli zapis się powiedzie.</returns>
        public abstract bool SaveDevicesConfig(List<IDevice> deviceList);

        /// <summary>
        /// Metoda zwracająca urządzenie o zadanym Id z listy.
        /// </summary>
        /// <param name="deviceId">Id urządzenia.</param>
        /// <returns>Urządzenie.</returns>
        public virtual IDevice GetDeviceById(long deviceId)
        {
            // Searches the whole tree, child devices included, not only the top level.
            return GetDeviceById(DeviceList, deviceId);
        }

        /// <summary>
        /// Metoda zwracająca urządzenie o podłączonym zasobie o zadanym Id z listy.
        /// </summary>
        /// <param name="entityId">Id zasobu.</param>
        /// <returns>Urządzenie.</returns>
        public virtual IDevice GetDeviceByEntityId(long entityId)
        {
            return GetDeviceByEntityId(DeviceList, entityId);
        }

        /// <summary>
        /// Metoda zwracająca wszystkie kapabilności urządzeń o podłączonym zasobie o zadanym Id z listy.
        /// </summary>
        /// <param name="id">Id zasobu.</param>
        /// <returns>Kapabilności.</returns>
        public virtual List<IDeviceCapability> GetCapabilityByEntityId(long id)
        {
            List<IDeviceCapability> allCapabilities = new List<IDeviceCapability>();
            foreach (IDevice device in DeviceList)
            {
                // Devices that are not available are skipped. The lookups by Id below do not skip
                // them.
                if (device.IsAvailable)
                {
                    allCapabilities.AddRange(device.GetCapabilityByEntityId(id));
                }
            }
            return allCapabilities;
        }

        /// <summary>
        /// Metoda zwracająca wszystkie kapabilności scisłe typy urządzeń o podłączonym zasobie o zadanym Id z listy.
        /// </summary>
        /// <param name="id">Id zasobu.</param>
        /// <returns>Kapabilności.</returns>
        public virtual List<DeviceCapabilityType> GetCapabilityByEntityId<DeviceCapabilityType>(long id)
            where DeviceCapabilityType : IDeviceCapability
        {
            List<DeviceCapabilityType> allCapabilities = new List<DeviceCapabilityType>();
            foreach (IDevice device in DeviceList)
            {
                if (device.IsAvailable)
                {
                    allCapabilities.AddRange(device.GetCapabilityByEntityId<DeviceCapabilityType>(id));
                }
            }
            return allCapabilities;
        }

        /// <summary>
        /// Metoda zwracająca flagę obecności używalnego zasobu na urządzeniu.
        /// </summary>
        /// <param name="entityId">Id zasobu.</param>
        /// <returns>Flaga.</returns>
        public virtual bool IsEntityDevicePresentAndAvaible(long entityId)
        {
            foreach (IDevice device in DeviceList)
            {
                if (device.IsAvailable)
                {
                    // Stops at the first available device that reports the entity.
                    bool isPresentAndAvailable = device.IsEntityDevicePresentAndAvaible(entityId);
                    if (isPresentAndAvailable)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Metoda dodająca zadanie na kolejkę żądań przetwarzanych przez urządzenie.
        /// </summary>
        /// <param name="request">Zadanie (request).</param>
        public virtual void AddRequest(IRequest request)
        {
            // Uses RequestList, so the request queue is read first if it has not yet been read or
            // set.
            RequestList.Add(request);
            RaiseRequestChanged(request, false);
        }        

        /// <summary>
        /// Metoda zwraca informację o ustawieni listy urządzeń.
        /// </summary>
        /// <returns>Informacja.</returns>
        protected bool IsDeviceListSet()
        {
            // Checks the field directly, so calling this does not start a config read the way
            // DeviceList does.
            return deviceList != null;
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzeni OnRequestChanged.
        /// </summary>
        /// <param name="request">Zadanie.</param>
        /// <param name="automaticChange">Flaga, czy zdarzenie zmiany stanu zlecenia jest wymagane przez schemat automatyczny.</param>
        protected void RaiseRequestChanged(IRequest request, bool automaticChange)
        {
            RaiseRequestChanged(request, automaticChange, null);
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzeni OnRequestChanged.
        /// </summary>
        /// <param name="request">Zadanie.</param>
        /// <param name="automaticChange">Flaga, czy zdarzenie zmiany stanu zlecenia jest wymagane przez schemat automatyczny.</param>
        /// <param name="naviResponse">Odpowiedź laptopa na akceptację zlecenia nawigacji.</param>
        protected void RaiseRequestChanged(IRequest request, bool automaticChange, object naviResponse)
        {
            if (OnRequestChanged != null)
            {
                // Subscribers get a clone of the request, so their changes do not reach the queued
                // request.
                OnRequestChanged(this, new RequestChangedEventArgs(request.Clone() as IRequest, automaticChange, naviResponse));
            }
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzenie OnDeviceChanged.
        /// </summary>
        /// <param name="device">Urządzenie.</param>
        /// <param name="changeKind">Rodzaj zmiany.</param>
        protected virtual void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind)
        {
            if (OnDeviceChanged != null)
            {
                OnDeviceChanged(this, new DeviceChangedEventArgs(device, changeKind));
            }
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzenie OnTextDataUpdated.
        /// </summary>
        /// <param name="textCapability">Kapabilność do wysyłania komunikatów.</param>
        /// <param name="textData">Komunikat.</param>
        protected virtual void RaiseTextDataUpdated(IText textCapability, ITextPrintData textData)
        {
            if (OnTextDataUpdated != null)
            {
                // The sender is the text capability, not the manager.
                OnTextDataUpdated(textCapability, new TextDataUpdatedEventArgs(textData));
            }
        }

        /// <summary>
        /// Metoda zwracająca urządzenie o zadanym Id z podanego drzewa.
        /// </summary>
        /// <param name="deviceList">Drzewo urządzeń.</param>
        /// <param name="deviceId">Id urządzenia.</param>
        /// <returns>Urządzenie.</returns>
        protected virtual IDevice GetDeviceById(List<IDevice> deviceList, long deviceId)
        {
            foreach (IDevice device in deviceList)
            {
                //sprawdzanie właściwego urządzenia i jego dzieci
                if (device.Id.HasValue)
                {
                    if (device.Id.Value == deviceId)
                        return device;
                }
                // Assumes ChildDevices is never null; a null list would throw in the foreach.
                var childrenDevice = GetDeviceById(device.ChildDevices, deviceId);
                if (childrenDevice != null)
                    return childrenDevice;
            }
            return null;
        }

        /// <summary>
        /// Metoda zwracająca urządzenie o zadanym Id z podanego drzewa.
        /// </summary>
        /// <param name="deviceList">Drzewo urządzeń.</param>
        /// <param name="entityId">Id zasobu.</param>
        /// <returns>Urządzenie.</returns>
        protected virtual IDevice GetDeviceByEntityId(List<IDevice> deviceList, long entityId)
        {
            foreach (IDevice device in deviceList)
            {
                //sprawdzanie właściwego urządzenia i jego dzieci
                if (device.CapabilityList != null)
                {
                    // Matches on the entity Id only, so the same Id with a different entity Kind
                    // also matches.
                    if (device.CapabilityList.Any(c => (c.LinkedEntity != null && c.LinkedEntity.Id == entityId)))
                        return device;
                }
                var childrenDevice = GetDeviceByEntityId(device.ChildDevices, entityId);
                if (childrenDevice != null)
                    return childrenDevice;
            }
            return null;
        }

        /// <summary>
        /// Metoda zwracająca podłączone zasoby (z DeviceProvidera).
        /// </summary>
        /// <param name="entityKind">Rodzaj zasobu.</param>
        /// <param name="ouId">Id ouId wybranej jednostki w GUI.</param>
        /// <returns>Podłączone zasoby.</returns>
        public abstract List<LinkedEntity> GetEntitiesToLink(LinkedEntityKind entityKind, long ouId);
    }
}
