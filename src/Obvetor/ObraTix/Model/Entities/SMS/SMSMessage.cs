using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.DAO.Facade.SMS;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Communicator;

namespace Obvetor.ObraTix.Model.Entities.SMS
{
    /// <summary>
    /// Reprezentuje wiadomość SMS.
    /// </summary>
    public class SMSMessage : StandardPersistentEntity, ICommunicatorMessage
    {
        /// <summary>
        /// True, jeżeli wiadomość jest wychodząca.
        /// </summary>
        private Boolean output;
        /// <summary>
        /// True, jeżeli wiadomość jest odczytana.
        /// Dotyczy tylko wiadomości nadchodzących (Out=False)
        /// </summary>
        private Boolean isReaded;
        /// <summary>
        /// Data wysłania wiadomości.
        /// Gdy wiadomość wychodząca: data wysłania wiadomości z systemu
        /// Gdy wiadomość nadchodząca: data odebrania wiadomości
        /// </summary>
        private DateTime? sendDate;
        /// <summary>
        /// Numer telefonu nadawcy wiadomości.
        /// </summary>
        private String senderPhoneNo;
        /// <summary>
        /// Numer telefony odbiorcy wiadomości.
        /// </summary>
        private String receiverPhoneNo;
        /// <summary>
        /// Treść wiadomości.
        /// </summary>
        private String text;

        /// <summary>
        /// Gets a value indicating whether this instance contains attachements.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance contains attachements; otherwise, <c>false</c>.
        /// </value>
        public bool ContainsAttachements { get { return false; } }

        /// <summary>
        /// The explicit interface member reports the record creation time as the sent time, not
        /// SendDate, so an outgoing message not yet sent by the gateway still has a value here.
        /// </summary>
        DateTime ICommunicatorMessage.Sent
        {
            get { return this.Created; }
        }

        /// <summary>
        /// True, jeżeli wiadomość jest odczytana.
        /// </summary>
        public Boolean IsReaded
        {
            get { return this.isReaded; }
            set
            {
                // SetChanged gets the old value before the field is overwritten; swapping these
                // two lines would hand it the new value twice.
                this.SetChanged(this.isReaded, value);
                this.isReaded = value;
            }
        }

        /// <summary>
        /// Nazwa słownikowa rodzaju wiadomości konwertowalna do tekstu.
        /// </summary>
        public String ModuleNameString
        {
            get
            {
                // Throws NullReferenceException if the dictionary lookup for MessageType returns
                // null, because ParentValue is read without a check.
                return MessageType.ParentValue.Name;
            }
        }

        /// <summary>
        /// Typ wartości słownikowej typu wiadomości.
        /// </summary>
        public Msg.MsgBaseMessage.MessageParentTypeEnum MessageParentType
        {
            get
            {
                // ParentValueId.Value throws InvalidOperationException when the dictionary value
                // has no parent id.
                return (Msg.MsgBaseMessage.MessageParentTypeEnum)MessageType.ParentValueId.Value;
            }
        }

        /// <summary>
        /// Id typu wartości słownikowej rodzaju wiadomości.
        /// </summary>
        public long? MessageTypeId
        {
            get
            {
                // Every SMS carries the same fixed message type id, so MessageType always resolves
                // through the dictionary and never returns null here.
                return (long)MsgBaseMessage.MessageTypeEnum.SMS_MSG;
            }
        }

        /// <summary>
        /// Typ wartości słownikowej rodzaju wiadomości.
        /// </summary>
        public AbstractSimpleDictionaryValue MessageType
        {
            get
            {
                // Always true with the fixed id above; the branch that returns null is kept only
                // for the nullable signature.
                if (MessageTypeId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById(MessageTypeId.Value);
                return null;
            }
        }

        /// <summary>
        /// Nazwa rodzaju wiadomości konwertowalna do tekstu.
        /// </summary>
        public String MessageTypeString
        {
            get
            {
                return "SMS";
            }
        }

        /// <summary>
        /// Id typu wartości słownikowej priorytetu wiadomości.
        /// </summary>
        public Int64 PriorityId
        {
            get
            {
                // Fixed priority dictionary id shared by every SMS; MessagePriority below reports
                // its own constant independently of this value.
                return (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_4;
            }
        }

        /// <summary>
        /// Typ wartości słownikowej priorytetu wiadomości.
        /// </summary>
        public AbstractSimpleDictionaryValue Priority
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById(PriorityId);
            }
        }

        /// <summary>
        /// Gets or sets the date by which the confirmation was processed.
        /// </summary>
        /// <value>
        /// The date by which the confirmation was processed.
        /// </value>
        public DateTime? ConfirmDate
        {
            get { return this.confirmDate; }
            set
            {
                // Old value first, then assignment, the same order as every other setter in this
                // class.
                this.SetChanged(this.confirmDate, value);
                this.confirmDate = value;
            }
        }

        /// <summary>
        /// True, jeżeli wiadomość jest wychodząca.
        /// </summary>
        public Boolean Out
        {
            get { return this.output; }
            set
            {
                this.SetChanged(this.output, value);
                this.output = value;
            }
        }

        /// <summary>
        /// Data wysłania wiadomości SMS.
        /// </summary>
        public DateTime? SendDate
        {
            get { return this.sendDate; }
            set
            {
                this.SetChanged(this.sendDate, value);
                this.sendDate = value;
            }
        }

        /// <summary>
        /// Numer telefonu nadawcy wiadomości.
        /// </summary>
        public String SenderPhoneNo
        {
            get { return this.senderPhoneNo; }
            set
            {
                this.SetChanged(this.senderPhoneNo, value);
                this.senderPhoneNo = value;
            }
        }

        /// <summary>
        /// Numer telefonu odbiorcy wiadomości.
        /// </summary>
        public String ReceiverPhoneNo
        {
            get { return this.receiverPhoneNo; }
            set
            {
                this.SetChanged(this.receiverPhoneNo, value);
                this.receiverPhoneNo = value;
            }
        }

        /// <summary>
        /// Treść wiadomości.
        /// </summary>
        public String Text
        {
            get { return this.text; }
            set
            {
                this.SetChanged(this.text, value);
                this.text = value;
            }
        }

        /// <summary>
        /// Id incydentu.
        /// </summary>
        private long? incidentId;

        /// <summary>
        /// Id incydentu.
        /// </summary>
        public long? IncidentId
        {
            get { return incidentId; }
            // Changing the id does not clear the cached Incident; the getter detects the mismatch
            // on the next read and reloads.
            set { SetChanged(incidentId, value); incidentId = value; }
        }

        // <summary>
        // Przechowuje obiekt Incident powiązany z daną wiadomością.
        // </summary>
        private Incident incident;

        /// <summary>
        /// Przechowuje obiekt Incident powiązany z daną wiadomością.
        /// </summary>
        public Incident Incident
        {
            get
            {
                // With no id the cache is dropped, so Incident is null even if an object was
                // assigned before the id was cleared.
                if (incidentId.HasValue == false)
                    incident = null;
                else if (incident == null || (incident != null && incident.Id.Equals(incidentId.Value) == false))
                {
                    incident = new Incident();
                    incident.Id = incidentId.Value;
                    // If the row cannot be read the property returns null rather than an entity
                    // holding only an id.
                    if (!incident.Read())
                        incident = null;
                }
                return incident;
            }
            set
            {
                if (value != null)
                {
                    long tmpVal = value.Id;
                    long? val = incidentId;
                    // The object must match an id that is already set; with incidentId null the
                    // check fails even for an object whose Id is 0, so set IncidentId first.
                    if (tmpVal != val.GetValueOrDefault() || val.HasValue == false)
                        throw new ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
                }
                // Assigning null only empties the cache; the getter reloads from incidentId on the
                // next access.
                incident = value;
            }
        }

        /// <summary>
        /// Id BSISa.
        /// </summary>
        private long? bsisId;

        /// <summary>
        /// Id BSISa.
        /// </summary>
        public long? BsisId
        {
            get { return bsisId; }
            set { SetChanged(bsisId, value); bsisId = value; }
        }

        // <summary>
        // Przechowuje obiekt Bsis powiązany z daną wiadomością.
        // </summary>
        private BSISPerson bsis;

        /// <summary>
        /// Przechowuje obiekt Bsis powiązany z daną wiadomością.
        /// </summary>
        public BSISPerson Bsis
        {
            get
            {
                if (bsisId.HasValue == false)
                    bsis = null;
                else if (bsis == null || (bsis != null && bsis.Id.Equals(bsisId.Value) == false))
                {
                    bsis = new BSISPerson();
                    bsis.Id = bsisId.Value;
                    if (!bsis.Read())
                        bsis = null;
                }
                return bsis;
            }
            set
            {
                if (value != null)
                {
                    long tmpVal = value.Id;
                    long? val = bsisId;
                    // Requires BsisId to be set and equal to the object's Id before the object is
                    // assigned.
                    if (tmpVal != val.GetValueOrDefault() || val.HasValue == false)
                        throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                }
                bsis = value;
            }
        }

        /// <summary>
        /// Id obiektu kontaktowego (jeżeli wiadomość nadawał obiekt kontaktowy lub nim wiadomość odebrano).
        /// </summary>
        private long? receiverContactObjId;

        /// <summary>
        /// Id obiektu kontaktowego (jeżeli wiadomość nadawał obiekt kontaktowy lub nim wiadomość odebrano).
        /// </summary>
        public long? ReceiverContactObjId
        {
            get { return receiverContactObjId; }
            set { SetChanged(receiverContactObjId, value); receiverContactObjId = value; }
        }

        // <summary>
        // Przechowuje obiekt ContactObject (jeżeli wiadomość nadawał obiekt kontaktowy lub nim wiadomość odebrano).
        // </summary>
        private ContactObject receiverContactObj;

        /// <summary>
        /// Przechowuje obiekt ContactObject (jeżeli wiadomość nadawał obiekt kontaktowy lub nim wiadomość odebrano).
        /// </summary>
        public ContactObject ReceiverContactObj
        {
            get
            {
                if (receiverContactObjId.HasValue == false)
                    receiverContactObj = null;
                else if (receiverContactObj == null || (receiverContactObj != null && receiverContactObj.Id.Equals(receiverContactObjId.Value) == false))
                {
                    receiverContactObj = new ContactObject();
                    receiverContactObj.Id = receiverContactObjId.Value;
                    if (!receiverContactObj.Read())
                        receiverContactObj = null;
                }
                return receiverContactObj;
            }
            set
            {
                if (value != null)
                {
                    long tmpVal = value.Id;
                    long? val = receiverContactObjId;
                    // The contact object is accepted only when ReceiverContactObjId is already set
                    // to its Id.
                    if (tmpVal != val.GetValueOrDefault() || val.HasValue == false)
                        throw new ArgumentException("Ustawiany obiekt ReceiverContactObj ma inny Id niż zapisany!", "ReceiverContactObj");
                }
                receiverContactObj = value;
            }
        }

        /// <summary>
        /// Surowe dane wiadomości (w formacie PDU) zwracane przez GW.
        /// </summary>
        private String receivedRawData;

        /// <summary>
        /// Surowe dane wiadomości (w formacie PDU) zwracane przez GW.
        /// </summary>
        public String ReceivedRawData
        {
            get { return this.receivedRawData; }
            set
            {
                this.SetChanged(this.receivedRawData, value);
                this.receivedRawData = value;
            }
        }

        // <summary>
        // Kolekcja id i stanów wiadomości zwróconych przez GW przy ich wysyłaniu.
        // </summary>
        private List<SMSRemoteMessage> remoteMessages;

        /// <summary>
        /// Kolekcja id i stanów wiadomości zwróconych przez GW przy ich wysyłaniu.
        /// </summary>
        public List<SMSRemoteMessage> RemoteMessages
        {
            get
            {
                // Loaded from the DAO once on first access and cached. Assigning null through the
                // setter causes a reload on the next read.
                if (remoteMessages == null)
                    remoteMessages = ((ISMSMessageDAO)this.DAO).GetRemoteMessages(this);
                return remoteMessages;
            }
            set
            {
                remoteMessages = value;
            }
        }

        /// <summary>
        /// Null for incoming messages. For outgoing ones it is SentToServer while the gateway has
        /// returned no parts, otherwise the lowest part status, so a message counts as only as far
        /// along as its slowest part.
        /// </summary>
        public SMSStatus? MessageStatus
        {
            get
            {
                SMSStatus? retVal = null;
                if (this.output == true)
                {
                    if (this.RemoteMessages.Count == 0)
                        retVal = SMSStatus.SentToServer;
                    else
                    {
                        // The search starts at Finished, so part statuses above Finished are
                        // capped to it. Example: statuses 3, 1 and 5 with Finished equal to 4 give
                        // 1.
                        int minVal = (int)SMSStatus.Finished;
                        foreach (SMSRemoteMessage msg in remoteMessages)
                        {
                            if (msg.Status < minVal)
                                minVal = msg.Status;
                        }
                        // The cast does not check the minimum, so an int with no matching enum
                        // member passes through as is.
                        retVal = (SMSStatus)minVal;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Empty for incoming messages. "(potwierdzono)" is appended only when the status is
        /// Finished and a confirmation date is set.
        /// </summary>
        public String MessageStatusString
        {
            get
            {
                String retVal = String.Empty;
                if (this.output == true)
                {
                    SMSStatus? tmpVal = this.MessageStatus;
                    if (tmpVal.HasValue == true)
                    {
                        if (tmpVal.Value == SMSStatus.Finished && this.confirmDate.HasValue == true)
                            retVal = String.Format("{0} (potwierdzono)", tmpVal.Value.ToDescription());
                        else
                            retVal = tmpVal.Value.ToDescription();
                    }
                    else
                        retVal = "Nie wysłano";
                }
                return retVal;
            }
        }

        public String Title
        {
            get
            {
                // "??" replaces a missing number; the time shown is the creation time, not
                // SendDate.
                if (this.output == true)
                    return String.Format("Wiadomość do numeru {0}, nadana {1}", this.receiverPhoneNo ?? "??", this.Created);
                else
                    return String.Format("Wiadomość od numeru {0}, odebrana {1}", this.senderPhoneNo ?? "??", this.Created);
            }
        }

        public String Content
        {
            get
            {
                return this.text;
            }
        }

        public DateTime Received
        {
            get
            {
                return this.Created;
            }
        }

        public String SenderName
        {
            get
            {
                // For an incoming message the sender is the contact object; for an outgoing one it
                // is the BSIS. Either falls back to the raw phone number.
                if (this.output == false)
                {
                    // Reading ReceiverContactObj can trigger a database read, so the id check
                    // first skips that read when no id is set.
                    if (this.receiverContactObjId.HasValue == true && this.ReceiverContactObj != null)
                        return this.ReceiverContactObj.Name;
                }
                else
                {
                    if (this.bsisId.HasValue == true && this.Bsis != null)
                        return this.Bsis.Name;
                }
                return this.senderPhoneNo;
            }
        }

        public String ReceiverName
        {
            get
            {
                if (this.output == true)
                {
                    if (this.receiverContactObjId.HasValue == true && this.ReceiverContactObj != null)
                        return this.ReceiverContactObj.Name;
                }
                else
                {
                    // Incoming messages are addressed to the logged-in user's organisation unit
                    // when there is one, otherwise to the receiver number.
                    if (DataFramework.LoggedUser != null && DataFramework.LoggedUser.OU != null)
                        return DataFramework.LoggedUser.OU.Name;
                }
                return this.receiverPhoneNo;
            }
        }

        public bool Read
        {
            get { return this.isReaded; }
        }

        public String MessageStateName
        {
            get
            {
                if (this.output == true)
                    return this.MessageStatusString;
                else
                {
                    if (this.isReaded == true)
                        return "Odczytana";
                    else
                        return "Odebrana";
                }
            }
        }

        public OrganizationUnit SenderOU
        {
            get { return null; }
        }

        /// <summary>
        /// Outgoing messages are treated as sent by the local unit, which is also why SenderOU is
        /// null.
        /// </summary>
        public bool SendByMyOU
        {
            get { return this.output; }
        }


        public CommunicatorMessageTypes CommunicatorMessageType
        {
            get { return CommunicatorMessageTypes.SMS; }
        }

        public MsgBaseMessage.MessagePriorityEnum MessagePriority
        {
            get { return MsgBaseMessage.MessagePriorityEnum.PRIORITY_2; }
        }

        public object Message
        {
            get { return this; }
        }


        /// <summary>
        /// przechowuje datę potwierdzenia komunikatu przez obiekt kontaktowy
        /// </summary>
        private DateTime? confirmDate;

        /// <summary>
        /// Sprawdza czy obiekt Incident był już stworzony (czy property Incident był ustawiony).
        /// </summary>
        public bool IsIncidentSet() { return incident != null; }

        /// <summary>
        /// Sprawdza czy obiekt Bsis był już stworzony (czy property Bsis był ustawiony).
        /// </summary>
        public bool IsBsisSet() { return bsis != null; }

        /// <summary>
        /// Sprawdza czy obiekt ReceiverContactObj był już stworzony (czy property ReceiverContactObj był ustawiony).
        /// </summary>
        public bool IsReceiverContactObjSet() { return receiverContactObj != null; }

        /// <summary>
        /// Sprawdza czy kolekcja RemoteMessages była już stworzona
        /// </summary>
        public bool IsRemoteMessagesSet() { return this.remoteMessages != null; }

        public override string GetDBTableName()
        {
            return @"SWD_SMS_MSG";
        }

        /// <summary>
        /// Copies the fields and deep-clones only the related objects already loaded, so the clone
        /// does not trigger database reads that the source never made.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            SMSMessage retVal = new SMSMessage();
            CloneEntity(retVal, readOnly);
            retVal.output = output;
            retVal.sendDate = sendDate;
            retVal.senderPhoneNo = senderPhoneNo;
            retVal.receiverPhoneNo = receiverPhoneNo;
            retVal.text = text;
            retVal.confirmDate = this.confirmDate;
            retVal.incidentId = incidentId;
            retVal.isReaded = this.isReaded;
            if (IsIncidentSet())
            {
                if (readOnly)
                    retVal.incident = (Incident)incident.CloneReadOnly();
                else
                    retVal.incident = (Incident)incident.Clone();
            }
            retVal.bsisId = bsisId;
            if (IsBsisSet())
            {
                if (readOnly)
                    retVal.bsis = (BSISPerson)bsis.CloneReadOnly();
                else
                    retVal.bsis = (BSISPerson)bsis.Clone();
            }
            retVal.receiverContactObjId = this.receiverContactObjId;
            if (IsReceiverContactObjSet())
            {
                if (readOnly)
                    retVal.receiverContactObj = (ContactObject)this.receiverContactObj.CloneReadOnly();
                else
                    retVal.receiverContactObj = (ContactObject)this.receiverContactObj.Clone();
            }
            retVal.receivedRawData = this.receivedRawData;
            if (IsRemoteMessagesSet())
            {
                retVal.remoteMessages = new List<SMSRemoteMessage>();
                foreach (SMSRemoteMessage msg in this.remoteMessages)
                {
                    // The back-reference is detached while cloning so cloning a part does not
                    // clone this whole message again and recurse; it is restored after the copy.
                    msg.SmsMessage = null;
                    if (readOnly)
                    {
                        SMSRemoteMessage newMsg = (SMSRemoteMessage)msg.CloneReadOnly();
                        // The cloned part points at the cloned message, not the source, keeping
                        // the two object graphs separate.
                        newMsg.SmsMessage = retVal;
                        retVal.remoteMessages.Add(newMsg);
                    }
                    else
                    {
                        SMSRemoteMessage newMsg = (SMSRemoteMessage)msg.Clone();
                        newMsg.SmsMessage = retVal;
                        retVal.remoteMessages.Add(newMsg);
                    }
                    // Restores the source part's back-reference. If Clone throws before this line,
                    // the source is left with it set to null.
                    msg.SmsMessage = this;
                }
            }
            return retVal;
        }
    }
}
