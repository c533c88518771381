using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Implementation.Msg;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    /// <summary>
    /// This class is instance of persons, OUs that are recipients of messages sent in system
    /// </summary>
	public class MsgMessageRecipient: StandardPersistentEntity
    {
        #region RecipientTypeEnum enum

        /// <summary>
        /// Message recipient enumeration
        /// </summary>
        public enum RecipientTypeEnum : long
        {
            /// <summary>
            /// Normal recipient
            /// </summary>
            NORMAL = 6914100001
        }

        #endregion

        #region private members

        /// <summary>
        /// Holds a dictionary value id, normally RecipientTypeEnum.NORMAL.
        /// </summary>
        private long recipientTypeId;
        private long recipientOuId;
        private long messageId;
        /// <summary>
        /// Filled only through cloning. MessageId is the persisted link.
        /// </summary>
        private MsgBaseMessage message;

        #endregion
        #region public methods

        #region RecipientTypeId

        /// <summary>
        /// Gets or sets the type id.
        /// </summary>
        /// <value>The type id.</value>
        public long RecipientTypeId
        {
            get { return recipientTypeId; }
            set
            {
                SetChanged(recipientTypeId, value);
                recipientTypeId = value;
            }
        }

        #endregion
        #region RecipientType

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public AbstractSimpleDictionaryValue RecipientType
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById(recipientTypeId);
            }
        }

        #endregion
        #region RecipientOuId

        /// <summary>
        /// Gets or sets the recipient ou id.
        /// </summary>
        /// <value>The recipient ou id.</value>
        public long RecipientOuId
        {
            get { return recipientOuId; }
            set
            {
                SetChanged(recipientOuId, value);
                recipientOuId = value;
            }
        }

        #endregion
        #region RecipientOu

        /// <summary>
        /// Gets the recipient OU.
        /// </summary>
        /// <value>The recipient OU.</value>
        public OrganizationUnit RecipientOu
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(recipientOuId);
            }

        }

        #endregion
        #region MessageId

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        /// <value>The message id.</value>
        public long MessageId
        {
            get { return messageId; }
            set
            {
                SetChanged(messageId, value);
                messageId = value;
            }
        }

        #endregion
        #region MaxState

        /// <summary>
        /// Gets the max state.
        /// </summary>
        /// <value>The max state.</value>
        public MsgMessageRecipientState MaxState
        {
            get
            {
                // Null when the recipient has no states.
                MsgMessageRecipientState maxState = null;

                foreach (MsgMessageRecipientState state in States)
                {
                    if (maxState == null)
                        maxState = state;

                    // "Max" means the highest status id, which relies on the status ids increasing
                    // as delivery progresses. On a tie the first state is kept.
                    if (state.MessageStatusId > maxState.MessageStatusId)
                        maxState = state;
                }
                return maxState;
            }
        }

        #endregion
        #region States

        /// <summary>
        /// Gets the states.
        /// </summary>
        /// <value>The states.</value>
        public List<MsgMessageRecipientState> States
        {
            get
            {
                // Goes to the DAO again on every access. MaxState and GetSentTime iterate a fresh
                // list each time.
                return ((MsgMessageRecipientDAOImpl)DAO).GetRecipientsStatesByRecipientId(this);
            }
        }

        #endregion

        /// <summary>
        /// Determines whether [is message set].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is message set]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsMessageSet()
        {
            return message != null;
        }

        #endregion

        /// <summary>
        /// Gets the name of the DB table.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_MSG_MESSAGE_RECIPIENTS";
        }

        #region InternalClone

        /// <summary>
        /// Internals the clone.
        /// </summary>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            MsgMessageRecipient recipient = new MsgMessageRecipient();
            CloneEntity(recipient, readOnly);

            recipient.recipientTypeId = recipientTypeId;
            recipient.recipientOuId = recipientOuId;
            recipient.messageId = messageId;

            // The message is cloned in the same read-only mode as this recipient.
            if (IsMessageSet())
            {
                if (readOnly)
                    recipient.message = (MsgBaseMessage)message.CloneReadOnly();
                else
                    recipient.message = (MsgBaseMessage)message.Clone();
            }

            return recipient;
        }
        #endregion
    }
}
