/*
 * Reads messages between units, with their recipients and the recipients' states, and records
 * delivery. The list queries differ only in their SQL and all go through ReadMessages, which binds
 * the unit id as @p_ou_id and maps each row with MsgBaseMessage.Read. The addressee queries go
 * through ReadAddresses in the same way. SetDeliveredMessage first reads which of the logged
 * unit's recipient entries lack a state from RECEIVED on, then saves a RECEIVED state for each of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Msg;

namespace Obvetor.ObraTix.Services.Implementation.Msg
{
    /// <summary>
    /// Messages between units read from SWD_MSG_MESSAGES with their recipients
    /// (SWD_MSG_MESSAGE_RECIPIENTS) and the recipients' states (SWD_MSG_MSG_RECIPIENT_STATUSES); the
    /// units' availability is kept in SWD_MSG_AVAILABLE_OU by the message server.
    /// </summary>
    public class MessageServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IMessageService
    {
        /// <summary>
        /// The LEFT JOIN keeps units that have no availability row, and ReadAddresses shows them as
        /// not available with DateTime.MinValue. No unit id is passed, so no parameter is bound.
        /// </summary>
        public List<MsgAvailableAddresse> GetAvailableAddresses()
        {
            return ReadAddresses("SELECT O.ID, A.F_AVAILABLE, A.LAST_AVAILABLE FROM SWD_OU_ORGANIZATION_UNITS O " +
                "LEFT JOIN SWD_MSG_AVAILABLE_OU A ON A.OU_ID = O.ID WHERE O.F_DELETED = 'N' ORDER BY O.ID", null);
        }

        public MsgAvailableAddresse GetAvailableAddresseById(long ouId)
        {
            List<MsgAvailableAddresse> found = ReadAddresses("SELECT O.ID, A.F_AVAILABLE, A.LAST_AVAILABLE FROM SWD_OU_ORGANIZATION_UNITS O " +
                "LEFT JOIN SWD_MSG_AVAILABLE_OU A ON A.OU_ID = O.ID WHERE O.F_DELETED = 'N' AND O.ID = @p_ou_id", ouId);
            // Only the first row is used, and an unknown or deleted unit gives null.
            return found.Count > 0 ? found[0] : null;
        }

        /// <summary>
        /// A message counts while it asks for a read or execution confirmation and one of the
        /// unit's live recipient entries has no live CONFIRMED, EXECUTED or REJECTED state. The
        /// enum values are written into the SQL as numbers. Unlike the received and sent lists,
        /// this query does not leave archived messages out.
        /// </summary>
        public List<MsgBaseMessage> GetNotConfirmedMessages(long ouId)
        {
            return ReadMessages("SELECT M.* FROM SWD_MSG_MESSAGES M WHERE M.F_DELETED = 'N' AND M.F_SENT = 'Y' " +
                "AND (M.F_CONFIRM_READ = 'Y' OR M.F_CONFIRM_EXECUTION = 'Y') " +
                "AND EXISTS (SELECT 1 FROM SWD_MSG_MESSAGE_RECIPIENTS R WHERE R.MESSAGE_ID = M.ID AND R.RECIPIENT_OU_ID = @p_ou_id AND R.F_DELETED = 'N' " +
                "AND NOT EXISTS (SELECT 1 FROM SWD_MSG_MSG_RECIPIENT_STATUSES S WHERE S.MESSAGE_RECIPIENT_ID = R.ID AND S.F_DELETED = 'N' " +
                "AND S.MESSAGE_STATUS_ID IN (" + (long)MsgMessageRecipientState.RecipientState.CONFIRMED + ", " +
                (long)MsgMessageRecipientState.RecipientState.EXECUTED + ", " + (long)MsgMessageRecipientState.RecipientState.REJECTED + ")))", ouId);
        }

        public List<MsgBaseMessage> GetReceivedMessages(long ouId)
        {
            // F_SENT = 'Y' leaves drafts out, and the EXISTS test keeps only messages with a live
            // recipient entry for the unit.
            return ReadMessages("SELECT M.* FROM SWD_MSG_MESSAGES M WHERE M.F_DELETED = 'N' AND M.F_SENT = 'Y' AND M.ARCHIVE_DATE IS NULL " +
                "AND EXISTS (SELECT 1 FROM SWD_MSG_MESSAGE_RECIPIENTS R WHERE R.MESSAGE_ID = M.ID AND R.RECIPIENT_OU_ID = @p_ou_id AND R.F_DELETED = 'N')", ouId);
        }

        public List<MsgBaseMessage> GetSentMessages(long ouId)
        {
            // Messages are selected by sender only, so the recipients' states play no part.
            return ReadMessages("SELECT M.* FROM SWD_MSG_MESSAGES M WHERE M.F_DELETED = 'N' AND M.F_SENT = 'Y' AND M.ARCHIVE_DATE IS NULL " +
                "AND M.SENDER_OU = @p_ou_id", ouId);
        }

        public MsgBaseMessage GetMessageById(long id)
        {
            MsgBaseMessage message = new MsgBaseMessage();
            message.Id = id;
            // The entity loads itself by Id, and a false result from Read gives null.
            return message.Read() ? message : null;
        }

        public MsgBaseMessage GetDraftById(long id)
        {
            // IS DISTINCT FROM 'Y' also matches a NULL F_SENT, which a plain <> 'Y' would drop, so
            // unsent messages with the flag unset still count as drafts.
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, "SELECT M.* FROM SWD_MSG_MESSAGES M WHERE M.ID = @p_id AND M.F_DELETED = 'N' AND M.F_SENT IS DISTINCT FROM 'Y'"))
            {
                DBAccess.AddParameter("p_id", id, DbType.Int64, command);
                using (IDataReader reader = DBAccess.GetReader(command))
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    MsgBaseMessage message = new MsgBaseMessage();
                    message.Read(reader);
                    return message;
                }
            }
        }

        public long? GetMaxState(long messageId)
        {
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, "SELECT MAX_STATE FROM SWD_MSG_MESSAGES WHERE ID = @p_id"))
            {
                DBAccess.AddParameter("p_id", messageId, DbType.Int64, command);
                object value = command.ExecuteScalar();
                // ExecuteScalar gives null when no message has the id and DBNull when MAX_STATE is
                // empty, and both cases return null.
                return value == null || value == DBNull.Value ? null : Convert.ToInt64(value);
            }
        }

        /// <summary>
        /// Each of the logged unit's recipient entries of the message that has no state from
        /// RECEIVED on gets the RECEIVED state.
        /// </summary>
        public void SetDeliveredMessage(MsgBaseMessage message)
        {
            // The ids are collected and the reader is closed before any state is saved, so no save
            // runs while the query is still open.
            List<long> recipientIds = new List<long>();
            // The unit comes from the logged user, not from the message. An entry with any live
            // state numbered at least RECEIVED is skipped, so a second call for the same message
            // saves nothing.
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, "SELECT R.ID FROM SWD_MSG_MESSAGE_RECIPIENTS R WHERE R.MESSAGE_ID = @p_message_id " +
                "AND R.RECIPIENT_OU_ID = @p_ou_id AND R.F_DELETED = 'N' AND NOT EXISTS (SELECT 1 FROM SWD_MSG_MSG_RECIPIENT_STATUSES S " +
                "WHERE S.MESSAGE_RECIPIENT_ID = R.ID AND S.F_DELETED = 'N' AND S.MESSAGE_STATUS_ID >= @p_received)"))
            {
                DBAccess.AddParameter("p_message_id", message.Id, DbType.Int64, command);
                DBAccess.AddParameter("p_ou_id", DataFramework.LoggedUser.OUId, DbType.Int64, command);
                DBAccess.AddParameter("p_received", (long)MsgMessageRecipientState.RecipientState.RECEIVED, DbType.Int64, command);
                using (IDataReader reader = DBAccess.GetReader(command))
                {
                    while (reader.Read())
                    {
                        recipientIds.Add(Convert.ToInt64(reader.GetValue(0)));
                    }
                }
            }
            foreach (long recipientId in recipientIds)
            {
                MsgMessageRecipientState state = new MsgMessageRecipientState();
                state.MessageRecipientId = recipientId;
                state.MessageStatusId = (long)MsgMessageRecipientState.RecipientState.RECEIVED;
                // Each state is saved on its own, outside any shared transaction.
                state.Save();
            }
        }

        private List<MsgBaseMessage> ReadMessages(string sql, long ouId)
        {
            List<MsgBaseMessage> messages = new List<MsgBaseMessage>();
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, sql))
            {
                // Every query passed in refers to @p_ou_id.
                DBAccess.AddParameter("p_ou_id", ouId, DbType.Int64, command);
                using (IDataReader reader = DBAccess.GetReader(command))
                {
                    while (reader.Read())
                    {
                        MsgBaseMessage message = new MsgBaseMessage();
                        message.Read(reader);
                        messages.Add(message);
                    }
                }
            }
            return messages;
        }

        private List<MsgAvailableAddresse> ReadAddresses(string sql, long? ouId)
        {
            List<MsgAvailableAddresse> addresses = new List<MsgAvailableAddresse>();
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, sql))
            {
                if (ouId.HasValue)
                {
                    DBAccess.AddParameter("p_ou_id", ouId.Value, DbType.Int64, command);
                }
                using (IDataReader reader = DBAccess.GetReader(command))
                {
                    while (reader.Read())
                    {
                        // Column 0 is the unit id, and a NULL flag or date from the LEFT JOIN
                        // becomes false or DateTime.MinValue. Example: a row (12, NULL, NULL)
                        // gives unit 12, not available, with DateTime.MinValue.
                        addresses.Add(new MsgAvailableAddresse(Convert.ToInt64(reader.GetValue(0)),
                            !reader.IsDBNull(1) && "Y".Equals(reader.GetString(1)),
                            reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2)));
                    }
                }
            }
            return addresses;
        }

        /// <summary>
        /// Creates a new instance of this class and passes it to the base's CloneBusinessService,
        /// so the clone keeps this concrete type.
        /// </summary>
        public override object Clone()
        {
            MessageServiceImpl clone = new MessageServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
