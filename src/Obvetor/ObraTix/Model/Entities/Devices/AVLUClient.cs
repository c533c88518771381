using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Klient / u¿ytkownik us³ugi AVLU.
    /// </summary>
    public class AVLUClient : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Login (nick), pod którym u¿ytkownik/klient systemu siê loguje.
        /// </summary>
        private string login;


        /// <summary>
        /// Has³o u¿ytkownika/klienta systemu w postaci hashowanej.
        /// </summary>
        private string key;


        /// <summary>
        /// Domyœlne ustawienie obs³ugi zasad kontroli dostêpu z adresu IP Ÿród³a. 
        /// Jeœli u¿ytkownik/system odpytuj¹cy nie ma ustawionych demy sliych regu³ kontroli dostêpu, to stosowane jest to ustawienie.
        /// </summary>
        private AVLUClientAccessType srcAccessRules;


        /// <summary>
        /// Flaga w³¹czenia klienta do systemu.
        /// </summary>
        private bool enabled;


        /// <summary>
        /// Lista urz¹dzeñ, dostêpnych dla u¿ytkownika/klienta systemu.
        /// </summary>
        private List<AVLUClientDevice> deviceList = null;


        /// <summary>
        /// Lista regu³ kontroli dostêpu z adresu IP Ÿród³a dla klienta.
        /// </summary>
        private List<AVLUClientACL> aclList = null;


        /// <summary>
        /// Lista krotek, ³¹cz¹cych klienta z grupami.
        /// </summary>
        private List<AVLUClient2ClientGroup> client2groupList = null;



        #endregion

        #region W³aœciwoœci AVLUClient.

        /// <summary>
        /// Login (nick), pod którym u¿ytkownik/klient systemu siê loguje.
        /// </summary>
        public string Login
        {
            // Each setter calls SetChanged with the old and new value before storing, so change
            // tracking sees the previous value.
            get { return login; }
            set
            {
                SetChanged(login, value);
                login = value;
            }
        }


        /// <summary>
        /// Has³o u¿ytkownika/klienta systemu w postaci hashowanej.
        /// </summary>
        public string Key
        {
            get { return key; }
            set
            {
                SetChanged(key, value);
                key = value;
            }
        }


        /// <summary>
        /// Domyœlne ustawienie obs³ugi zasad kontroli dostêpu z adresu IP Ÿród³a. 
        /// Jeœli u¿ytkownik/system odpytuj¹cy nie ma ustawionych demy sliych regu³ kontroli dostêpu, to stosowane jest to ustawienie.
        /// </summary>
        public AVLUClientAccessType SrcAccessRules
        {
            get { return srcAccessRules; }
            set
            {
                SetChanged(srcAccessRules, value);
                srcAccessRules = value;
            }
        }


        /// <summary>
        /// Flaga w³¹czenia klienta do systemu.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                SetChanged(enabled, value);
                enabled = value;
            }
        }


        /// <summary>
        /// Lista urz¹dzeñ, dostêpnych dla u¿ytkownika/klienta systemu.
        /// </summary>
        public List<AVLUClientDevice> DeviceList
        {
            get
            {
                // Loaded from the database on first access only; after that the cached list is
                // returned even if the database changes.
                if (deviceList == null)
                    deviceList = ((IAVLUClientDAO)this.DAO).GetDeviceList(this);
                return deviceList;
            }
            set
            {
                // Assigning a list, even an empty one, marks it as loaded, so the getter will not
                // query the database any more.
                this.deviceList = value;
            }
        }


        /// <summary>
        /// Lista regu³ kontroli dostêpu z adresu IP Ÿród³a dla klienta.
        /// </summary>
        public List<AVLUClientACL> AclList
        {
            get
            {
                if (aclList == null)
                    aclList = ((IAVLUClientDAO)this.DAO).GetAclList(this);
                return aclList;
            }
            set
            {
                this.aclList = value;
            }
        }


        /// <summary>
        /// Lista krotek, ³¹cz¹cych klienta z grupami.
        /// </summary>
        public List<AVLUClient2ClientGroup> Client2GroupList
        {
            get
            {
                if (client2groupList == null)
                    client2groupList = ((IAVLUClientDAO)this.DAO).GetClient2GroupList(this);
                return client2groupList;
            }
            set
            {
                this.client2groupList = value;
            }
        }


        #endregion

        #region W³aœciwoœci pomocnicze AVLUClient.


        /// <summary>
        /// Informacja, ¿e obiekt jest klientem anonimowym (Id = 467100001).
        /// </summary>
        public bool IsAnonymous
        {
            // These flags depend only on the Id, so those client rows must keep exactly these
            // identifiers.
            get { return (this.Id == 467100001); }
        }


        /// <summary>
        /// Informacja, ¿e obiekt jest klientem denyOfService (Id = 477100001).
        /// </summary>
        public bool IsDenyOfService
        {
            get { return (this.Id == 477100001); }
        }


        /// <summary>
        /// Informacja, ¿e obiekt jest klientem ELTE-WEWN (Id = 507100001) lub ELTE-ZEW (Id = 517100001).
        /// </summary>
        public bool IsELTE
        {
            get { return (this.Id == 507100001 || this.Id == 517100001); }
        }


        #endregion

        #region Metody AVLUClient.


        /// <summary>
        /// Weryfikuje, czy lista urz¹dzeñ zosta³a ju¿ za³adowana z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceListSet()
        {
            // Does not trigger loading, unlike DeviceList; use it to check the list without
            // touching the database.
            return deviceList != null;
        }


        /// <summary>
        /// Weryfikuje, czy lista regu³ kontroli dostêpu zosta³a ju¿ za³adowana z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsAclListSet()
        {
            return aclList != null;
        }


        /// <summary>
        /// Weryfikuje, czy lista AVLUClient2ClientGroup zosta³a ju¿ za³adowana z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsClient2GroupListSet()
        {
            return client2groupList != null;
        }


        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_CLIENTS";
        }


        public override string ToString()
        {
            // Returns the raw login, which may be null.
            return this.login;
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
            AVLUClient obj = new AVLUClient();

            // The base copy runs first, before the client-specific fields are copied onto the new
            // object.
            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.login = this.login;
            obj.key = this.key;
            obj.srcAccessRules = this.srcAccessRules;
            obj.enabled = this.enabled;

            //---------------- Kolekcje
            if (this.IsDeviceListSet())
            {
                // Only lists that were already loaded are copied; an unloaded list stays null in
                // the clone and is fetched later by the clone itself.
                obj.deviceList = new List<AVLUClientDevice>();
                foreach (AVLUClientDevice _device in this.deviceList)
                {
                    //--------------- Od³¹czamy chwilowo master, ¿eby uniknaæ clone Master->Detail->Master->...
                    _device.Client = null;

                    // Each detail's back reference is cleared before cloning so the detail does
                    // not clone this client again, which would loop Master to Detail to Master.
                    if (readOnly)
                    {
                        AVLUClientDevice _objDevice = (AVLUClientDevice)_device.CloneReadOnly();
                        // The Client setter throws unless the clone's Id equals the detail's
                        // ClientId, so the cloned client must keep this client's Id.
                        _objDevice.Client = obj;
                        obj.deviceList.Add(_objDevice);
                    }
                    else
                    {
                        AVLUClientDevice _objDevice = (AVLUClientDevice)_device.Clone();
                        _objDevice.Client = obj;
                        obj.deviceList.Add(_objDevice);
                    }
                    // Restores the original back reference; this throws if the detail's ClientId
                    // differs from this client's Id.
                    _device.Client = this;
                }
            }

            // Same detach, clone and reattach pattern as the device list, applied to the access
            // rules.
            if (this.IsAclListSet())
            {
                obj.aclList = new List<AVLUClientACL>();
                foreach (AVLUClientACL _acl in this.aclList)
                {
                    //--------------- Od³¹czamy chwilowo master, ¿eby uniknaæ clone Master->Detail->Master->...
                    _acl.Client = null;

                    if (readOnly)
                    {
                        AVLUClientACL _objAcl = (AVLUClientACL)_acl.CloneReadOnly();
                        _objAcl.Client = obj;
                        obj.aclList.Add(_objAcl);
                    }
                    else
                    {
                        AVLUClientACL _objAcl = (AVLUClientACL)_acl.Clone();
                        _objAcl.Client = obj;
                        obj.aclList.Add(_objAcl);
                    }
                    _acl.Client = this;
                }
            }

            // Same pattern for the group links; only the Client side is detached, so a loaded
            // Group on a link is still cloned.
            if (this.IsClient2GroupListSet())
            {
                obj.client2groupList = new List<AVLUClient2ClientGroup>();
                foreach (AVLUClient2ClientGroup _client2Group in this.client2groupList)
                {
                    //--------------- Od³¹czamy chwilowo master, ¿eby uniknaæ clone Master->Detail->Master->...
                    _client2Group.Client = null;

                    if (readOnly)
                    {
                        AVLUClient2ClientGroup _objClient2Group = (AVLUClient2ClientGroup)_client2Group.CloneReadOnly();
                        _objClient2Group.Client = obj;
                        obj.client2groupList.Add(_objClient2Group);
                    }
                    else
                    {
                        AVLUClient2ClientGroup _objClient2Group = (AVLUClient2ClientGroup)_client2Group.Clone();
                        _objClient2Group.Client = obj;
                        obj.client2groupList.Add(_objClient2Group);
                    }
                    _client2Group.Client = this;
                }
            }

            return obj;
        }
        #endregion
    }
}
