using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Krotka ³¹cz¹ca klienta zdalnego z grup¹ klientów. Jedna krotka w tabeli reprezentuje jedno powi¹zanie klienta zdalnego z grup¹ klientów.
    /// </summary>
    public class AVLUClient2ClientGroup : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        private long clientId;


        /// <summary>
        /// Obiekt AVLUClient.
        /// </summary>
        private AVLUClient client;


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClientGroup.
        /// </summary>
        private long groupId;


        /// <summary>
        /// Obiekt AVLUClientGroup.
        /// </summary>
        private AVLUClientGroup group;

        #endregion

        #region W³aœciwoœci AVLUClient2ClientGroup.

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
            // While the client is missing from the database, the field stays null and every access
            // repeats the database read.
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
            // Null is always accepted and clears the cache; a non-null value must already carry
            // the Id stored in ClientId.
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != clientId)
                    throw new System.ArgumentException("Ustawiany obiekt Client ma inny Id ni¿ zapisany!", "Client");
                // Setting the object does not call SetChanged; only ClientId is tracked as the
                // persisted link.
                client = value;
            }
        }


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClientGroup.
        /// </summary>
        public long GroupId
        {
            get { return groupId; }
            set
            {
                SetChanged(groupId, value);
                groupId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUClientGroup lub NULL.
        /// </summary>
        public AVLUClientGroup Group
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (group == null || (group != null && !group.Id.Equals(this.groupId)))
                {
                    group = new AVLUClientGroup();
                    group.Id = this.groupId;
                    //-------------------- Odczytujemy
                    if (!group.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.group = null;
                }

                return group;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != groupId)
                    throw new System.ArgumentException("Ustawiany obiekt Group ma inny Id ni¿ zapisany!", "Group");
                group = value;
            }
        }

        #endregion

        #region Metody AVLUClient2ClientGroup.


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUClient zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsClientSet()
        {
            // True only while an object is cached; false does not mean the linked row is missing.
            return client != null;
        }


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUClientGroup zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsGroupSet()
        {
            return group != null;
        }

        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_CLIENT_2_GROUPS";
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
            AVLUClient2ClientGroup obj = new AVLUClient2ClientGroup();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.clientId = this.clientId;
            // The Id is copied always, while the object is cloned only if it was loaded, so an
            // unloaded reference is read again lazily by the clone.
            if (this.IsClientSet())
            {
                if (readOnly)
                    obj.client = (AVLUClient)this.client.CloneReadOnly();
                else
                    obj.client = (AVLUClient)this.client.Clone();
            }

            obj.groupId = this.groupId;
            if (this.IsGroupSet())
            {
                if (readOnly)
                    obj.group = (AVLUClientGroup)this.group.CloneReadOnly();
                else
                    obj.group = (AVLUClientGroup)this.group.Clone();
            }
            return obj;
        }
        #endregion
    }
}
