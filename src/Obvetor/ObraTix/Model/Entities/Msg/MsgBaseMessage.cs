using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Implementation.Msg;
using Obvetor.ObraTix.Model.Abstract.Communicator;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    /// <summary>
    /// Message type class, which is used for messages to BSIS broker
    /// based on Strategy desing pattern - all message types should implement this class
    /// </summary>
	public class MsgBaseMessage: StandardPersistentEntity, ICommunicatorMessage
	{
        #region MessageParentType enum

        /// <summary>
        /// Message parent type enumeration
        /// </summary>
        public enum MessageParentTypeEnum : long
        {
            /// <summary>
            /// Message from communicator
            /// </summary>
            COMMUNICATOR = 7014100001,
            /// <summary>
            /// Message from system level
            /// </summary>
            SYSTEM = 7024100001,
            /// <summary>
            /// Message from devices
            /// </summary>
            DEVICES = 7034100001,
            /// <summary>
            /// Message from BSIS
            /// </summary>
            BSIS = 7074100001,
            /// <summary>
            /// Message from Terminal
            /// </summary>
            TERM = 7084100001,
            /// <summary>
            /// Message from SMS Module
            /// </summary>
            SMS = 7094100001,
            /// <summary>
            /// Message from RW Modules
            /// </summary>
            RW = 7104100001,
            /// <summary>
            /// Message from MWD Module
            /// </summary>
            MWD = 7114100001,
            /// <summary>
            /// Message from EWID module
            /// </summary>
            EWID = 7124100001,
            /// <summary>
            /// Parent types the communicator (026 CommunicatorManager) filters by; no message of this
            /// database carries them, so they follow on.
            /// </summary>
            DecisionSupportSystem,
            GISMessage,
            Other,
            /// <summary>
            /// Parent types whose communicator buttons (026 CommunicatorConfiguration) the display
            /// engine permissions govern; no message of this database carries them, so they follow on.
            /// </summary>
            ALERT,
            COMMAND,
            MOVEMENT_BACK_FROM_SERVICE,
            MESSAGE,
            IN_SERVICE,
            REPORT,
            ALERT_FOR_UNIT,
            NOTIFICATION,
            TASK
        }

        #endregion

        #region MessagePriority enum

        /// <summary>
        /// Message passing priority
        /// </summary>
		public enum MessagePriorityEnum : long
		{
            /// <summary>
            /// Normal priority
            /// </summary>
            PRIORITY_1 = 6934100001,
            /// <summary>
            /// Fast priority
            /// </summary>
            PRIORITY_2 = 6944100001,
            /// <summary>
            /// Fast priority
            /// </summary>
            PRIORITY_3 = 6954100001,
            /// <summary>
            /// The immediate priority
            /// </summary>
            PRIORITY_4 = 6964100001
		}

        #endregion

        #region MessageType enum

        /// <summary>
        /// Message Type enumeration
        /// </summary>
        public enum MessageTypeEnum : long
        {
            /// <summary>
            /// The text standard message
            /// </summary>
            TXT_STD = 7134100001,
            /// <summary>
            /// The reply text message
            /// </summary>
            TXT_REPLY = 7204100001,
            /// <summary>
            /// The forward text message
            /// </summary>
            TXT_FORWARD = 7214100001,

            /// <summary>
            /// The BSIS req withdraw
            /// </summary>
            BSIS_REQ_WITHDRAW = 7224100001,
            /// <summary>
            /// The BSIS req withdraw reply
            /// </summary>
            BSIS_REQ_WITHDRAW_REPLY = 7234100001,
            /// <summary>
            /// The BSIS req withdraw end
            /// </summary>
            BSIS_REQ_WITHDRAW_END = 7254100001,
            /// <summary>
            /// The BSIS req withdraw end reply
            /// </summary>
            BSIS_REQ_WITHDRAW_END_REPLY = 7264100001,

            /// <summary>
            /// The EWD req change meldunek
            /// </summary>
            EWID_REQ_CHANGE_MELDUNEK = 7244100001,

            /// <summary>
            /// The EWD req change meldunek reply
            /// </summary>
            EWID_REQ_CHANGE_MELDUNEK_REPLY = 7274100001,

            /// <summary>
            /// The SYS db error
            /// </summary>
			SYS_DB_ERROR = 7174100001,

            /// <summary>
            /// BSIS change owner reply
            /// </summary>
			BSIS_CHANGE_OWNER_REPLY = 7294100001, 
            /// <summary>
            /// BSIS change owner
            /// </summary>
            BSIS_CHANGE_OWNER = 7284100001,

            /// <summary>
            /// BSIS temp user transfer
            /// </summary>
			BSIS_TMP_USER_TRANSFER = 8214100001,
            /// <summary>
            /// BSIS temp user transfer reply
            /// </summary>
			BSIS_TMP_USER_TRANSFER_REPLY = 8224100001,

            /// <summary>
            /// BSIS user transfer
            /// </summary>
			BSIS_USER_TRANSFER = 8234100001,
            /// <summary>
            /// BSIS user transfer reply
            /// </summary>
			BSIS_USER_TRANSFER_REPLY = 8244100001,

            /// <summary>
            /// BSIS owner transfer
            /// </summary>
			BSIS_OWNER_TRANSFER = 8254100001,
            /// <summary>
            /// BSIS owner transfer reply
            /// </summary>
			BSIS_OWNER_TRANSFER_REPLY = 8264100001,

            /// <summary>
            /// BSIS operator transfer
            /// </summary>
			BSIS_OPERATOR_TRANSFER = 8274100001,
            /// <summary>
            /// BSIS operator transfer reply
            /// </summary>
			BSIS_OPERATOR_TRANSFER_REPLY = 8284100001,

            /// <summary>
            /// BSIS req standby
            /// </summary>
			BSIS_REQ_STANDBY = 8314100001,
            /// <summary>
            /// BSIS req standby reply
            /// </summary>
			BSIS_REQ_STANDBY_REPLY = 8324100001,
            /// <summary>
            /// BSIS req standby end
            /// </summary>
			BSIS_REQ_STANDBY_END = 8334100001,
            /// <summary>
            /// BSIS req standby end reply
            /// </summary>
			BSIS_REQ_STANDBY_END_REPLY = 8344100001,

            /// <summary>
            /// MWD Special incident
            /// </summary>
			MWD_SPECIAL_INCIDENT = 8364100001,

            /// <summary>
            /// MWD too many dispatches
            /// </summary>
			MWD_TOO_MANY_DISPATCHES = 8384100001,

            /// <summary>
            /// MWD dispatch crew overtime
            /// </summary>
			MWD_DISPATCH_CREW_OVERTIME = 16304100001,

            /// <summary>
            /// MWD fireman deficiency
            /// </summary>
			MWD_FIREMAN_DEFICIENCY = 16314100001,

            /// <summary>
            /// MWD BSIS reserve add
            /// </summary>
			MWD_BSIS_RESERVE_ADD = 16284100001,


            /// <summary>
            /// MWD BSIS reserve removed
            /// </summary>
			MWD_BSIS_RESERVE_REMOVED = 16294100001,

            /// <summary>
            /// BSIS dispatch req
            /// </summary>
            BSIS_DISPATCH_REQ = 11134100001,

            /// <summary>
            /// BSIS dispatch req reply
            /// </summary>
            BSIS_DISPATCH_REQ_REPLY = 11144100001,

            /// <summary>
            /// BSIS withdraw reserve
            /// </summary>
            BSIS_WITHDRAW_RESERVE = 11974100001,

            /// <summary>
            /// BSIS restore reserve
            /// </summary>
            BSIS_RESTORE_RESERVE = 11984100001,

            /// <summary>
            /// BSIS add reserve
            /// </summary>
            BSIS_ADD_RESERVE = 11994100001,

            /// <summary>
            /// BSIS remove reserve
            /// </summary>
            BSIS_REMOVE_RESERVE = 12004100001,

            /// <summary>
            /// BSIS edit reserve
            /// </summary>
            BSIS_EDIT_RESERVE = 12014100001,

            /// <summary>
            /// BSIS edit EQ  reserve
            /// </summary>
            BSIS_EDIT_EQ_RESERVE = 12024100001,

            /// <summary>
            /// Incident transfer
            /// </summary>
            INCIDENT_TRANSFER = 12104100001,
            /// <summary>
            /// Incident transfer reply
            /// </summary>
            INCIDENT_TRANSFER_REPLY = 12114100001,


            /// <summary>
            /// BSIS OU Change Request
            /// </summary>
            BSIS_OU_CHANGE_REQUEST = 16274100001,

            /// <summary>
            /// System OU connection lost
            /// </summary>
            SYS_OU_CONNECTION_LOST = 16324100001,
            /// <summary>
            /// System OU connection gained
            /// </summary>
            SYS_OU_CONNECTION_GAINED = 16334100001,

            /// <summary>
            /// Agenda planned incident reminder
            /// </summary>
            AGENDA_PLANNED_INCIDENT_REMINDER = 16374100001,

            /// <summary>
            /// Agenda reminder
            /// </summary>
            AGENDA_REMINDER = 19154100001,

            /// <summary>
            /// The SMS message
            /// </summary>
            SMS_MSG = 7044100001,
            /// <summary>
            /// The device message
            /// </summary>
            DEVICE_MSG = 7054100001
        }

        #endregion

        #region private members

        /// <summary>
        /// Starts empty, and an empty dictionary is what makes the Attributes getter reload from
        /// the database for a saved message. A saved message with no attributes is reloaded on
        /// every access.
        /// </summary>
        private Dictionary<string, MsgAttribute> attributes = new Dictionary<string, MsgAttribute>();

        /// <summary>
        /// Null means the content has not been loaded yet. The MessageContent getter uses it as its
        /// "already fetched" flag for saved messages.
        /// </summary>
        private long? messageContentId;
        private string messageContent;
        private string messageTitle;
        private DateTime? archiveDate;
        private long priorityId;
        private long? messageTypeId;
        private long? messageVersion;
        private long senderOuId;
        private long? originalMessageId;
        /// <summary>
        /// Filled only through cloning here. IsOriginalMessageSet and InternalClone test this
        /// reference, never originalMessageId.
        /// </summary>
        private MsgBaseMessage originalMessage;
        /// <summary>
        /// Cached after the first GetRecipientId call, whatever OU id that call used. Later calls
        /// with a different OU id return the same cached value.
        /// </summary>
        private long? myRecipientId;

        private bool confirmRead;
        private bool confirmExecution;
        private DateTime? executionFrom;
        private DateTime? executionTo;

        /// <summary>
        /// Passed to every DAO lookup (attributes, attachments, recipients, recipient id), so the
        /// value selects which stored set is read. Set it before the first access to those members,
        /// because attributes and attachments are cached once loaded.
        /// </summary>
        private bool sent;

        /// <summary>
        /// Null means not loaded yet. The Attachements getter creates it on first access, empty for
        /// a new message and from the DAO otherwise.
        /// </summary>
        private Dictionary<long, MsgAttachment> attachments;

        #endregion

        #region ICommunicatorMessage Members
        #region public members

        #region ModuleNameString

        /// <summary>
        /// Gets the module name string.
        /// </summary>
        /// <value>The module name string.</value>
        public string ModuleNameString
        {
            get
            {
                // Throws NullReferenceException when MessageTypeId is null, because MessageType
                // then returns null.
                return MessageType.ParentValue.Name;
            }
        }
        #endregion

        #region MessageTypeString

        /// <summary>
        /// Gets the message type string.
        /// </summary>
        /// <value>The message type string.</value>
        public string MessageTypeString
        {
            get
            {
                // Fixed label for every message, whatever its type.
                return "Komunikat";
            }
        }

        #endregion

        #region PartsCounter

        /// <summary>
        /// Gets the parts counter.
        /// </summary>
        /// <value>The parts counter.</value>
        public long PartsCounter
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region MessageStateName

        /// <summary>
        /// Gets the name of the message state.
        /// </summary>
        /// <value>The name of the message state.</value>
        public string MessageStateName
        {
            get
            {
                // Uses the numeric maxState set by whoever fills MaxState. Any value that is not
                // one of the listed states, including 0, is shown as "Wysłana".
                switch ((MsgMessageRecipientState.RecipientState)maxState)
                {
                    case MsgMessageRecipientState.RecipientState.RECEIVED:
                        return "Odebrana";

                    case MsgMessageRecipientState.RecipientState.READ:
                        return "Odczytana";

                    case MsgMessageRecipientState.RecipientState.PROCESSED:
                        return "Przetworzona";

                    case MsgMessageRecipientState.RecipientState.EXECUTED:
                        return "Wykonana";

                    case MsgMessageRecipientState.RecipientState.DRAFT:
                        return "Szkic";

                    case MsgMessageRecipientState.RecipientState.CONFIRMED:
                        return "Potwierdzona";

                    case MsgMessageRecipientState.RecipientState.REJECTED:
                        return "Anulowana";

                    default:
                        return "Wysłana";
                }
            } 
        }

        #endregion
        #region ConfirmRead

        /// <summary>
        /// Gets or sets a value indicating whether [confirm read].
        /// </summary>
        /// <value><c>true</c> if [confirm read]; otherwise, <c>false</c>.</value>
        public bool ConfirmRead
        {
            get { return confirmRead; }
            set
            {
                // Called with the old value before the field is overwritten, so the change tracker
                // can compare old and new.
                SetChanged(confirmRead, value);
                confirmRead = value;
            }
        }

        #endregion

        #region ConfirmExecution

        /// <summary>
        /// Gets or sets a value indicating whether [confirm execution].
        /// </summary>
        /// <value><c>true</c> if [confirm execution]; otherwise, <c>false</c>.</value>
        public bool ConfirmExecution
        {
            get { return confirmExecution; }
            set
            {
                SetChanged(confirmExecution, value);
                confirmExecution = value;
            }
        }

        #endregion
        #region ExecutionFrom

        /// <summary>
        /// Gets or sets the execution from.
        /// </summary>
        /// <value>The execution from.</value>
        public DateTime? ExecutionFrom
        {
            get { return executionFrom; }
            set
            {
                SetChanged(executionFrom, value);
                executionFrom = value;
            }
        }

        #endregion
        #region ExecutionTo

        /// <summary>
        /// Gets or sets the execution to.
        /// </summary>
        /// <value>The execution to.</value>
        public DateTime? ExecutionTo
        {
            get { return executionTo; }
            set
            {
                SetChanged(executionTo, value);
                executionTo = value;
            }
        }

        #endregion
        #region Done

        /// <summary>
        /// Not change-tracked and not cloned. It is a client-side flag only, and Read returns it.
        /// </summary>
        private bool done;
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MsgBaseMessage"/> is done.
        /// </summary>
        /// <value><c>true</c> if done; otherwise, <c>false</c>.</value>
        public bool Done
        {
            get { return done; }
            set { done = value; }
        }


        #endregion

        #region MessageContentId

        /// <summary>
        /// Gets or sets the message content id.
        /// </summary>
        /// <value>The message content id.</value>
        public long? MessageContentId
        {
            get { return messageContentId; }
            set
            {
                SetChanged(messageContentId, value);
                messageContentId = value;
            }
        }

        #endregion
        #region MaxState

        /// <summary>
        /// Filled externally and not change-tracked. It is not derived from the recipients' states
        /// on this entity.
        /// </summary>
        private long maxState;
        /// <summary>
        /// Gets or sets the max state.
        /// </summary>
        /// <value>The max state.</value>
        public long MaxState
        {
            get { return maxState; }
            set { maxState = value; }
        }


        #endregion
        
        #region MessageContent

        /// <summary>
        /// Gets or sets the message content.
        /// </summary>
        /// <value>The message content.</value>
        public string MessageContent
        {
            get
            {
                // A new message has no row yet, so it never goes to the DAO and returns whatever
                // was assigned.
                if (State == EntityState.esNew)
                    return messageContent;

                // Loads content and its id together through ref parameters. Once messageContentId
                // is set, later reads use the cached text. If the DAO leaves the id null, every
                // read queries again.
                if (!messageContentId.HasValue)
                    ((MsgMessageDAOImpl)DAO).GetMessageContent(ref messageContent, ref messageContentId, Id);
                
                return messageContent;
            }
            set
            {
                SetChanged(messageContent, value);
                messageContent = value;
            }
        }

        #endregion
        #region MessageTitle

        /// <summary>
        /// Gets or sets the message title.
        /// </summary>
        /// <value>The message title.</value>
        public string MessageTitle
        {
            get { return messageTitle; }
            set
            {
                SetChanged(messageTitle, value);
                messageTitle = value;
            }
        }

        #endregion
        #region ArchiveDate

        /// <summary>
        /// Gets or sets the archive date.
        /// </summary>
        /// <value>The archive date.</value>
        public DateTime? ArchiveDate
        {
            get { return archiveDate; }
            set
            {
                SetChanged(archiveDate, value);
                archiveDate = value;
            }
        }

        #endregion
        #region PriorityId

        /// <summary>
        /// Gets or sets the priority id.
        /// Translate to message passing priority
        /// </summary>
        /// <value>The priority id.</value>
        public long PriorityId
        {
            get { return priorityId; }
            set
            {
                SetChanged(priorityId, value);
                priorityId = value;
            }
        }

        #endregion

        #region Priority

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public AbstractSimpleDictionaryValue Priority
        {
            get
            {
                // The stored id is resolved through the shared dictionary cache on each access.
                // Nothing is cached on the entity.
                return DataFramework.GenericDictionaryFramework.GetValueById(priorityId);
            }
        }

        #endregion

        #region MessageTypeId

        /// <summary>
        /// Gets or sets the message type id.
        /// Based on this id, internal storage class will decide
        /// connection to other modules and data storage.
        /// </summary>
        /// <value>The message type id.</value>
        public long? MessageTypeId
        {
            get { return messageTypeId; }
            set
            {
                SetChanged(messageTypeId, value);
                messageTypeId = value;
            }
        }

        #endregion
        #region MessageVersion

        /// <summary>
        /// Gets or sets the message version.
        /// This is used to keep message volatile.
        /// </summary>
        /// <value>The message version.</value>
        public long? MessageVersion
        {
            get { return messageVersion; }
            set
            {
                SetChanged(messageVersion, value);
                messageVersion = value;
            }
        }

        #endregion
        
        #region SenderOuId

        /// <summary>
        /// Gets or sets the sender ou id.
        /// This is OU where the message came from.
        /// </summary>
        /// <value>The sender ou id.</value>
        public long SenderOuId
        {
            get { return senderOuId; }
            set
            {
                SetChanged(senderOuId, value);
                senderOuId = value;
            }
        }

        #endregion
        #region SenderOU

        /// <summary>
        /// Gets the sender OU.
        /// </summary>
        /// <value>The sender OU.</value>
        public OrganizationUnit SenderOU
        {
            get
            {
                // Looks the OU up on every access. SenderName and GetAbstract dereference the
                // result without a null check.
                return DataFramework.OUDictionaryFramework.GetOUById(senderOuId);
            }
        }

        #endregion
        #region OriginalMessageId

        /// <summary>
        /// Gets or sets the original message id.
        /// </summary>
        /// <value>The original message id.</value>
        public long? OriginalMessageId
        {
            get { return originalMessageId; }
            set
            {
                SetChanged(originalMessageId, value);
                originalMessageId = value;
            }
        }

        #endregion

        #region MyRecipient

        /// <summary>
        /// Gets my recipient.
        /// </summary>
        /// <value>My recipient.</value>
        public MsgMessageRecipient MyRecipient
        {
            get
            {
                // Goes to the DAO again on each access, since Recipients is not cached. It returns
                // the first recipient whose OU matches the logged-in user's OU, or null when
                // nobody is logged in.
                foreach (MsgMessageRecipient recipient in Recipients)
                {
                    if (DataFramework.LoggedUser != null && 
                        recipient.RecipientOuId == DataFramework.LoggedUser.OUId)
                    {
                        return recipient;
                    }
                }

                return null;
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Gets or sets the message attributes.
        /// It serves as generic name-value pair for simple structure messages like system messages
        /// </summary>
        /// <value>The attributes.</value>
        public Dictionary<string, MsgAttribute> Attributes
        {
            get
            {
                // New messages keep their in-memory attributes, because there is nothing in the
                // database to load.
                if (State == EntityState.esNew)
                    return attributes;

                // Loads lazily only while the dictionary is empty. The setters below read
                // Attributes first so that stored attributes are loaded before one is replaced.
                if (attributes.Count == 0)
                    attributes = ((MsgMessageDAOImpl)DAO).GetMessageAttributes(Id, sent);

                return attributes; 
            }
            set { attributes = value; }
        }

        #endregion
        
        #region ContainsAttachements

        /// <summary>
        /// Gets a value indicating whether [contains attachements].
        /// </summary>
        /// <value><c>true</c> if [contains attachements]; otherwise, <c>false</c>.</value>
        public bool ContainsAttachements
        {
            get
            {
                return Attachements.Count > 0;
            }
        }

        #endregion
        #region Attachements

        /// <summary>
        /// Gets or sets new message attachements.
        /// It serves as list of PDFs included into base emssage
        /// </summary>
        /// <value>The attachements.</value>
        public Dictionary<long, MsgAttachment> Attachements
        {
            get
            {
                if (attachments == null)
                {
                    // New messages start with an empty dictionary instead of a DAO call, because
                    // they have no Id yet.
                    if (State == EntityState.esNew)
                        attachments = new Dictionary<long, MsgAttachment>();
                    else
                        attachments = ((MsgMessageDAOImpl)DAO).GetMessageAttachments(Id, sent);
                }

                return attachments;
            }
            set
            {
                attachments = value;
            }
        }

        #endregion

        #region MessageParent

        /// <summary>
        /// Gets the type of the message parent.
        /// </summary>
        /// <value>The type of the message parent.</value>
        public MessageParentTypeEnum MessageParentType
        {
            get
            {
                // Messages whose type has no parent value are treated as COMMUNICATOR. A null
                // MessageType throws here before that fallback applies.
                if (MessageType.ParentValueId != null)
                    return (MessageParentTypeEnum)MessageType.ParentValueId;
                else
                    return MessageParentTypeEnum.COMMUNICATOR;
            }
        }

        #endregion
        #region MessageType

        /// <summary>
        /// Gets the Message type {WSS, AF, NF, SYSDIC, SYSERR, DB}
        /// </summary>
        /// <value>The type of the message.</value>
        public AbstractSimpleDictionaryValue MessageType
        {
            get
            {
                if (messageTypeId != null)
                    return DataFramework.GenericDictionaryFramework.GetValueById((long)messageTypeId);
                else
                    return null;
            }
        }

        #endregion
        #region Recipients

        /// <summary>
        /// Gets the recipients.
        /// </summary>
        /// <value>The recipients.</value>
        public List<MsgMessageRecipient> Recipients
        {
            get
            {
                // No caching: every access returns a fresh list from the DAO. Loops that call
                // Recipients more than once query more than once.
                return ((MsgMessageDAOImpl)DAO).GetRecipientsByMessage(this, sent);
            }
        }

        #endregion
        #region Sent

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MsgBaseMessage"/> is sent.
        /// </summary>
        /// <value><c>true</c> if sent; otherwise, <c>false</c>.</value>
        public bool Sent
        {
            get { return sent; }
            set { sent = value; }
        }
        #endregion
        #region Title

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                return MessageTitle;
            }
        }

        #endregion
        #region Content

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <value>The content.</value>
        public string Content
        {
            get 
            {
                return MessageContent;
            }
        }
        #endregion

        #region Sent

        /// <summary>
        /// Gets the sent.
        /// </summary>
        /// <value>The sent.</value>
        DateTime ICommunicatorMessage.Sent
        {
            get
            {
                // The creation time stands in for both the sent and the received time. GetSentTime
                // gives the actual sent state time.
                return this.Created;
            }
        }

        #endregion
        #region Received

        /// <summary>
        /// Gets the received.
        /// </summary>
        /// <value>The received.</value>
        public DateTime Received
        {
            get
            {
                return this.Created;
            }
        }
        #endregion
        #region SenderName

        /// <summary>
        /// Gets the name of the sender.
        /// </summary>
        /// <value>The name of the sender.</value>
        public string SenderName
        {
            get
            {
                return SenderOU.Name;
            }
        }
        #endregion
        #region ReceiverName

        /// <summary>
        /// Gets the name of the receiver.
        /// </summary>
        /// <value>The name of the receiver.</value>
        public string ReceiverName
        {
            get
            {
                string receiverList = string.Empty;
                foreach (MsgMessageRecipient recipient in Recipients)
                {
                    if (!string.IsNullOrEmpty(receiverList))
                        receiverList += ", ";

                    // Joins OU names with ", ", for example "A, B, C". The separator is added only
                    // when the list is already non-empty.
                    receiverList += recipient.RecipientOu.Name;
                }

                return receiverList;
            }
        }
        #endregion

        #region Read

        /// <summary>
        /// Gets a value indicating whether this <see cref="MsgBaseMessage"/> is read.
        /// </summary>
        /// <value><c>true</c> if read; otherwise, <c>false</c>.</value>
        public bool Read
        {
            get { return Done; }
        }

        #endregion

        #region MessagePriority

        /// <summary>
        /// Gets the message priority.
        /// </summary>
        /// <value>The message priority.</value>
        public MessagePriorityEnum MessagePriority
        {
            get
            {
                // A direct cast. A PriorityId outside the enum still casts, to an unnamed enum
                // value.
                return (MessagePriorityEnum)PriorityId;
            }
        }

        #endregion
        #region SendByMyOU

        /// <summary>
        /// Gets a value indicating whether [send by my OU].
        /// </summary>
        /// <value><c>true</c> if [send by my OU]; otherwise, <c>false</c>.</value>
        public bool SendByMyOU
        {
            get
            {
                // Throws when no user is logged in, unlike MyRecipient, which checks LoggedUser
                // for null.
                if (senderOuId != DataFramework.LoggedUser.OUId)
                    return false;
                else
                    return true;
            }
        }

        #endregion
        #region CommunicatorMessageType

        /// <summary>
        /// Gets the type of the communicator message.
        /// </summary>
        /// <value>The type of the communicator message.</value>
        public CommunicatorMessageTypes CommunicatorMessageType
        {
            get
            {
                return CommunicatorMessageTypes.STANDARD_MSG;
            }
        }

        #endregion
        #region Message

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public object Message
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region SmartLinks

        /// <summary>
        /// Gets a value indicating whether [smart links].
        /// </summary>
        /// <value><c>true</c> if [smart links]; otherwise, <c>false</c>.</value>
        public bool SmartLinks
        {
            get
            {
                // Accepts either key spelling. An attribute that exists but has a null BoolVal
                // throws InvalidOperationException from .Value.
                return (Attributes.ContainsKey("SMART_LINKS") ? Attributes["SMART_LINKS"].BoolVal.Value : false) ||
                    (Attributes.ContainsKey("SMART_LINK") ? Attributes["SMART_LINK"].BoolVal.Value : false);
            }
        }

        #endregion

        #endregion
        #endregion

        #region public methods

        #region IsOriginalMessageSet

        /// <summary>
        /// Determines whether [is original message set].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is original message set]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsOriginalMessageSet()
        {
            return originalMessage != null;
        }

        #endregion
        #region IsMessageContentSet

        /// <summary>
        /// Determines whether [is message content set].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is message content set]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsMessageContentSet()
        {
            // Reports only whether the content id is known. Content assigned to a new message
            // without an id still returns false.
            return messageContentId.HasValue;
        }

        #endregion
        #region GetDBTableName

        /// <summary>
        /// Gets the name of the DB table.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_MSG_MESSAGES";
        }

        #endregion
        #region Send

        /// <summary>
        /// Sends this instance.
        /// </summary>
        /// <returns></returns>
        public bool Send()
        {
            return ((MsgMessageDAOImpl)DAO).Send(this);
        }

        #endregion

        #region SetContentType

        #region ContentType enum

        /// <summary>
        /// Attachment content type enumeration
        /// </summary>
        public enum ContentType
        {
            /// <summary>
            /// Text plain content
            /// </summary>
            TEXT_PLAIN,
            /// <summary>
            /// No content
            /// </summary>
            NONE
        }

        #endregion
        /// <summary>
        /// Sets the type of the content.
        /// </summary>
        /// <param name="type">The type.</param>
        public void SetContentType(ContentType type)
        {
            // Both enum values produce "text/plain". NONE does not remove or blank the attribute.
            string stringVal = "text/plain";

            if (type == ContentType.TEXT_PLAIN)
                stringVal = "text/plain";

            // The Attributes getter runs first so stored attributes are loaded. Only after that
            // are the raw fields mutated.
            if (!Attributes.ContainsKey("content-type"))
                attributes.Add("content-type",
                                new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(),
                                                  "content-type",
                                                  stringVal,
                                                  null,
                                                  null,
                                                  null,
                                                  null)
                              );
            else
            {
                // Replacing the entry keeps the existing database id, so the save updates the row
                // instead of inserting a new one.
                long id = attributes["content-type"].Id;

                attributes.Remove("content-type");
                attributes.Add("content-type",
                                new MsgAttribute(id,
                                                  "content-type",
                                                  stringVal,
                                                  null,
                                                  null,
                                                  null,
                                                  null)
                              );
            }
        }

        #endregion
        #region AddAttachment

        /// <summary>
        /// Adds the attachment.
        /// </summary>
        /// <param name="linkId">The link id.</param>
        /// <param name="orderBy">The order by.</param>
        public void AddAttachment(long linkId, short orderBy)
        {
            // Duplicate link ids are ignored silently. A link appears at most once per message.
            foreach (KeyValuePair<long, MsgAttachment> attachmentPair in Attachements)
                if (attachmentPair.Value.LinkId == linkId)
                    return;

            // Takes a new id from the DAO sequence and starts the attachment at version 1.
            MsgAttachment attachemnt = new MsgAttachment(((MsgMessageDAOImpl)DAO).GetId(), linkId, orderBy, 1);
            Attachements.Add(attachemnt.Id, attachemnt);
            // Marks the entity changed so the new attachment gets persisted with the message.
            SetChanged(this.Attachements, attachemnt);
        }

        #endregion
        #region AddAttribute

        /// <summary>
        /// Adds the attribute of any type
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <param name="stringVal">The attribute value.</param>
        /// <param name="datetimeVal">The attribute date and time value.</param>
        /// <param name="boolVal">The attribute bool value.</param>
        /// <param name="longVal">The attribute long value.</param>
        /// <param name="doubleVal">The attribute double value.</param>
        public void AddAttribute(string name, string stringVal, DateTime? datetimeVal, bool? boolVal, long? longVal, double? doubleVal)
        {
            // Writes to the raw field without loading stored attributes first. Dictionary.Add
            // throws ArgumentException on a duplicate name. Use the Set* methods to overwrite.
            attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, stringVal, datetimeVal, boolVal, longVal, doubleVal));
        }

        #endregion

        #region SetDateTimeAttribute

        /// <summary>
        /// Sets the date and time attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetDateTimeAttribute(string name, DateTime? value)
        {
            // Going through the getter first forces the lazy load, so an existing stored attribute
            // is found and its id reused.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, null, value, null, null, null));
            else
            {
                // MsgAttribute values are read-only, so the entry is rebuilt. Only the id is kept
                // and every other typed value is cleared.
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, null, value, null, null, null));
            }
        }

        #endregion
        #region SetStringAttribute

        /// <summary>
        /// Sets the string attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetStringAttribute(string name, string value)
        {
            // Same replace-keeping-id rule as the date variant. The old typed values are dropped.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, value, null, null, null, null));
            else
            {
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, value, null, null, null, null));
            }
        }

        #endregion
        #region SetLongAttribute

        /// <summary>
        /// Sets the long attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetLongAttribute(string name, long value)
        {
            // Same replace-keeping-id rule. The stored value becomes long-only.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, null, null, null, value, null));
            else
            {
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, null, null, null, value, null));
            }
        }

        #endregion
        #region SetDoubleAttribute

        /// <summary>
        /// Sets the double attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetDoubleAttribute(string name, double value)
        {
            // Same replace-keeping-id rule. The stored value becomes double-only.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, null, null, null, null, value));
            else
            {
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, null, null, null, null, value));
            }
        }

        #endregion
        #region SetLongStringAttribute

        /// <summary>
        /// Sets the long string attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="stringValue">The string value.</param>
        public void SetLongStringAttribute(string name, long value, string stringValue)
        {
            // Stores a long together with a string in one attribute. Both are replaced together.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, stringValue, null, null, value, null));
            else
            {
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, stringValue, null, null, value, null));
            }
        }

        #endregion
        #region SetBoolAttribute

        /// <summary>
        /// Sets the bool attribute.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetBoolAttribute(string name, bool value)
        {
            // Same replace-keeping-id rule. The stored value becomes bool-only.
            if (!Attributes.ContainsKey(name))
                attributes.Add(name, new MsgAttribute(((MsgMessageDAOImpl)DAO).GetId(), name, null, null, value, null, null));
            else
            {
                long id = attributes[name].Id;

                attributes.Remove(name);
                attributes.Add(name, new MsgAttribute(id, name, null, null, value, null, null));
            }
        }

        #endregion

        #region AddRecipient

        /// <summary>
        /// Adds the recipient.
        /// </summary>
        /// <param name="recipientName">Name of the recipient.</param>
        /// <param name="recipientOuId">The recipient ou id.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public bool AddRecipient(string recipientName, long recipientOuId, MsgMessageRecipient.RecipientTypeEnum type)
        {
            // An OU already among the recipients counts as success without a save. recipientName
            // is not used.
            foreach (MsgMessageRecipient recipient in Recipients)
                if (recipient.RecipientOuId == recipientOuId)
                    return true;

            MsgMessageRecipient rec = new MsgMessageRecipient();
            rec.RecipientOuId = recipientOuId;
            rec.RecipientTypeId = (long)type;
            // Saved at once against the current Id, so the message must already have its id. This
            // does not wait for the message's own save.
            rec.MessageId = Id;

            if (rec.Save())
                return true;

            return false;
        }

        /// <summary>
        /// Adds the recipient.
        /// </summary>
        /// <param name="recipientOuId">The recipient ou id.</param>
        /// <returns></returns>
        public bool AddRecipient(long recipientOuId)
        {
            foreach (MsgMessageRecipient recipient in Recipients)
                if (recipient.RecipientOuId == recipientOuId)
                    return true;

            MsgMessageRecipient rec = new MsgMessageRecipient();
            rec.RecipientOuId = recipientOuId;
            // The same value as RecipientTypeEnum.NORMAL.
            rec.RecipientTypeId = 6914100001;
            rec.MessageId = Id;

            if (rec.Save())
                return true;

            return false;
        }

        #endregion
        #region GetRecipientId

        /// <summary>
        /// Gets the recipient id.
        /// </summary>
        /// <param name="ouId">The ou id.</param>
        /// <returns></returns>
        public long? GetRecipientId(long ouId)
        {
            // The first call fixes the result for this instance. See the note on myRecipientId
            // about different OU ids.
            if (!myRecipientId.HasValue)
                myRecipientId = ((MsgMessageDAOImpl)DAO).GetRecipientId(Id, ouId, sent);

            return myRecipientId;
        }
        #endregion

        #region GetAbstract

        /// <summary>
        /// Gets the abstract.
        /// </summary>
        /// <returns></returns>
        public string GetAbstract()
        {
            // Adds " (name)" only when the creator has a BSIS user. Otherwise the OU name is
            // followed by one trailing space.
            string creatorBSISUserName = Creator.BSISUser != null ? " (" + Creator.BSISUser.Name + ")" : string.Empty;
            string creatorOUName = SenderOU.Name + " " + creatorBSISUserName;
            // Each GetSentTime call scans all recipients and their states through the DAO, and
            // this line calls it twice. MinValue means no sent state was found, and then the
            // "Nadano" line is left out.
            string sentTime = GetSentTime() != DateTime.MinValue ?
                                    string.Format("Nadano: {0:HH:mm:ss dd-MM-yyyy}{1}", GetSentTime(), Environment.NewLine) :
                                    string.Empty;

            // Placeholders: 0 is the sender, 1 is a newline, 2 is the optional sent line, 3 is the
            // title, 4 is the content. The text opens with a blank line.
            return string.Format("{1}Oryginalny komunikat:{1}{1}Od: {0}{1}{2}Temat: {3}{1}Treść: {4}",
                                                creatorOUName,
                                                Environment.NewLine,
                                                sentTime,
                                                MessageTitle,
                                                MessageContent);
        }

        #endregion
        #region GetAbstractForInclusion

        /// <summary>
        /// Gets the abstract for inclusion.
        /// </summary>
        /// <returns></returns>
        public string GetAbstractForInclusion()
        {
            string abstractText = GetAbstract();
            // Prefixes every line after a newline with "> ", and line 1477 prefixes the first
            // line. Two lines "a\r\nb" become "> a\r\n> b".
            abstractText = abstractText.Replace(Environment.NewLine, Environment.NewLine + "> ");
            abstractText = "> " + abstractText;

            return abstractText;
        }

        #endregion
        #region GetSentTime

        /// <summary>
        /// Gets the send time.
        /// </summary>
        /// <returns></returns>
        public DateTime GetSentTime()
        {
            // Returns the creation time of the first state with this status id, in recipient
            // order, not the earliest such time.
            foreach (MsgMessageRecipient recipient in Recipients)
                foreach (MsgMessageRecipientState state in recipient.States)
                    if (state.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.SENT)
                        return state.Created;

            return DateTime.MinValue;
        }

        #endregion

        #endregion

        #region protected

        #region InternalClone

        /// <summary>
        /// Internals the clone.
        /// </summary>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            // Copies the field state without any DAO access. The attributes, attachments, flags,
            // version and cached recipient id are not copied.
            MsgBaseMessage message = new MsgBaseMessage();
            CloneEntity(message, readOnly);

            message.messageContentId = messageContentId;
            message.messageTitle = messageTitle;
            message.archiveDate = archiveDate;
            message.priorityId = priorityId;
            message.messageTypeId = messageTypeId;
            message.senderOuId = senderOuId;
            message.messageContent = messageContent;
            message.messageContentId = messageContentId;
            message.originalMessageId = originalMessageId;

            // The original message is cloned deeply, in the same read-only mode as this clone.
            if (IsOriginalMessageSet())
            {
                if (readOnly)
                    message.originalMessage = (MsgBaseMessage)originalMessage.CloneReadOnly();
                else
                    message.originalMessage = (MsgBaseMessage)originalMessage.Clone();
            }

            return message;
        }
        #endregion

        #region IsEditable

        /// <summary>
        /// Determines whether this instance is editable.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is editable; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsEditable()
        {
            // Only a new message or one not yet marked sent may be edited.
            return State == EntityState.esNew ||
                    !Sent;
        }

        #endregion

        #endregion
        #region Nested Classes

        #region MsgAttachment

        /// <summary>
        /// Message Attachments
        /// </summary>
        public class MsgAttachment
        {
            /// <summary>
            /// Version is a plain value, so tracking changes is left to the owning message.
            /// </summary>
            private long version;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="MsgAttachment"/> class.
            /// </summary>
            /// <param name="id">The attachment id.</param>
            /// <param name="linkId">The link id.</param>
            /// <param name="orderBy">The order by.</param>
            /// <param name="version">The version.</param>
            public MsgAttachment(long id, long linkId, short orderBy, long version)
            {
                this.id = id;
                this.linkId = linkId;
                this.orderBy = orderBy;
                this.version = version;
            }

            #endregion

            #region Properities

            private long id;
            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>The id.</value>
            public long Id
            {
                get { return id; }
                set { id = value; }
            }


            private long linkId;
            /// <summary>
            /// Gets or sets the link id.
            /// </summary>
            /// <value>The link id.</value>
            public long LinkId
            {
                get { return linkId; }
                set { linkId = value; }
            }


            private short orderBy;
            /// <summary>
            /// Gets or sets the order by.
            /// </summary>
            /// <value>The order by.</value>
            public short OrderBy
            {
                get { return orderBy; }
                set { orderBy = value; }
            }

            /// <summary>
            /// Gets or sets the version.
            /// </summary>
            /// <value>The version.</value>
            public long Version
            {
                get { return version; }
                set { version = value; }
            }

            #endregion
        }

        #endregion
        #region MsgAttribute

        /// <summary>
        /// Message Attributes
        /// </summary>
        public class MsgAttribute
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="MsgAttribute"/> class.
            /// </summary>
            /// <param name="id">The id.</param>
            /// <param name="name">The name.</param>
            /// <param name="stringVal">The string val.</param>
            /// <param name="datetimeVal">The datetime val.</param>
            /// <param name="boolVal">The bool val.</param>
            /// <param name="longVal">The long val.</param>
            /// <param name="doubleVal">The double val.</param>
            public MsgAttribute(long id, string name, string stringVal, DateTime? datetimeVal, bool? boolVal, long? longVal, double? doubleVal)
            {
                this.id = id;
                this.stringVal = stringVal;
                this.datetimeVal = datetimeVal;
                this.boolVal = boolVal;
                this.longVal = longVal;
                this.doubleVal = doubleVal;
                this.name = name;
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="MsgAttribute"/> class.
            /// </summary>
            /// <param name="id">The id.</param>
            /// <param name="version">The version.</param>
            /// <param name="name">The name.</param>
            /// <param name="stringVal">The string val.</param>
            /// <param name="datetimeVal">The datetime val.</param>
            /// <param name="boolVal">The bool val.</param>
            /// <param name="longVal">The long val.</param>
            /// <param name="doubleVal">The double val.</param>
            public MsgAttribute(long id, long version, string name, string stringVal, DateTime? datetimeVal, bool? boolVal, long? longVal, double? doubleVal)
            {
                this.id = id;
                this.stringVal = stringVal;
                this.datetimeVal = datetimeVal;
                this.boolVal = boolVal;
                this.longVal = longVal;
                this.doubleVal = doubleVal;
                this.name = name;
                this.version = version;
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="MsgAttribute"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="stringVal">The string val.</param>
            /// <param name="datetimeVal">The datetime val.</param>
            /// <param name="boolVal">The bool val.</param>
            /// <param name="longVal">The long val.</param>
            /// <param name="doubleVal">The double val.</param>
            public MsgAttribute(string name, string stringVal, DateTime? datetimeVal, bool? boolVal, long? longVal, double? doubleVal)
            {
                // No id is set, so it stays 0 until assigned.
                this.stringVal = stringVal;
                this.datetimeVal = datetimeVal;
                this.boolVal = boolVal;
                this.longVal = longVal;
                this.doubleVal = doubleVal;
                this.name = name;
            }

            #endregion

            #region Properities

            private long id;
            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>The id.</value>
            public long Id
            {
                get { return id; }
                set { id = value; }
            }

            private string name;
            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>The name.</value>
            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            private bool? boolVal;
            /// <summary>
            /// Gets the bool val.
            /// </summary>
            /// <value>The bool val.</value>
            public bool? BoolVal
            {
                // The typed values can only be set in the constructor, so a change means building
                // a new instance.
                get { return boolVal; }
            }

            private string stringVal;
            /// <summary>
            /// Gets the string val.
            /// </summary>
            /// <value>The string val.</value>
            public string StringVal
            {
                get { return stringVal; }
            }

            private long? longVal;
            /// <summary>
            /// Gets the long val.
            /// </summary>
            /// <value>The long val.</value>
            public long? LongVal
            {
                get { return longVal; }
            }

            private double? doubleVal;
            /// <summary>
            /// Gets the double val.
            /// </summary>
            /// <value>The double val.</value>
            public double? DoubleVal
            {
                get { return doubleVal; }
            }

            private DateTime? datetimeVal;
            /// <summary>
            /// Gets the datetime val.
            /// </summary>
            /// <value>The datetime val.</value>
            public DateTime? DatetimeVal
            {
                get { return datetimeVal; }
            }

            private long version;
            /// <summary>
            /// Gets or sets the version.
            /// </summary>
            /// <value>The version.</value>
            public long Version
            {
                get { return version; }
                set { version = value; }
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
