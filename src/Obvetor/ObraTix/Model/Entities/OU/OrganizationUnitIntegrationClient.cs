/*
 * Links an OU client, by clientId, to an OU, by ouId. Client is loaded by clientId on demand and
 * cached until clientId changes, with null when Read fails. OU is looked up in the OU dictionary
 * on every get. InternalClone copies both ids and deep-clones a cached client according to
 * readOnly.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitIntegrationClient : StandardPersistentEntity
    {
        private long clientId;
        public long ClientId
        {
            get { return clientId; }
            set { SetChanged(clientId, value); clientId = value; }
        }
        
        private OrganizationUnitClient client = null;
        public OrganizationUnitClient Client
        {
            get
            {
                if (client == null || (client != null && !client.Id.Equals(this.ClientId)))
                {
                    client = new OrganizationUnitClient();
                    client.Id = this.ClientId;
                    if (!client.Read()) client = null;
                }
                return client;
            }
            set
            {
                // Rejects a client whose Id differs from clientId. Null is allowed, and the owning
                // client's InternalClone uses that to detach this record temporarily.
                if (value != null && value.Id != clientId)
                    throw new ArgumentException("Ustawiany obiekt Client ma inny Id niż zapisany!", "Client");
                client = value;
            }
        }

        private long ouId;
        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        public OrganizationUnit OU
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
        }

        public bool IsClientSet()
        {
            return client != null;
        }
        
        override public string GetDBTableName()
        {
            return "SWD_OU_CLIENT_INTEGRATION";
        }

        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnitIntegrationClient entity = new OrganizationUnitIntegrationClient();
            CloneEntity(entity, readOnly);
            entity.clientId = this.clientId;
            // Skipped when Client was set to null beforehand, which keeps
            // OrganizationUnitClient.InternalClone from recursing through this record.
            if (this.IsClientSet())
                if (readOnly)
                    entity.client = (OrganizationUnitClient)this.client.CloneReadOnly();
                else
                    entity.client = (OrganizationUnitClient)this.client.Clone();
            entity.ouId = this.ouId;
            return entity;
        }
    }
}
