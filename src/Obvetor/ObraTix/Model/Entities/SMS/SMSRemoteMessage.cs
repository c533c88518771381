using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.SMS
{
    /// <summary>
    /// Reprezentuje wiadomość wysłaną przez GW.
    /// </summary>
    public class SMSRemoteMessage : StandardPersistentEntity
    {
        /// <summary>
        /// Id wiadomości wysłanej.
        /// </summary>
        private long smsMsgId;
        /// <summary>
        /// Cache for SmsMessage. It is valid only while its Id equals smsMsgId, and it has no XML
        /// doc because it is not persisted on its own.
        /// </summary>
        private SMSMessage smsMsg;
        /// <summary>
        /// Id wiadomości przesłany przez GW.
        /// </summary>
        private long remoteId;
        /// <summary>
        /// Status wiadomości zwracany przez GW.
        /// </summary>
        private Int32 status;
        /// <summary>
        /// Data zmiany statusu wiadomości.
        /// </summary>
        private DateTime statusChanged;

        /// <summary>
        /// Id wiadomości wysłanej.
        /// </summary>
        public long SmsMsgId
        {
            get { return this.smsMsgId; }
            set
            {
                this.SetChanged(this.smsMsgId, value);
                this.smsMsgId = value;
            }
        }

        /// <summary>
        /// Wiadomość wysłana.
        /// </summary>
        public SMSMessage SmsMessage
        {
            get
            {
                // Reloads when nothing is cached or the cached Id differs. A failed read leaves
                // null, so a read with no message row is attempted again on each access.
                if (smsMsg == null || (smsMsg != null && smsMsg.Id.Equals(smsMsgId) == false))
                {
                    smsMsg = new SMSMessage();
                    smsMsg.Id = smsMsgId;
                    // The cast selects the base Read method, because the class also has a bool
                    // property named Read.
                    if (!((StandardPersistentEntity)smsMsg).Read())
                        smsMsg = null;
                }
                return smsMsg;
            }
            set
            {
                // The object's Id must match SmsMsgId; set the id first. Null is allowed and only
                // clears the cache.
                if (value != null && value.Id != smsMsgId)
                    throw new ArgumentException("Ustawiany obiekt SmsMsg ma inny Id niż zapisany!", "SmsMsg");
                smsMsg = value;
            }
        }
        

        /// <summary>
        /// Id wiadomości przesłany przez GW.
        /// </summary>
        public long RemoteId
        {
            get { return this.remoteId; }
            set
            {
                this.SetChanged(this.remoteId, value);
                this.remoteId = value;
            }
        }

        /// <summary>
        /// Status wiadomości zwracany przez GW.
        /// </summary>
        public Int32 Status
        {
            get { return this.status; }
            set
            {
                this.SetChanged(this.status, value);
                this.status = value;
            }
        }

        /// <summary>
        /// Data zmiany statusu wiadomości.
        /// </summary>
        public DateTime StatusChanged
        {
            get { return this.statusChanged; }
            set
            {
                this.SetChanged(this.statusChanged, value);
                this.statusChanged = value;
            }
        }

        /// <summary>
        /// Sprawdza czy obiekt SmsMsg był już stworzony (czy property SmsMsg był ustawiony).
        /// </summary>
        public bool IsSmsMsgSet() { return this.smsMsg != null; }

        public override string GetDBTableName()
        {
            return @"SWD_SMS_REMOTE_MSG";
        }

        protected override object InternalClone(bool readOnly)
        {
            SMSRemoteMessage retVal = new SMSRemoteMessage();
            CloneEntity(retVal, readOnly);
            retVal.smsMsgId = smsMsgId;
            // Clones the parent message only if it is cached. SMSMessage.InternalClone clears this
            // back-reference first, so the two clones do not recurse into each other.
            if (IsSmsMsgSet())
            {
                if (readOnly)
                    retVal.smsMsg = (SMSMessage)this.smsMsg.CloneReadOnly();
                else
                    retVal.smsMsg = (SMSMessage)this.smsMsg.Clone();
            }
            retVal.remoteId = remoteId;
            retVal.status = status;
            retVal.statusChanged = statusChanged;
            return retVal;
        }
    }
}
