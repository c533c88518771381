/*
 * Holds the ids that describe a transfer (source, destination and arbitrator organization units,
 * creator, creation and expiration times) and turns them into objects on demand. The unit
 * properties call OUDictionaryFramework.GetOUById on every get and keep nothing. Creator is loaded
 * lazily from CreatorId through User.Read and cached in a private field, so CreatorId must be set
 * before a matching User can be assigned. Clone copies every field and clones any cached creator
 * so that the copy does not share the User instance.
 */
using System;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.Model.Abstract
{
    /// <summary>
    /// Informacje o transferze aktywnym, transferze docelowym i transferze arbitrażowym
    /// </summary>
    public class StandardPersistentEntityTransferInfo: IReadOnlyCloneable
    {
        #region Pola

        /// <summary>
        /// Id transferu
        /// </summary>
        private long transferId;

        /// <summary>
        /// Id jednostki źródłowej
        /// </summary>
        private long? sourceOuId;

        /// <summary>
        /// Id jednostki docelowej
        /// </summary>
        private long destinationOuId;

        /// <summary>
        /// Id jednostki arbitrażowej
        /// </summary>
        private long arbitratorOuId;

        /// <summary>
        /// Twórca transferu
        /// </summary>
        private User creator;
        /// <summary>
        /// The id is authoritative; the creator field is only a cache, and the Creator getter
        /// reloads it whenever its Id no longer matches this value.
        /// </summary>
        private long? creatorId;

        /// <summary>
        /// Data transferu
        /// </summary>
        private DateTime? created;

        /// <summary>
        /// Czas południa przedawnienia transferu
        /// </summary>
        private DateTime expirationTime;


        #endregion

        #region Właściwości

        /// <summary>
        /// Id transferu
        /// </summary>
        public long TransferId { get { return transferId; } set { transferId = value; } }

        /// <summary>
        /// Id jednostki źródłowej
        /// </summary>
        public long? SourceOuId { get { return sourceOuId; } set { sourceOuId = value; } }

        /// <summary>
        /// Jednostka źródłowa
        /// </summary>
        public OrganizationUnit SourceOU
        {
            get
            {
                // Only the source unit id is nullable, so only here is a missing id answered with
                // null without a lookup.
                if (sourceOuId.HasValue)
                {
                    return OUDictionaryFramework.GetOUById(sourceOuId.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Id jednostki docelowej
        /// </summary>
        public long DestinationOuId { get { return destinationOuId; } set { destinationOuId = value; } }

        /// <summary>
        /// Jednostka docelowa
        /// </summary>
        public OrganizationUnit DestinationOU { get { return OUDictionaryFramework.GetOUById(destinationOuId); } }

        /// <summary>
        /// Id jednostki arbitrażowej
        /// </summary>
        public long ArbitratorOuId { get { return arbitratorOuId; } set { arbitratorOuId = value; } }

        /// <summary>
        /// Jednoska arbitrażowa
        /// </summary>
        public OrganizationUnit ArbitratorOU { get { return OUDictionaryFramework.GetOUById(arbitratorOuId); } }

        /// <summary>
        /// Id twórcy transferu
        /// </summary>
        public long? CreatorId { get { return creatorId; } set { creatorId = value; } }

        /// <summary>
        /// Twórca transferu
        /// </summary>
        public User Creator
        {
            set
            {
                // The assigned user must carry the stored id: with CreatorId 7, a user with Id 7
                // is accepted and one with Id 8 throws; null is always accepted.
                if (value != null && value.Id != creatorId)
                {
                    throw new ArgumentException("Ustawiany obiekt Creator ma inny Id niż zapisany!", "Creator");
                }
                creator = value;
            }
            get
            {
                // A null id also drops any cached user, so IsCreatorSet turns false after this
                // get.
                if (creatorId == null)
                {
                    creator = null;
                }
                else if (creator == null || creator != null && creator.Id != creatorId.Value)
                {
                    // Reached on a cache miss or a stale cache, e.g. a cached user with Id 5 while
                    // CreatorId is now 9: a new User with Id 9 is built and filled by Read.
                    creator = new User();
                    creator.Id = creatorId.Value;
                    if (!creator.Read())
                    {
                        // A failed read leaves the cache empty, so the next get tries to load the
                        // user again.
                        creator = null;
                    }
                }
                return creator;
            }
        }

        /// <summary>
        /// Data transferu
        /// </summary>
        public DateTime? Created { get { return created; } set { created = value; } }

        /// <summary>
        /// Czas południa przedawnienia transferu
        /// </summary>
        public DateTime ExpirationTime { get { return expirationTime; } set { expirationTime = value; } }

        #endregion

        #region IsSets

        /// <summary>
        /// IsSet dla Creator
        /// </summary>
        /// <returns>IsCreatorSet</returns>
        public bool IsCreatorSet()
        {
            // Reports only whether a User is cached, not whether CreatorId has a value; reading
            // Creator can change the answer.
            return (creator != null);
        }

        #endregion


        public object Clone()
        {        
            return InternalClone(false);
        }

        public object CloneReadOnly()
        {
            return InternalClone(true);
        }

        private object InternalClone(bool readOnly)
        {
            var result = new StandardPersistentEntityTransferInfo();
            
            #region Pola
            // Fields are copied directly, so no lookups or setter checks run during cloning.
            result.arbitratorOuId = this.arbitratorOuId;
            result.created = this.created;
            result.creatorId = this.creatorId;
            result.destinationOuId = this.destinationOuId;
            result.expirationTime = this.expirationTime;
            result.sourceOuId = this.sourceOuId;
            result.transferId = this.transferId;


            #endregion

            // With nothing cached the copy gets no creator object and loads one later from the
            // copied creatorId.
            if (IsCreatorSet())
            {
                if (readOnly)
                {
                    // The read-only choice is passed on to the cached creator as well.
                    result.creator = (User)this.creator.CloneReadOnly();
                }
                else
                {
                    result.creator = (User)this.creator.Clone();
                }
            }



            return result;
        }
    }
}
