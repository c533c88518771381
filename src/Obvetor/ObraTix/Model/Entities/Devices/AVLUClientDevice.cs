using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Powi¹zanie urz¹dzenia z klientem zdalnym, u którego konkretne uprawnienie dostêpu do urz¹dzenia zosta³o 
    /// ustalone na inne ni¿ domyœlne.
    /// </summary>
    public class AVLUClientDevice : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Identyfiaktpr obiektu DeviceConfig.
        /// </summary>
        private long devId;


        /// <summary>
        /// Obiekt DeviceConfig.
        /// </summary>
        private DeviceConfig dev;


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        private long clientId;


        /// <summary>
        /// Obiekt AVLUClient.
        /// </summary>
        private AVLUClient client;


        /// <summary>
        /// Uprawnienia dostêpu do urz¹dzenia dla klienta zdalnego.
        /// </summary>
        private AVLUClientACLLevels clientDevAcl;

        #endregion

        #region W³aœciwoœci AVLUClientDevice.

        /// <summary>
        /// Identyfiaktpr obiektu DeviceConfig.
        /// </summary>
        public long DevId
        {
            get { return devId; }
            set
            {
                SetChanged(devId, value);
                devId = value;
            }
        }


        /// <summary>
        /// Obiekt DeviceConfig lub NULL.
        /// </summary>
        public DeviceConfig Dev
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (dev == null || (dev != null && !dev.Id.Equals(devId)))
                {
                    dev = new DeviceConfig();
                    dev.Id = devId;
                    //-------------------- Odczytujemy
                    if (!dev.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.dev = null;
                }

                return dev;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != devId)
                    throw new System.ArgumentException("Ustawiany obiekt Dev ma inny Id ni¿ zapisany!", "Dev");
                dev = value;
            }
        }


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        public long ClientId
        {
            get { return clientId; }
            set
            {
                SetChanged(clientId, value);
                clientId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUClient lub NULL.
        /// </summary>
        public AVLUClient Client
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (client == null || (client != null && !client.Id.Equals(clientId)))
                {
                    client = new AVLUClient();
                    client.Id = clientId;
                    //-------------------- Odczytujemy
                    if (!client.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.client = null;
                }

                return client;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != clientId)
                    throw new System.ArgumentException("Ustawiany obiekt Client ma inny Id ni¿ zapisany!", "Client");
                client = value;
            }
        }


        /// <summary>
        /// Uprawnienia dostêpu do urz¹dzenia dla klienta zdalnego.
        /// </summary>
        public AVLUClientACLLevels ClientDevAcl
        {
            get { return clientDevAcl; }
            set
            {
                SetChanged(clientDevAcl, value);
                clientDevAcl = value;
            }
        }


        #endregion

        #region Metody AVLUClientDevice.


        /// <summary>
        /// Weryfikuje, czy obiekt DeviceConfig zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsDevSet()
        {
            return dev != null;
        }


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUClient zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsClientSet()
        {
            return client != null;
        }

        /// <summary>
        /// Wczytuje obiekt do pamiêci i ustawia jego w³aœciwoœci równe wartoœciom w bazie 
        /// na podstawie identyfikatora urz¹dzenia zamiast ID.
        /// </summary>
        /// <returns>TRUE jeœli udalo siê wczytaæ dane z bazy, FALSE jeœli nie.</returns>
        public bool ReadByDeviceId()
        {
            // A cloned object may not be read back from the database; it must be an original
            // entity.
            if (State == EntityState.esCloned)
                throw new Obvetor.ObraTix.Exceptions.ObjectClonedException("Nie mo¿na odczytaæ sklonowanego obiektu!");

            // Reading is set around the DAO call so the values filled in by the DAO are not taken
            // as user changes.
            Reading = true;
            bool _res = ((IAVLUClientDeviceDAO)DAO).ReadByDeviceId(this);
            Reading = false;

            // The state turns regular only when a row was found; on failure the state is left as
            // it was.
            if (_res)
                SetState(EntityState.esRegular);
            // The lookup uses the device identifier, not Id, so DevId must be set before the call.
            return _res;
        }

        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_CLIENT_2_DEV_ACL";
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
            AVLUClientDevice obj = new AVLUClientDevice();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.devId = this.devId;
            if (this.IsDevSet())
            {
                if (readOnly)
                    obj.dev = (DeviceConfig)this.dev.CloneReadOnly();
                else
                    obj.dev = (DeviceConfig)this.dev.Clone();
            }

            obj.clientId = this.clientId;
            // A loaded client is cloned in full, including its own loaded lists.
            if (this.IsClientSet())
            {
                if (readOnly)
                    obj.client = (AVLUClient)this.client.CloneReadOnly();
                else
                    obj.client = (AVLUClient)this.client.Clone();
            }

            obj.clientDevAcl = this.clientDevAcl;
            return obj;
        }
        #endregion
    }
}
