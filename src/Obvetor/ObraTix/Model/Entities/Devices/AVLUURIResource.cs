using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Zasób dostêpny pod odpowiednim URI.
    /// </summary>
    public class AVLUURIResource : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Nazwa zasobu.
        /// </summary>
        private string uriName;


        /// <summary>
        /// Opis zasobu.
        /// </summary>
        private string uriDesc;


        /// <summary>
        /// Wyra¿enie regularne dop. URI
        /// </summary>
        private string uriRegexp;


        /// <summary>
        /// Kolejnoœæ sprawdzania
        /// </summary>
        private int uriCheckOrder;


        /// <summary>
        /// Wymagany Access Control Level
        /// </summary>
        private AVLUClientACLLevels requiredAcl;


        /// <summary>
        /// Aktywny
        /// </summary>
        private bool enabled;


        /// <summary>
        /// Lista krotek ³¹cz¹cych zasób URI z protoko³ami dostêpu.
        /// </summary>
        private List<AVLUURIResource2AccessProtocol> uriResource2accessProtocolList = null;


        /// <summary>
        /// Lista obowi¹zuj¹cych protoko³ów dostêpu do zasobu.
        /// </summary>
        private List<AVLUURIAccessProtocol> uriAccessProtocolList = null;


        #endregion

        #region W³aœciwoœci AVLUURIResource.

        /// <summary>
        /// Nazwa zasobu.
        /// </summary>
        public string UriName
        {
            get { return uriName; }
            set
            {
                SetChanged(uriName, value);
                uriName = value;
            }
        }


        /// <summary>
        /// Opis zasobu.
        /// </summary>
        public string UriDesc
        {
            get { return uriDesc; }
            set
            {
                SetChanged(uriDesc, value);
                uriDesc = value;
            }
        }


        /// <summary>
        /// Wyra¿enie regularne dop. URI
        /// </summary>
        public string UriRegexp
        {
            get { return uriRegexp; }
            set
            {
                SetChanged(uriRegexp, value);
                uriRegexp = value;
            }
        }


        /// <summary>
        /// Kolejnoœæ sprawdzania
        /// </summary>
        public int UriCheckOrder
        {
            get { return uriCheckOrder; }
            set
            {
                SetChanged(uriCheckOrder, value);
                uriCheckOrder = value;
            }
        }


        /// <summary>
        /// Wymagany Access Control Level
        /// </summary>
        public AVLUClientACLLevels RequiredAcl
        {
            get { return requiredAcl; }
            set
            {
                SetChanged(requiredAcl, value);
                requiredAcl = value;
            }
        }


        /// <summary>
        /// Aktywny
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
        /// Lista krotek ³¹cz¹cych zasób URI z protoko³ami dostêpu.
        /// </summary>
        public List<AVLUURIResource2AccessProtocol> URIResource2AccessProtocolList
        {
            get
            {
                // Loaded on first access; an assigned list, even an empty one, stops further
                // loading.
                if (uriResource2accessProtocolList == null)
                    uriResource2accessProtocolList = ((IAVLUURIResourceDAO)this.DAO).GetURIResource2AccessProtocolList(this);
                return uriResource2accessProtocolList;
            }
            set
            {
                this.uriResource2accessProtocolList = value;
            }
        }


        /// <summary>
        /// Lista obowi¹zuj¹cych protoko³ów dostêpu do zasobu.
        /// </summary>
        public List<AVLUURIAccessProtocol> URIAccessProtocolList
        {
            get
            {
                // The protocol list is loaded separately from the link list and is not derived
                // from it, so the two can be out of step in memory.
                if (uriAccessProtocolList == null)
                    uriAccessProtocolList = ((IAVLUURIResourceDAO)this.DAO).GetURIAccessProtocolList(this);
                return uriAccessProtocolList;
            }
            set
            {
                this.uriAccessProtocolList = value;
            }
        }


        #endregion

        #region Metody AVLUURIResource.


        /// <summary>
        /// Weryfikuje, czy lista AVLUURIResource2AccessProtocol zosta³a ju¿ za³adowany z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsURIResource2AccessProtocolListSet()
        {
            return uriResource2accessProtocolList != null;
        }


        /// <summary>
        /// Weryfikuje, czy lista AVLUURIAccessProtocol zosta³a ju¿ za³adowany z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsURIAccessProtocolListSet()
        {
            return uriAccessProtocolList != null;
        }


        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_URI_RESOURCES";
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
            AVLUURIResource obj = new AVLUURIResource();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.uriName = this.uriName;
            obj.uriDesc = this.uriDesc;
            obj.uriRegexp = this.uriRegexp;
            obj.uriCheckOrder = this.uriCheckOrder;
            obj.requiredAcl = this.requiredAcl;
            obj.enabled = this.enabled;

            //---------------- Kolekcje
            if (this.IsURIResource2AccessProtocolListSet())
            {
                obj.uriResource2accessProtocolList = new List<AVLUURIResource2AccessProtocol>();
                // Each link's UriRes is detached before cloning so the link does not clone this
                // resource again.
                foreach (AVLUURIResource2AccessProtocol _uriResource2AcessProtocol in this.uriResource2accessProtocolList)
                {
                    //--------------- Od³¹czamy chwilowo master, ¿eby uniknaæ clone Master->Detail->Master->...
                    _uriResource2AcessProtocol.UriRes = null;

                    if (readOnly)
                    {
                        AVLUURIResource2AccessProtocol _objURIResource2Group = (AVLUURIResource2AccessProtocol)_uriResource2AcessProtocol.CloneReadOnly();
                        // The UriRes setter requires the clone to keep this resource's Id as the
                        // link's UriResId.
                        _objURIResource2Group.UriRes = obj;
                        obj.uriResource2accessProtocolList.Add(_objURIResource2Group);
                    }
                    else
                    {
                        AVLUURIResource2AccessProtocol _objURIResource2Group = (AVLUURIResource2AccessProtocol)_uriResource2AcessProtocol.Clone();
                        _objURIResource2Group.UriRes = obj;
                        obj.uriResource2accessProtocolList.Add(_objURIResource2Group);
                    }
                    // Restoring the original reference throws if the link's UriResId is not this
                    // resource's Id.
                    _uriResource2AcessProtocol.UriRes = this;
                }
            }

            if (this.IsURIAccessProtocolListSet())
            {
                obj.uriAccessProtocolList = new List<AVLUURIAccessProtocol>();
                // The protocols have no back reference to the resource, so they are cloned
                // directly without detaching.
                foreach (AVLUURIAccessProtocol _uriAccessProtcol in this.uriAccessProtocolList)
                    if (readOnly)
                        obj.uriAccessProtocolList.Add((AVLUURIAccessProtocol)_uriAccessProtcol.CloneReadOnly());
                    else
                        obj.uriAccessProtocolList.Add((AVLUURIAccessProtocol)_uriAccessProtcol.Clone());
            }

            return obj;
        }
        #endregion
    }
}
