/*
 * Holds API access settings for one OU client, linked by clientId: a log detail string and a login
 * flag that defaults to false. The Client getter loads the client by clientId and caches it until
 * the ids diverge, returning null when Read fails. The setter accepts only null or a client with
 * the matching Id. InternalClone deep-clones a cached client according to readOnly.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitClientApiAccess : StandardPersistentEntity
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
                // Stale check: if ClientId changes from 3 to 4 after a client was cached, the next
                // get discards the cached client and reads client 4.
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
                if (value != null && value.Id != clientId)
                    throw new ArgumentException("Ustawiany obiekt Client ma inny Id niż zapisany!", "Client");
                client = value;
            }
        }

        private string logDetail;
        public string LogDetail
        {
            get { return logDetail; }
            set { SetChanged(logDetail, value); logDetail = value; }
        }

        private bool canLogin = false;
        public bool CanLogin
        {
            get { return canLogin; }
            set { SetChanged(canLogin, value); canLogin = value; }
        }

        public bool IsClientSet()
        {
            return client != null;
        }
        
        override public string GetDBTableName()
        {
            return "SWD_OU_CLIENT_API_ACCESS";
        }

        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnitClientApiAccess entity = new OrganizationUnitClientApiAccess();
            CloneEntity(entity, readOnly);
            entity.clientId = this.clientId;
            // When the owning client clones this record, it has already set Client to null, so
            // this branch is skipped and no clone cycle starts.
            if (this.IsClientSet())
                if (readOnly)
                    entity.client = (OrganizationUnitClient)this.client.CloneReadOnly();
                else
                    entity.client = (OrganizationUnitClient)this.client.Clone();
            entity.logDetail = this.logDetail;
            entity.canLogin = this.canLogin;
            return entity;
        }
    }
}
