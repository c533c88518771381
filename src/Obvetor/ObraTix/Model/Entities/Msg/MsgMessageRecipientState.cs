/*
 * Persistent record of one status of a message recipient, stored in
 * SWD_MSG_MSG_RECIPIENT_STATUSES. It keeps only two ids: the status value and the recipient. The
 * recipient object is loaded lazily by id and cached, and a cached object is dropped and reloaded
 * whenever the stored id no longer matches it. Cloning copies the ids, and copies the recipient
 * only if it was already loaded.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    /// <summary>
    /// Stan wiadomości
    /// </summary>
    public class MsgMessageRecipientState : StandardPersistentEntity 
    {
        private long messageStatusId;
        private long messageRecipientId;
        private MsgMessageRecipient messageRecipient;

        /// <summary>
        /// Backed by long because the member values are larger than int can hold.
        /// </summary>
        public enum RecipientState : long
		{
            DRAFT = 6834100001,
            PROCESSED = 6844100001,
            SENT = 6854100001,
            RECEIVED = 6864100001,
            READ = 6874100001,
            CONFIRMED = 6884100001,
            EXECUTED = 6894100001,
            REJECTED = 7064100001
		}

        public long MessageStatusId
        {
            // The old value goes to SetChanged before the field is overwritten, so change tracking
            // can compare old and new.
            set { SetChanged(this.messageStatusId, value); this.messageStatusId = value; }
            get { return this.messageStatusId; }
        }
        public long MessageRecipientId
        {
            // Changing this id does not clear the cached recipient; the MessageRecipient getter
            // notices the mismatch and reloads it.
            set { SetChanged(this.messageRecipientId, value); this.messageRecipientId = value; }
            get { return this.messageRecipientId; }
        }

        public MsgMessageRecipient MessageRecipient
        {
            // Null is accepted and just clears the cache. A non-null recipient must already have
            // the same Id as MessageRecipientId, because this setter never changes the stored id.
            set 
            {
                if (value != null && value.Id != this.messageRecipientId)
                {
                    throw new ArgumentException("Ustawiany obiekt MessageRecipient ma inny Id niż zapisany!", "MessageRecipient");
                }
                this.messageRecipient = value; 
            }
            get 
            {
                // A reload happens when nothing is cached or the cached object belongs to a
                // different id, such as after MessageRecipientId was reassigned.
                if (this.messageRecipient == null || (this.messageRecipient != null && !this.messageRecipient.Id.Equals(this.messageRecipientId)))
                {
                    this.messageRecipient = new MsgMessageRecipient();
                    this.messageRecipient.Id = this.messageRecipientId;
                    // When Read fails the cache is set back to null, so the getter returns null
                    // and tries to read again on the next call.
                    if (!this.messageRecipient.Read())
                    {
                        this.messageRecipient = null;
                    }
                }
                return this.messageRecipient;  
            }
        }

        public AbstractSimpleDictionaryValue MessageStatus
        {
            get
            {
                // Looked up on each access through the generic dictionary framework; nothing is
                // cached here.
                return DataFramework.GenericDictionaryFramework.GetValueById(messageStatusId);
            }
        }

        /// <summary>
        /// Reports whether a recipient object is cached without starting a load, which the getter
        /// would do.
        /// </summary>
        public bool IsMessageRecipientSet()
        {
            return this.messageRecipient != null;
        }
        
        public override string GetDBTableName()
        {
            return "SWD_MSG_MSG_RECIPIENT_STATUSES";
        }

        /// <summary>
        /// Both ids are copied as they are. The recipient is cloned with the same read-only mode
        /// only if it is already cached, so cloning never reads from storage.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            MsgMessageRecipientState result = new MsgMessageRecipientState();
            CloneEntity(result, readOnly);
            result.messageStatusId = this.messageStatusId;
            result.messageRecipientId = this.messageRecipientId;
            if (IsMessageRecipientSet())
            {
                if (readOnly)
                {
                    result.messageRecipient = (MsgMessageRecipient)this.messageRecipient.CloneReadOnly();
                }
                else
                {
                    result.messageRecipient = (MsgMessageRecipient)this.messageRecipient.Clone();
                }
            }
            return result;
        }
	}
}
