using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Zapytanie klienta AVLU do kolejno wywo³ywanych moduów systmu.
    /// </summary>
    public class AVLURequest : StandardPersistentEntity, IRequest
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        private Nullable<long> clientId;


        /// <summary>
        /// Identyfiaktpr obiektu DeviceConfig.
        /// </summary>
        private long deviceId;


        /// <summary>
        /// Obiekt DeviceConfig.
        /// </summary>
        private DeviceConfig device;


        /// <summary>
        /// Przestrzeñ nazw ¿¹dania.
        /// </summary>
        private string requestNamespace;

       
        /// <summary>
        /// Nazwa elementu ROOT ¿¹dania.
        /// </summary>
        private string rootElement;


        /// <summary>
        /// Tre¿æ ¿¹dania w formacie XML.
        /// </summary>
        private string body;


        /// <summary>
        /// Status ¿¹dania.
        /// </summary>
        private RequestStatusKind status;


        /// <summary>
        /// Czas oczekiwania ¿¹dania, po którego przekroczeniu zosatnei anulowane.
        /// </summary>
        private int timeout = 900;
        #endregion

        #region W³aœciwoœci AVLURequest.

        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient lub NULL.
        /// </summary>
        public Nullable<long> ClientId
        {
            // Nullable, and no client object is kept or loaded here; a request may have no client.
            get { return clientId; }
            set
            {
                SetChanged(clientId, value);
                clientId = value;
            }
        }


        /// <summary>
        /// Identyfiaktpr obiektu DeviceConfig.
        /// </summary>
        public long DeviceId
        {
            get { return deviceId; }
            set
            {
                SetChanged(deviceId, value);
                deviceId = value;
            }
        }


        /// <summary>
        /// Obiekt DeviceConfig lub NULL.
        /// </summary>
        public DeviceConfig Device
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (device == null || (device != null && !device.Id.Equals(deviceId)))
                {
                    device = new DeviceConfig();
                    device.Id = deviceId;
                    //-------------------- Odczytujemy
                    if (!device.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.device = null;
                }

                return device;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != deviceId)
                    throw new System.ArgumentException("Ustawiany obiekt Device ma inny Id ni¿ zapisany!", "Device");
                device = value;
            }
        }


        /// <summary>
        /// Przestrzeñ nazw ¿¹dania.
        /// </summary>
        public string RequestNamespace
        {
            get { return requestNamespace; }
            set
            {
                SetChanged(requestNamespace, value);
                requestNamespace = value;
            }
        }
    

        /// <summary>
        /// Nazwa elementu ROOT ¿¹dania.
        /// </summary>
        public string RootElement
        {
            get { return rootElement; }
            set
            {
                SetChanged(rootElement, value);
                rootElement = value;
            }
        }


        /// <summary>
        /// Tre¿æ ¿¹dania w formacie XML.
        /// </summary>
        public string Body
        {
            get { return body; }
            set
            {
                SetChanged(body, value);
                body = value;
            }
        }


        /// <summary>
        /// Status ¿¹dania.
        /// </summary>
        public RequestStatusKind Status
        {
            get { return status; }
            set
            {
                SetChanged(status, value);
                status = value;
            }
        }


        /// <summary>
        /// Czas oczekiwania ¿¹dania, po którego przekroczeniu zosatnei anulowane.
        /// Sekundy.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set
            {
                SetChanged(timeout, value);
                timeout = value;
            }
        }


        #endregion

        #region Metody AVLURequest.

        /// <summary>
        /// Weryfikuje, czy obiekt DeviceConfig zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceSet()
        {
            return device != null;
        }


        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_REQUESTS";
        }


        #endregion

        #region Clone

        /// <summary>
        /// Wykonuje w³aœciwoœæ operacjê klonowania. Jest wywo³ywana przez metodê <see cref="AbstractCommonEntity.Clone"/>
        /// </summary>
        /// <param name="readOnly">Je¿eli <b>true</b> to klon bêdzie obiektem tylko do odczytu.</param>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            AVLURequest obj = new AVLURequest();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.clientId = this.clientId;
            obj.deviceId = this.deviceId;
            if (this.IsDeviceSet())
            {
                if (readOnly)
                    obj.device = (DeviceConfig)this.device.CloneReadOnly();
                else
                    obj.device = (DeviceConfig)this.device.Clone();
            }
            obj.requestNamespace = this.requestNamespace;
            obj.rootElement = this.rootElement;
            obj.body = this.body;
            obj.status = this.status;
            obj.timeout = this.timeout;
            return obj;
        }
        #endregion
    }
}
