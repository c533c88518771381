/*
 * Represents an OU client: an optional contact object id, login settings, an optional API OU id,
 * and three related records fetched through IOrganizationUnitClientDAO. The contact object is
 * loaded by id and cached until the id changes. The integration, PSP and API-access records are
 * fetched on first get and then kept. Each of those records points back to this client through its
 * own Client property. InternalClone breaks and restores that back-reference while copying, so the
 * copy and the original each end up with their own linked pair.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitClient : StandardPersistentEntity
    {
        /// <summary>
        /// Nullable: no value means there is no contact object, and ContactObject then returns
        /// null.
        /// </summary>
        private long? contactObjectId;
        public long? ContactObjectId
        {
            get { return contactObjectId; }
            set { SetChanged(contactObjectId, value); contactObjectId = value; }
        }

        private ContactObject contactObject;
        public ContactObject ContactObject
        {
            get
            {
                // Clearing the cache here means an object set earlier is dropped once the id is
                // removed.
                if (!contactObjectId.HasValue)
                    contactObject = null;
                else if (contactObject == null || (contactObject != null && !contactObject.Id.Equals(contactObjectId.Value)))
                {
                    contactObject = new ContactObject();
                    contactObject.Id = contactObjectId.Value;
                    // A missing record yields null here instead of an exception.
                    if (!contactObject.Read()) contactObject = null;
                }
                return contactObject;
            }
            set
            {
                // This is a lifted comparison. With contactObjectId null, any non-null value
                // counts as different and is rejected; for example, value.Id 5 compared against
                // null throws.
                if (value != null && value.Id != contactObjectId)
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");
                contactObject = value;
            }
        }

        private string authKey;
        public string AuthKey
        {
            get { return authKey; }
            set { SetChanged(authKey, value); authKey = value; }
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

        private long? apiOuId;
        public long? ApiOuId
        {
            get { return apiOuId; }
            set { SetChanged(apiOuId, value); apiOuId = value; }
        }

        public OrganizationUnit ApiOU
        {
            // Null when apiOuId has no value; otherwise resolved from the OU dictionary on each
            // get.
            get { return apiOuId.HasValue ? DataFramework.OUDictionaryFramework.GetOUById(apiOuId.Value) : null; }
        }

        private OrganizationUnitIntegrationClient integrationClient = null;
        public OrganizationUnitIntegrationClient IntegrationClient
        {
            get
            {
                // Needs this.DAO to implement IOrganizationUnitClientDAO. A null result is not
                // cached, so the next get asks the DAO again.
                if (integrationClient == null)
                    integrationClient = (this.DAO as IOrganizationUnitClientDAO).GetIntegrationClient(this);
                return integrationClient;
            }
            set
            {
                // The record must reference this client's Id. Null is accepted and resets the
                // cache, so the next get fetches from the DAO.
                if (value != null && value.ClientId != this.Id)
                    throw new ArgumentException("Ustawiany obiekt IntegrationClient ma inny Id niż zapisany!", "IntegrationClient");
                integrationClient = value;
            }
        }

        private OrganizationUnitPspClient pspClient = null;
        public OrganizationUnitPspClient PspClient
        {
            get
            {
                if (pspClient == null)
                    pspClient = (this.DAO as IOrganizationUnitClientDAO).GetPspClient(this);
                return pspClient;
            }
            set
            {
                if (value != null && value.ClientId != this.Id)
                    throw new ArgumentException("Ustawiany obiekt PspClient ma inny Id niż zapisany!", "PspClient");
                pspClient = value;
            }
        }
        
        private OrganizationUnitClientApiAccess clientApiAccess = null;
        public OrganizationUnitClientApiAccess ClientApiAccess
        {
            get
            {
                if (clientApiAccess == null)
                    clientApiAccess = (this.DAO as IOrganizationUnitClientDAO).GetClientApiAccess(this);
                return clientApiAccess;
            }
            set
            {
                if (value != null && value.ClientId != this.Id)
                    throw new ArgumentException("Ustawiany obiekt ClientApiAccess ma inny Id niż zapisany!", "ClientApiAccess");
                clientApiAccess = value;
            }
        }
        
        /// <summary>
        /// The Is...Set methods read the fields directly, so they report what is cached without the
        /// DAO or Read calls the getters would make.
        /// </summary>
        public bool IsContactObjectSet()
        {
            return contactObject != null;
        }

        public bool IsIntegrationClientSet()
        {
            return integrationClient != null;
        }

        public bool IsPspClientSet()
        {
            return pspClient != null;
        }

        public bool IsClientApiAccessSet()
        {
            return clientApiAccess != null;
        }

        override public string GetDBTableName()
        {
            return "SWD_OU_CLIENTS";
        }

        /// <summary>
        /// Copies ids and settings, deep-clones the cached contact object according to readOnly,
        /// and clones each cached related record, pointing the cloned record back at the new
        /// client.
        /// </summary>
        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnitClient entity = new OrganizationUnitClient();
            this.CloneEntity(entity, readOnly);
            entity.contactObjectId = this.contactObjectId;
            if (this.IsContactObjectSet())
            {
                if (readOnly)
                    entity.contactObject = (ContactObject)this.contactObject.CloneReadOnly();
                else
                    entity.contactObject = (ContactObject)this.contactObject.Clone();
            }
            entity.authKey = this.authKey;
            entity.logDetail = this.logDetail;
            entity.canLogin = this.canLogin;
            entity.apiOuId = this.apiOuId;
            
            // The related record's InternalClone clones its Client when one is set, and that
            // client clone would clone the record again. Setting Client to null first stops this
            // mutual recursion. The clone is then pointed at entity, whose Id the setter requires
            // to equal the record's ClientId.
            if (this.IsIntegrationClientSet())
            {
                // klient client integration -> client i powrót
                this.integrationClient.Client = null;

                if (readOnly)
                {
                    OrganizationUnitIntegrationClient integrationClientClone = (OrganizationUnitIntegrationClient)this.integrationClient.CloneReadOnly();
                    integrationClientClone.Client = entity;
                    entity.integrationClient = integrationClientClone;
                }
                else
                {
                    OrganizationUnitIntegrationClient integrationClientClone = (OrganizationUnitIntegrationClient)this.integrationClient.Clone();
                    integrationClientClone.Client = entity;
                    entity.integrationClient = integrationClientClone;
                }

                // Restores the original's back-reference after cloning; the setter checks this.Id
                // against the record's clientId.
                this.integrationClient.Client = this;
            }

            // The PSP record goes through the same detach, clone and reattach sequence.
            if (this.IsPspClientSet())
            {
                // klient client psp -> client i powrót
                this.pspClient.Client = null;

                if (readOnly)
                {
                    OrganizationUnitPspClient pspClientClone = (OrganizationUnitPspClient)this.pspClient.CloneReadOnly();
                    pspClientClone.Client = entity;
                    entity.pspClient = pspClientClone;
                }
                else
                {
                    OrganizationUnitPspClient pspClientClone = (OrganizationUnitPspClient)this.pspClient.Clone();
                    pspClientClone.Client = entity;
                    entity.pspClient = pspClientClone;
                }

                this.pspClient.Client = this;
            }

            // And again for the API access record.
            if (this.IsClientApiAccessSet())
            {
                // klient client api -> client i powrót
                this.clientApiAccess.Client = null;

                if (readOnly)
                {
                    OrganizationUnitClientApiAccess clientApiClone = (OrganizationUnitClientApiAccess)this.clientApiAccess.CloneReadOnly();
                    clientApiClone.Client = entity;
                    entity.clientApiAccess = clientApiClone;
                }
                else
                {
                    OrganizationUnitClientApiAccess clientApiClone = (OrganizationUnitClientApiAccess)this.clientApiAccess.Clone();
                    clientApiClone.Client = entity;
                    entity.clientApiAccess = clientApiClone;
                }

                this.clientApiAccess.Client = this;
            }

            return entity;
        }
        
    }
}
