/*
 * Oracle-side data access for messages: it reads a message's stored content by message id, clones
 * itself as this subclass, and binds MsgBaseMessage fields to stored procedures. The body goes
 * first as a CLOB, followed by title, dates, ids, counters and two confirmation flags.
 * GetMessageContent opens its own connection, command and reader and disposes them in a finally
 * block. It returns results through its ref arguments rather than a return value.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.Msg
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.Msg;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.Msg;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy MsgMessageDAOOracleImpl
    /// </summary>
    public class MsgMessageDAOOracleImpl : MsgMessageDAOImpl
    {
        /// <summary>
        /// Pobierz treść wiadomości
        /// </summary>
        /// <param name="messageContent">Treść wiadomości</param>
        /// <param name="messageContentId">Treść wiadomości id</param>
        /// <param name="messageId">Id wiadomości</param>
        public override void GetMessageContent(ref string messageContent, ref long? messageContentId, long messageId)
        {
            // The connection is obtained before the try, so the finally block only runs once a
            // connection exists.
            IDbConnection conn = DBAccess.GetConnection();
            IDataReader dataReader = null;
            IDbCommand cmd = null;
            try
            {
                // Rows of SWD_MSG_MESSAGE_CONTENTS are filtered by message id through a bound
                // parameter rather than text joined into the query.
                string sql = "select id, content from SWD_MSG_MESSAGE_CONTENTS where message_id = @message_id";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("message_id", messageId, DbType.Int64, cmd);
                dataReader = DBAccess.GetReader(cmd);
                // Each matching row overwrites both ref values, so with several rows the last one
                // read wins. With no rows, messageContent and messageContentId keep whatever the
                // caller passed in.
                while (dataReader.Read())
                {
                    // The id is read as Int64 and stored into the nullable messageContentId.
                    messageContentId = DBAccess.GetColumnValue<Int64>(dataReader, "id");
                    messageContent = DBAccess.GetColumnValue<string>(dataReader, "content");
                }
            }
            finally
            {
                // Resources are released in reverse order of creation: reader, then command, then
                // connection.
                if (dataReader != null)
                    dataReader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Created as this subclass and passed to CloneDAO typed with MsgBaseMessage, the
            // entity this DAO binds.
            MsgMessageDAOOracleImpl result = new MsgMessageDAOOracleImpl();
            base.CloneDAO<MsgBaseMessage>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(MsgBaseMessage o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // MessageContent
            OracleParameter dbMessageContentParam = new OracleParameter("p_content", OracleDbType.Clob, ParameterDirection.Input);
            // The CLOB parameter is created without a value, and MessageContent is assigned
            // afterwards; it is added before any other message field.
            dbMessageContentParam.Value = o.MessageContent;
            cmd.Parameters.Add(dbMessageContentParam);
            // MessageTitle
            base.DBAccess.AddParameter("p_message_title", o.MessageTitle, DbType.String, cmd);
            // Message Archive Date
            base.DBAccess.AddParameter("p_archive_date", o.ArchiveDate, DbType.DateTime, cmd);
            // Priority
            base.DBAccess.AddParameter("p_priority", o.PriorityId, DbType.Int64, cmd);
            // Message Type
            base.DBAccess.AddParameter("p_message_type", o.MessageTypeId, DbType.Int64, cmd);
            // MessageVersion
            base.DBAccess.AddParameter("P_MESSAGE_VERSION", o.MessageVersion, DbType.Int64, cmd);
            // SenderOuId
            base.DBAccess.AddParameter("p_sender_ou", o.SenderOuId, DbType.Int64, cmd);
            // OriginalMessageId
            base.DBAccess.AddParameter("p_original_message_id", o.OriginalMessageId, DbType.Int64, cmd);
            // PartsCounter
            base.DBAccess.AddParameter("P_CNT_PARTS_COUNTER", o.PartsCounter, DbType.Int64, cmd);
            // ExecutionFrom
            base.DBAccess.AddParameter("p_execution_from", o.ExecutionFrom, DbType.DateTime, cmd);
            // ExecutionTo
            base.DBAccess.AddParameter("p_execution_till", o.ExecutionTo, DbType.DateTime, cmd);
            // ConfirmRead
            base.DBAccess.AddParameter("p_f_confirm_read", o.ConfirmRead, cmd);
            // ConfirmExecution
            base.DBAccess.AddParameter("p_f_confirm_execution", o.ConfirmExecution, cmd);
        }
    }
}
