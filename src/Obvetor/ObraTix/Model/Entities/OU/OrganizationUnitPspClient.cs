/*
 * Holds one row of SWD_OU_CLIENT_PSP that links a client id to two numeric values, and loads the
 * OrganizationUnitClient it refers to on demand. The plain setters report each change through
 * SetChanged before storing it. The cached Client object is kept in line with ClientId by its
 * getter and setter, and it is carried into clones only when it is already loaded.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitPspClient : Obvetor.ObraTix.Model.Abstract.StandardPersistentEntity
    {
        #region pola
        private long clientId;
        private OrganizationUnitClient client;
        private int dbProd;
        private long clientGeneratorIdValue;
        #endregion

        #region Właściwości
        public long ClientId
        {
            get { return this.clientId; }
            set
            {
                this.SetChanged(this.clientId, value);
                this.clientId = value;
            }
        }

        public OrganizationUnitClient Client
        {
            get
            {
                // Re-reads the client when nothing is cached or the cached client's Id no longer
                // matches clientId, e.g. after ClientId changes from 4 to 7. A failed Read leaves
                // null, so the next access tries again.
                if (this.client == null ||
                    (this.client != null && !this.client.Id.Equals(this.clientId)))
                {
                    this.client = new OrganizationUnitClient();
                    this.client.Id = this.clientId;
                    if (!this.client.Read())
                    {
                        this.client = null;
                    }
                }
                return this.client;
            }
            set
            {
                // A null value only clears the cache. A non-null value must carry the same Id as
                // ClientId or an ArgumentException is thrown, and the assignment does not go
                // through SetChanged.
                if (value != null && value.Id != this.clientId)
                    throw new ArgumentException("Ustawiany obiekt Client ma inny Id niż zapisany!", "Client");

                this.client = value;
            }
        }

        public int DbProd
        {
            get { return this.dbProd; }
            set
            {
                this.SetChanged(this.dbProd, value);
                this.dbProd = value;
            }
        }

        public long ClientGeneratorIdValue
        {
            get { return this.clientGeneratorIdValue; }
            set
            {
                this.SetChanged(this.clientGeneratorIdValue, value);
                this.clientGeneratorIdValue = value;
            }
        }

        #endregion

        #region Metody
        public bool IsClientSet()
        {
            return this.client != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_OU_CLIENT_PSP";
        }

        protected override object InternalClone(bool readOnly)
        {
            OrganizationUnitPspClient obj = new OrganizationUnitPspClient();
            this.CloneEntity(obj, readOnly);
            obj.clientId = this.clientId;
            // An unloaded client is not copied, so the clone reads it from clientId on first
            // access; a loaded one is cloned read-only or writable to match readOnly.
            if (this.IsClientSet())
            {
                if (readOnly)
                    obj.client = (OrganizationUnitClient)this.client.CloneReadOnly();
                else
                    obj.client = (OrganizationUnitClient)this.client.Clone();
            }
            obj.dbProd = this.dbProd;
            obj.clientGeneratorIdValue = this.clientGeneratorIdValue;
            return obj;
        }
        #endregion

    }
}
