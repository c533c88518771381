using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Kategoria / grupa u¿ytkowników us³ugi AVLU.
    /// </summary>
    public class AVLUClientGroup : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Nazwa grupy.
        /// </summary>
        private string groupName;


        /// <summary>
        /// Opis grupy.
        /// </summary>
        private string groupDesc;


        /// <summary>
        /// Lista krotek, ³¹cz¹cych klientów zdalnych z grupami.
        /// </summary>
        private List<AVLUClient2ClientGroup> client2groupList = null;



        #endregion

        #region W³aœciwoœci AVLUClientGroup.

        /// <summary>
        /// Nazwa grupy.
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set
            {
                SetChanged(groupName, value);
                groupName = value;
            }
        }


        /// <summary>
        /// Opis grupy.
        /// </summary>
        public string GroupDesc
        {
            get { return groupDesc; }
            set
            {
                SetChanged(groupDesc, value);
                groupDesc = value;
            }
        }


        /// <summary>
        /// Lista krotek, ³¹cz¹cych klientów zdalnych z grupami.
        /// </summary>
        public List<AVLUClient2ClientGroup> Client2GroupList
        {
            get
            {
                // Lazily loaded from the database on first access, like the client's lists.
                if (client2groupList == null)
                    client2groupList = ((IAVLUClientGroupDAO)this.DAO).GetClient2GroupList(this);
                return client2groupList;
            }
            set
            {
                this.client2groupList = value;
            }
        }


        #endregion

        #region Metody AVLUClientGroup.


        /// <summary>
        /// Weryfikuje, czy lista AVLUClient2ClientGroup zosta³a ju¿ za³adowany z bazy danych, lub czy by³a wyczyszczona (co równoznaczne z za³adowaniem).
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
            return "SWD_DEV_AVLU_GROUPS";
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
            AVLUClientGroup obj = new AVLUClientGroup();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.groupName = this.groupName;
            obj.groupDesc = this.groupDesc;

            //---------------- Kolekcje
            if (this.IsClient2GroupListSet())
            {
                obj.client2groupList = new List<AVLUClient2ClientGroup>();
                // Here the Group side of each link is detached, so this group is not cloned again
                // through its links.
                foreach (AVLUClient2ClientGroup _client2Group in this.client2groupList)
                {
                    //--------------- Od³¹czamy chwilowo master, ¿eby uniknaæ clone Master->Detail->Master->...
                    _client2Group.Group = null;

                    if (readOnly)
                    {
                        AVLUClient2ClientGroup _objClient2Group = (AVLUClient2ClientGroup)_client2Group.CloneReadOnly();
                        // The Group setter requires the clone to keep this group's Id as the
                        // link's GroupId.
                        _objClient2Group.Group = obj;
                        obj.client2groupList.Add(_objClient2Group);
                    }
                    else
                    {
                        AVLUClient2ClientGroup _objClient2Group = (AVLUClient2ClientGroup)_client2Group.Clone();
                        _objClient2Group.Group = obj;
                        obj.client2groupList.Add(_objClient2Group);
                    }
                    // Restoring the original reference throws if the link's GroupId is not this
                    // group's Id.
                    _client2Group.Group = this;
                }
            }

            return obj;
        }
        #endregion
    }
}
