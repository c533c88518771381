using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Krotka ³¹cz¹ca AVLUURIResource z AVLUAccessProtocol. 
    /// Jedna krotka w tabeli reprezentuje jedno powi¹zanie AVLUURIResource z AVLUAccessProtocol.
    /// </summary>
    public class AVLUURIResource2AccessProtocol : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIResource.
        /// </summary>
        private long uriResId;


        /// <summary>
        /// Obiekt AVLUURIResource.
        /// </summary>
        private AVLUURIResource uriRes;


        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIAccessProtocol.
        /// </summary>
        private long uriAccessProtoId;


        /// <summary>
        /// Obiekt AVLUURIAccessProtocol.
        /// </summary>
        private AVLUURIAccessProtocol uriAccessProto;

        #endregion

        #region W³aœciwoœci AVLUURIResource2AccessProtocol.

        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIResource.
        /// </summary>
        public long UriResId
        {
            get { return uriResId; }
            set
            {
                SetChanged(uriResId, value);
                uriResId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUURIResource lub NULL.
        /// </summary>
        public AVLUURIResource UriRes
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (uriRes == null || (uriRes != null && !uriRes.Id.Equals(uriResId)))
                {
                    uriRes = new AVLUURIResource();
                    uriRes.Id = uriResId;
                    //-------------------- Odczytujemy
                    if (!uriRes.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.uriRes = null;
                }

                return uriRes;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != uriResId)
                    throw new System.ArgumentException("Ustawiany obiekt UriRes ma inny Id ni¿ zapisany!", "UriRes");
                uriRes = value;
            }
        }


        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIAccessProtocol.
        /// </summary>
        public long UriAccessProtoId
        {
            get { return uriAccessProtoId; }
            set
            {
                SetChanged(uriAccessProtoId, value);
                uriAccessProtoId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUURIAccessProtocol lub NULL.
        /// </summary>
        public AVLUURIAccessProtocol UriAccessProto
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (uriAccessProto == null || (uriAccessProto != null && !uriAccessProto.Id.Equals(uriAccessProtoId)))
                {
                    uriAccessProto = new AVLUURIAccessProtocol();
                    uriAccessProto.Id = uriAccessProtoId;
                    //-------------------- Odczytujemy
                    if (!uriAccessProto.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.uriAccessProto = null;
                }

                return uriAccessProto;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != uriAccessProtoId)
                    throw new System.ArgumentException("Ustawiany obiekt UriAccessProto ma inny Id ni¿ zapisany!", "UriAccessProto");
                uriAccessProto = value;
            }
        }

        #endregion

        #region Metody AVLUURIResource2AccessProtocol.


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUURIResource zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsUriResSet()
        {
            return uriRes != null;
        }


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUURIAccessProtocol zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsUriAccessProtoSet()
        {
            return uriAccessProto != null;
        }

        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_URI_ALLOW_PROTOS";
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
            AVLUURIResource2AccessProtocol obj = new AVLUURIResource2AccessProtocol();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.uriResId = this.uriResId;
            // A loaded resource is cloned in full, with its own loaded lists; the resource clone
            // detaches its links to avoid a loop back here.
            if (this.IsUriResSet())
            {
                if (readOnly)
                    obj.uriRes = (AVLUURIResource)this.uriRes.CloneReadOnly();
                else
                    obj.uriRes = (AVLUURIResource)this.uriRes.Clone();
            }

            obj.uriAccessProtoId = this.uriAccessProtoId;
            if (this.IsUriAccessProtoSet())
            {
                if (readOnly)
                    obj.uriAccessProto = (AVLUURIAccessProtocol)this.uriAccessProto.CloneReadOnly();
                else
                    obj.uriAccessProto = (AVLUURIAccessProtocol)this.uriAccessProto.Clone();
            }

            return obj;
        }
        #endregion
    }
}
