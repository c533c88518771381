/*
 * Base for business services that adds a DAO factory and list-saving helpers on top of the DB
 * access and factory references kept by the system service. The two Modify methods reconcile a
 * previous list of persistent entities with an edited one, handing the caller's transaction to
 * every call. Entities dropped from the new list are deleted and the rest are saved, with the
 * boolean results combined so that one failure makes the whole call return false. GetBusinessTime
 * reads the database clock when DB access is set, and the remaining helpers raise locking errors,
 * copy state into a clone, double apostrophes and split sequences.
 */
using Obvetor.DBAccess.Exceptions;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Services.Facade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Obvetor.ObraTix.Services.Abstract
{

    public abstract class AbstractBusinessService<IServicesFactoryType> : AbstractSystemService<IServicesFactoryType>, IGenericBusinessService<IServicesFactoryType> where IServicesFactoryType : ISharedServicesFactory
    {

        private IDAOFactory daoFactory;



        public IDAOFactory DAOFactory
        {
            get
            {
                return this.daoFactory;
            }

            set
            {
                this.daoFactory  = value;
            }
        }



        /// <summary>
        /// Falls back to the local machine clock, with Kind Local, when no DB access has been
        /// assigned.
        /// </summary>
        public DateTime GetBusinessTime()
        {
            if (DBAccess == null)
                return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);

            return DBAccess.GetBusinessTime();
        }

        /// <summary>
        /// Copies references, not objects: the base fields via CloneSystemService, then the DAO
        /// factory, so the target shares this service's factory and DB access instances.
        /// </summary>
        protected void CloneBusinessService(AbstractBusinessService<IServicesFactoryType> service)
        {
            CloneSystemService(service);
            service.daoFactory = daoFactory;
        }

        /// <summary>
        /// Always throws. The modifier name reported is the BSIS user's name, else the integration
        /// user's name, else a fixed placeholder. entity.Modifier itself must not be null, and
        /// entity.Modified is passed along unchanged.
        /// </summary>
        protected void ThrowOptimisticLockingException(StandardPersistentEntity entity)
        {

            throw new OptimisticLockingException(
                            "W trakcie wprowadzania zmian inny użytkownik zmienił dane elementu.",
                            null,
                            entity.Modifier.BSISUser != null ? entity.Modifier.BSISUser.Name :
                            entity.Modifier.IntegrationUser != null ? entity.Modifier.IntegrationUser.Name : "brak danych",
                            entity.Modified
                    );
        }

        /// <summary>
        /// Works in three passes: delete, renumber, save. oldEntities must not be null, while a
        /// null newEntities or contacts2kog is treated as empty. contacts2kog maps a contact Id to
        /// the Contact2KOG link it should have, and a null value means the link is removed. Because
        /// &amp;= always evaluates its right side, every delete and save still runs after an
        /// earlier one fails.
        /// </summary>
        protected bool ModifyEntitiesContacts(List<Contact> newEntities, List<Contact> oldEntities, Dictionary<long, Contact2KOG> contacts2kog, ref IDbTransaction tran)
        {

            bool operationResult = true;

            if (newEntities == null)
                newEntities = new List<Contact>();

            if (contacts2kog == null)
                contacts2kog = new Dictionary<long, Contact2KOG>();

            /* USUWANIE */
            foreach (Contact entity in oldEntities)
            {
                // An old contact is deleted only if List.Contains, and so the entity's Equals, no
                // longer finds it in the new list, and it is neither in the new state nor already
                // deleted.
                if (!newEntities.Contains(entity) && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew
                                                  && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                                                  && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
                {
                    operationResult &= entity.Delete(tran);
                }
            }

            /* GRUPOWANIE WEDŁUG TYPU */
            foreach (IGrouping<long, Contact> groupOfEntitiesWithSameType in newEntities.GroupBy(x => x.TypeId))
            {
                /* GRUPOWANIE WEDŁUG PODTYPU */
                foreach (IGrouping<long, Contact> groupOfEntitiesWithSameType_and_SubType in groupOfEntitiesWithSameType.ToArray().GroupBy(x => x.SubTypeId))
                {
                    // Within each TypeId/SubTypeId group, contacts are ordered by their current
                    // DisplayOrder and renumbered from zero, and only the first becomes
                    // MainContact. Example: orders 5, 2, 9 become 1, 0, 2, and the contact that
                    // had 2 is the main one. OrderBy is stable, so equal orders keep their list
                    // order.
                    Contact[] sortedEntities = groupOfEntitiesWithSameType_and_SubType.ToArray().OrderBy(x => x.DisplayOrder).ToArray();

                    if (sortedEntities.Length > 0)
                    {

                        /* USTAWIANIE PORZĄDKU */
                        for (short i = 0; i < sortedEntities.Length; i++)
                        {
                            sortedEntities[i].DisplayOrder = i;
                            sortedEntities[i].MainContact  = false;
                        }

                        sortedEntities[0].MainContact = true;
                    }
                }
            }

            /* ZAPIS */
            foreach (Contact entity in newEntities)
            {
                if (entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                    && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
                {
                    // Only address contacts whose Id is a key in contacts2kog have their link
                    // adjusted. A given link is attached when the contact has none, and the
                    // current link is detached when the entry is null. When both exist, the KogId
                    // is copied if it differs, and when both are null nothing changes.
                    if (entity.TypeId == (long)ContactType.Address && contacts2kog.ContainsKey(entity.Id))
                    {

                        if (entity.Contact2KOG == null && contacts2kog[entity.Id] != null)
                            entity.Contact2KOG = contacts2kog[entity.Id];
                        else if (entity.Contact2KOG != null && contacts2kog[entity.Id] == null)
                        {
                            // A link that is new or already deleted is only detached, not deleted.
                            if (entity.Contact2KOG.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew
                                && entity.Contact2KOG.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                                && entity.Contact2KOG.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
                            {
                                operationResult &= entity.Contact2KOG.Delete(tran);
                            }
                            entity.Contact2KOG = null;
                        }
                        else if (entity.Contact2KOG != null && contacts2kog[entity.Id] != null && entity.Contact2KOG.KogId != contacts2kog[entity.Id].KogId)
                            entity.Contact2KOG.KogId = contacts2kog[entity.Id].KogId;
                    }
                    operationResult &= entity.SaveNet(tran);
                }
            }

            return operationResult;
            
        }

        /// <summary>
        /// Uses the same delete-then-save logic as ModifyEntitiesContacts, without renumbering or
        /// links. It acts only on entities whose IsCurrentDBRecOwner returns true, and saveNet
        /// picks SaveNet over Save for every entity. oldEntities must not be null, and a null
        /// newEntities deletes every eligible old entity.
        /// </summary>
        protected bool ModifyEntitiesRelations<T>(List<T> newEntities, List<T> oldEntities, ref IDbTransaction tran, bool saveNet) where T : StandardPersistentEntity
        {

            bool operationResult = true;

            if (newEntities == null)
                newEntities = new List<T>();
            
            /* USUWANIE */
            foreach (T entity in oldEntities)
            {
                if (!newEntities.Contains(entity) && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew
                                                  && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                                                  && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                                                  && entity.IsCurrentDBRecOwner())
                {
                    operationResult &= entity.Delete(tran);
                }
            }

            /* ZAPIS */
            foreach (T entity in newEntities)
            {
                if (entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                    && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                    && entity.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted
                    && entity.IsCurrentDBRecOwner()) 
                {
                    if (saveNet)
                    {
                        operationResult &= entity.SaveNet(tran);
                    }
                    else
                    {
                        operationResult &= entity.Save(tran);
                    }
                }
            }

            return operationResult;
        }

        /// <summary>
        /// Overload that saves with Save rather than SaveNet.
        /// </summary>
        protected bool ModifyEntitiesRelations<T>(List<T> newEntities, List<T> oldEntities, ref IDbTransaction tran) where T : StandardPersistentEntity
        {

            return ModifyEntitiesRelations<T>(newEntities, oldEntities, ref tran, false);

        }

        /// <summary>
        /// Uses to mitigate any potential sql injection.
        /// </summary>
        /// <param name="phrase">replacement in-place sample</param>
        protected void RemoveSingleQuots(ref string phrase)
        {
            // Doubles each apostrophe so the text can sit inside a quoted SQL literal: O'Brien
            // becomes O''Brien. Null and empty strings are left unchanged.
            if (!String.IsNullOrEmpty(phrase))
            {
                phrase = phrase.Replace("'", "''");
            }
        }

        protected IEnumerable<IEnumerable<T>> Chunk<T>(IEnumerable<T> source, int chunksize)
        {
            // Lazily yields consecutive pieces of at most chunksize items, so 5 items with
            // chunksize 2 give pieces of 2, 2 and 1. Each step wraps source in another Skip, so
            // every Any and Take enumerates the original from its start again. chunksize must be
            // positive, or Skip never shortens source.
            while (source.Any())
            {
                yield return source.Take(chunksize);
                source = source.Skip(chunksize);
            }
        }

    }

}
