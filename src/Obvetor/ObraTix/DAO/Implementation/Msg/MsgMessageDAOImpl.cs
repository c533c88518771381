/*
 * Loads and saves messages through the shared DBAccess helper. Read maps one reader row onto a
 * MsgBaseMessage. Create and Update run the message save procedure and then save each attribute
 * and each attachment on the same transaction. The overloads that take no transaction open their
 * own connection and transaction, commit on return, and roll back and rethrow on an exception;
 * Send instead logs the error and returns false. Query methods take a sent flag that picks between
 * two table sets, and return recipients, attributes keyed by name or attachments keyed by id,
 * while Read without a reader always throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.Msg
{
    /// <summary>
    /// MsgMessageDAOImpl: klasa dostępu do danych dla obiektu MsgBaseMessage (i pochodnych).
    /// </summary>
    public class MsgMessageDAOImpl : AbstractDAO<MsgBaseMessage>, IMsgMessageDAO
    {
        #region IDAO Members

        /// <summary>
        /// Odczytanie danych z rekordu (danych z SQL).
        /// </summary>
        /// <param name="o">Obiekt docelowy odczytanych danych</param>
        /// <param name="rdr">Dane do odczytu</param>
        /// <param name="initialRead">Informacja institialRead, używane w celu stwierdzenię czy 
        /// metoda wywoływana jest pierwszy raz dla obiektu</param>
        /// <param name="columnSuffix">Suffix dla kolumn w powiązanych zapytaniach realizujących 
        /// połączenie</param>
        /// <returns></returns>
        public override bool Read(MsgBaseMessage o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true the method advances the reader itself and returns false
            // once no row is left. When it is false the caller has already positioned the reader,
            // for example when reading one entity out of a joined row, and the current row is read
            // without advancing.
            if (!initialRead || rdr.Read())
            {
                // Common entity columns are filled first with the same suffix. Every column name
                // below also gets columnSuffix appended, so with suffix "_m" the title comes from
                // "message_title_m".
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.MessageTitle = DBAccess.GetColumnValue<string>(rdr, "message_title" + columnSuffix);
                o.ArchiveDate = DBAccess.GetColumnValue<DateTime?>(rdr, "archive_date" + columnSuffix);

                o.PriorityId = DBAccess.GetColumnValue<long>(rdr, "priority" + columnSuffix);
                o.MessageTypeId = DBAccess.GetColumnValue<long?>(rdr, "message_type" + columnSuffix);
                o.MessageVersion = DBAccess.GetColumnValue<long?>(rdr, "message_version" + columnSuffix);
                o.SenderOuId = DBAccess.GetColumnValue<long>(rdr, "sender_ou" + columnSuffix);
                o.OriginalMessageId = DBAccess.GetColumnValue<long?>(rdr, "original_message_id" + columnSuffix);

                // Flags are stored as text. "Y" or "y" gives true, while "N", any other text or a
                // NULL column gives false, because "Y".Equals(null, ...) is false.
                o.Sent = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_sent" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.ConfirmExecution = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "F_CONFIRM_EXECUTION" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.ConfirmRead = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "F_CONFIRM_READ" + columnSuffix), StringComparison.OrdinalIgnoreCase);

                o.ExecutionFrom = DBAccess.GetColumnValue<DateTime?>(rdr, "EXECUTION_FROM" + columnSuffix);
                o.ExecutionTo = DBAccess.GetColumnValue<DateTime?>(rdr, "EXECUTION_TILL" + columnSuffix);
                o.Done = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "F_DONE" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.MaxState = DBAccess.GetColumnValue<long>(rdr, "max_state" + columnSuffix);
                // The content id is not read from this row and is set to null on every read.
                o.MessageContentId = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Zapisanie nowego rekordu
        /// </summary>
        /// <param name="o">Obiekt do zapisu</param>
        /// <param name="transaction">Transakcja</param>
        /// <returns></returns>
        public override bool Create(MsgBaseMessage o, IDbTransaction transaction)
        {
            // Update calls the same procedure name, so one procedure handles the message row for
            // both paths.
            string procNameIOU = "SWD_MSG_SAVE_MSG_PRC";

            // The message row is saved first, and attributes and attachments are saved only if
            // that step reports success; both pass o.Id as P_MESSAGE_ID. If the first step fails,
            // result stays false and neither child collection is written.
            bool result = ExecuteIOUProcedure(o, procNameIOU, transaction, true);
            if (result)
            {
                // AddAttributes returns true whenever it finishes, so attachments follow unless an
                // exception is thrown. Such an exception propagates out of this method without a
                // rollback here; the owner of the transaction handles it.
                if (AddAttributes(o, transaction))
                    result = AddAttachments(o, transaction);
            }

            return result;
        }
        /// <summary>
        /// Wraps the transactional Create in its own connection and transaction. The cast to
        /// MsgBaseMessage throws for other entity types, which lands in the catch, rolls back and
        /// rethrows. The commit runs whatever Create returns; only an exception causes a rollback.
        /// </summary>
        public override bool Create(Model.Abstract.StandardPersistentEntity o)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(conn);

            try
            {

                bool result = Create((MsgBaseMessage)o, transaction);
                transaction.Commit();

                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                // The transaction is disposed before its connection on both the success and the
                // failure path.
                transaction.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Mirrors Create: the same procedure runs first, then attributes, then attachments. If
        /// attribute saving returns true, the attachment result is returned; otherwise the message
        /// save result is returned.
        /// </summary>
        public override bool Update(MsgBaseMessage o, IDbTransaction transaction)
        {
            string procNameIOU = "SWD_MSG_SAVE_MSG_PRC";

            bool result = ExecuteIOUProcedure(o, procNameIOU, transaction, true);
            if (result)
            {
                if(AddAttributes(o, transaction))
                    return AddAttachments(o, transaction);
            }

            return result;
        }

        /// <summary>
        /// Uses the same commit-or-rollback wrapper as Create and passes the entity on without a
        /// cast.
        /// </summary>
        public override bool Update(Model.Abstract.StandardPersistentEntity o)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(conn);

            try
            {

                bool result = Update(o, transaction);
                transaction.Commit();

                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                conn.Dispose();
            }
        }

        
        /// <summary>
        /// Wysłanie gotowej wiadomość
        /// </summary>
        /// <param name="o">Wiadomość</param>
        /// <returns></returns>
        public bool Send(Model.Entities.Msg.MsgBaseMessage o)
        {
            // Sending runs a separate procedure against a message that already exists; only its id
            // is passed, through AddSendMessageParams.
            string proc = "SWD_MSG_SEND_MSG_PRC";

            IDbConnection conn = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(conn);

            try
            {

                IDbCommand cmd = DBAccess.GetCommand(transaction, proc);
                cmd.CommandType = CommandType.StoredProcedure;

                AddSendMessageParams(o, cmd);
                DBAccess.ExecuteCommandNonQuery(cmd);

                transaction.Commit();
                return true;
            }
            catch (Exception er)
            {
                // Unlike Create and Update, failures are not rethrown. The message and stack trace
                // are logged, the transaction is rolled back and false is returned, so callers
                // must check the result.
                DataFramework.Logger.Error(er.Message + "\n\n" + er.StackTrace);
                transaction.Rollback();
                return false;
            }
            finally
            {
                transaction.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Sklonowanie obiektu
        /// </summary>
        /// <returns>Sklonowany obiekt</returns>
        public override object Clone()
        {
            // A fresh instance receives the base DAO state through CloneDAO, so every clone has
            // this concrete type.
            MsgMessageDAOImpl clone = new MsgMessageDAOImpl();
            base.CloneDAO<MsgBaseMessage>(clone);
            return clone;
        }

        /// <summary>
        /// Odczytanie danych wiadomości z Bazy danych
        /// </summary>
        /// <param name="o">Wiadomość</param>
        /// <returns>false - nie odczytano danych</returns>
        public override bool Read(MsgBaseMessage o)
        {
            // Always throws; single messages are loaded through the service that fetches a message
            // by id, not through this DAO.
            throw new Exception("Użyto Read w MsgBaseMessage - NIE WOLNO! używać serwisu -> getMessageById");
        }

        /// <summary>
        /// Pobranie listy bazowych elementów BSIS na podstawie identyfikatorów elementów przekazanych w tablicy. Odpowiednik funkcji funkcji SWD_BSIS_UTIL_PCK.GetBaseBSISByIdList.
        /// </summary>
        /// <param name="bsisIds"><b>Opcjonalny</b>. Lista identyfikatorów elementów BSIS.</param>
        /// <returns>Lista bazowych elementów BSIS na podstawie identyfikatorów elementów przekazanych w liście.</returns>
        public List<BSISElement> GetBaseBSISByIdList(List<long> bsisIds)
        {
            // A null or empty list returns an empty list without touching the database, which also
            // avoids building an empty IN () clause.
            if (bsisIds == null || bsisIds.Count == 0)
                return new List<BSISElement>();

            // Ids are turned into decimal text and joined with commas into the IN list; for
            // example [5, 12] gives "B.id IN (5,12)".
            string[] bsisIdsStringArray = new string[bsisIds.Count];
            int i = 0;

            foreach (long id in bsisIds)
            {
                bsisIdsStringArray[i] = id.ToString();
                i++;
            }


            // The base element kind builds the full select around this filter, which keeps only
            // rows whose f_deleted flag is 'N'.
            string sql =
                BSISBaseElementKind.BaseElement.GetSQL(
                    string.Format("B.f_deleted = 'N' AND B.id IN ({0})",
                        string.Join(",", bsisIdsStringArray))
                );

            // Results are ordered by the five id columns produced by the generated select.
            sql = sql + "ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";

            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                cmd = DBAccess.GetCommand(conn, sql);
                reader = DBAccess.GetReader(cmd);

                List<BSISElement> bsisList = new List<BSISElement>();
                while (reader.Read())
                {
                    // Będzine od razu zczytywane było jako State czy Storage
                    BSISElement basebsis = new BSISElement();
                    // Each row is read together with its state and storage data, not only as a
                    // bare element.
                    basebsis.ReadWithStateAndStorage(reader);
                    bsisList.Add(basebsis);
                }

                return bsisList;
            }
            finally
            {
                // The reader is disposed only if it was actually opened; the command and the
                // connection are disposed afterwards.
                if (reader != null)
                    reader.Dispose();

                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobranie listy odbiorców wiadomości
        /// </summary>
        /// <param name="message">Wiadomość</param>
        /// <param name="sent">Wysłane</param>
        /// <returns>Lista odbiorców</returns>
        public List<MsgMessageRecipient> GetRecipientsByMessage(MsgBaseMessage message, bool sent){
            // With sent true this reads SWD_MSG_MESSAGE_RECIPIENTS, and with sent false it reads
            // SWD_MSG_RECIPIEN_T. Both queries filter on the message id bound as @id.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            
            try
            {
                string sql = "SELECT * FROM SWD_MSG_MESSAGE_RECIPIENTS WHERE MESSAGE_ID = @id";

                if (!sent)
                    sql = "SELECT * FROM SWD_MSG_RECIPIEN_T WHERE MESSAGE_ID = @id";
                
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", message.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<MsgMessageRecipient> list = new List<MsgMessageRecipient>();

                while (rdr.Read())
                {
                    MsgMessageRecipient recipient = new MsgMessageRecipient();
                    recipient.Read(rdr);
                    list.Add(recipient);
                }

                return list;
            }
            finally
            {
                if(rdr != null)
                    rdr.Dispose();
                
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// The base version always throws NotImplementedException; because the method is virtual, a
        /// derived class overrides it to fill the content text and content id for a message.
        /// </summary>
        public virtual void GetMessageContent(ref string messageContent, ref long? messageContentId, long messageId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej");
        }

        /// <summary>
        /// Returns the id of the recipient row matching both ouId and messageId, or null if no row
        /// matches. The sent flag picks the table as in GetRecipientsByMessage.
        /// </summary>
        public long? GetRecipientId(long messageId, long ouId, bool sent){
            IDbConnection conn = DBAccess.GetConnection();
            IDataReader rdr = null;
            IDbCommand cmd = null;
            
            try
            {
                string sql = "select id from SWD_MSG_MESSAGE_RECIPIENTS where RECIPIENT_OU_ID = @ou_id and message_id = @message_id";

                if (!sent)
                    sql = "select id from SWD_MSG_RECIPIEN_T where RECIPIENT_OU_ID = @ou_id and message_id = @message_id";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("ou_id", ouId, DbType.Int64, cmd);
                DBAccess.AddParameter("message_id", messageId, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                long? result = null;

                // If several rows match, each pass overwrites result, so the id of the last row
                // returned wins. With no rows, result stays null.
                while (rdr.Read())
                    result = DBAccess.GetColumnValue<long>(rdr, "id");

                return result;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobranie listy atrybutów wskazanej wiadomości
        /// </summary>
        /// <param name="messageId">Id wiadomości</param>
        /// <param name="sent">Wysłane</param>
        /// <returns>Lista atrybutów</returns>
        public Dictionary<string, MsgBaseMessage.MsgAttribute> GetMessageAttributes(long messageId, bool sent)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDataReader rdr = null;
            IDbCommand cmd = null;
            // The dictionary is created before the try so it can be returned after the finally
            // block, and it is keyed by attribute name.
            Dictionary<string, MsgBaseMessage.MsgAttribute> map = new Dictionary<string, MsgBaseMessage.MsgAttribute>();

            try
            {
                string sql = "select * from SWD_MSG_MESSAGE_ATTRIBUTES where message_id = @message_id";

                if (!sent)
                    sql = "select * from SWD_MSG_ATTRIBUT_T where message_id = @message_id";


                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("message_id", messageId, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                while (rdr.Read())
                {
                    string tmpBool = DBAccess.GetColumnValue<string>(rdr, "attr_bool_value");
                    bool? boolVal = null;
                    // A NULL bool column stays null. Otherwise only "Y" in either case gives true
                    // and everything else gives false; for example "n" or "X" both give false.
                    if (tmpBool != null)
                        boolVal = "Y".Equals(tmpBool.ToUpper());
                    long id = DBAccess.GetColumnValue<long>(rdr, "id");
                    string name = DBAccess.GetColumnValue<string>(rdr, "attr_name");
                    string strVal = DBAccess.GetColumnValue<string>(rdr, "attr_string_value");
                    DateTime? dateVal = DBAccess.GetColumnValue<DateTime?>(rdr, "attr_datetime_value");
                    long? longVal = DBAccess.GetColumnValue<long?>(rdr, "attr_numeric_value");
                    double? doubleVal = DBAccess.GetColumnValue<double?>(rdr, "attr_double_value");
                    long version = DBAccess.GetColumnValue<long>(rdr, "rec_ver_no");

                    MsgBaseMessage.MsgAttribute attribute = new MsgBaseMessage.MsgAttribute(id, version, name, strVal, dateVal, boolVal, longVal, doubleVal);
                    // Dictionary.Add throws on a duplicate key, so two rows with the same
                    // attr_name for one message make the whole call fail.
                    map.Add(attribute.Name, attribute);
                }
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                conn.Dispose();
            }

            return map;
        }

        /// <summary>
        /// Pobranie załączników
        /// </summary>
        /// <param name="messageId">Id wiadomości</param>
        /// <param name="sent">Wysłane</param>
        /// <returns>Lista załączników</returns>
        public Dictionary<long, MsgBaseMessage.MsgAttachment> GetMessageAttachments(long messageId, bool sent)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDataReader rdr = null;
            IDbCommand cmd = null;
            // The dictionary is keyed by attachment id; each row supplies the id, link id, order
            // and record version.
            Dictionary<long, MsgBaseMessage.MsgAttachment> map = new Dictionary<long, MsgBaseMessage.MsgAttachment>();

            try
            {
                string sql = "select * from SWD_MSG_MESSAGE_ATTACHMENTS where message_id = @message_id";

                if (!sent)
                    sql = "select * from SWD_MSG_ATTACHMEN_T where message_id = @message_id";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("message_id", messageId, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                while (rdr.Read())
                {
                    long id = DBAccess.GetColumnValue<long>(rdr, "id");
                    // order_by is read as a 16-bit short, which matches the Int16 parameter used
                    // when attachments are saved.
                    short orderBy = DBAccess.GetColumnValue<short>(rdr, "order_by");
                    long linkId = DBAccess.GetColumnValue<long>(rdr, "link_id");
                    long version = DBAccess.GetColumnValue<long>(rdr, "rec_ver_no");

                    MsgBaseMessage.MsgAttachment attachment = new MsgBaseMessage.MsgAttachment(id, linkId, orderBy, version);
                    map.Add(attachment.Id, attachment);
                }
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                conn.Dispose();
            }

            return map;
        }
        #endregion IDAO Members

        #region AbstractDAO Members

        /// <summary>
        /// Always throws; Create and Update in this DAO pass full procedure names to
        /// ExecuteIOUProcedure instead.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            throw new NotImplementedException();
        }
        #endregion AbstractDAO Members

        #region Members

        /// <summary>
        /// Send needs only the message id, passed as p_id.
        /// </summary>
        protected void AddSendMessageParams(MsgBaseMessage o, IDbCommand cmd)
        {
            DBAccess.AddParameter("p_id", o.Id, DbType.Int64, cmd);
        }

        #endregion Members

        #region AbstractDAO Members

        /// <summary>
        /// Builds the save procedure's parameters. Entity-level ones come first from
        /// AddProcedureEntityParams, then the message fields. The names mirror the columns mapped
        /// in Read, plus content and the parts counter, which Read does not map. The two confirm
        /// flags use the DBAccess overload without a DbType.
        /// </summary>
        protected override void AddProcedureParams(MsgBaseMessage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_message_title", o.MessageTitle, DbType.String, cmd);
            DBAccess.AddParameter("p_archive_date", o.ArchiveDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_priority", o.PriorityId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_message_type", o.MessageTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("P_MESSAGE_VERSION", o.MessageVersion, DbType.Int64, cmd);
            DBAccess.AddParameter("p_sender_ou", o.SenderOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_original_message_id", o.OriginalMessageId, DbType.Int64, cmd);
            
            DBAccess.AddParameter("p_content", o.MessageContent, DbType.String, cmd);
            DBAccess.AddParameter("P_CNT_PARTS_COUNTER", o.PartsCounter, DbType.Int64, cmd);
            DBAccess.AddParameter("p_execution_from", o.ExecutionFrom, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_execution_till", o.ExecutionTo, DbType.DateTime, cmd);

            DBAccess.AddParameter("p_f_confirm_read", o.ConfirmRead, cmd);
            DBAccess.AddParameter("p_f_confirm_execution", o.ConfirmExecution, cmd);
        }

        #endregion AbstractDAO Members

        #region SaveAttributes and Attachments

        /// <summary>
        /// Zapisanie załączników
        /// </summary>
        /// <param name="o">Wiadomość</param>
        /// <param name="transaction">Transakcja</param>
        /// <returns>Status</returns>
        private bool AddAttachments(MsgBaseMessage o, IDbTransaction transaction)
        {
            // Saves each attachment with its own command on the caller's transaction, so all of
            // them commit or roll back together with the message row. A null collection is skipped
            // and true is returned.
            string procNameIOU = "SWD_MSG_SAVE_ATTACHMENTS_PRC";

            if (o.Attachements != null)
            {
                foreach (KeyValuePair<long, MsgBaseMessage.MsgAttachment> item in o.Attachements)
                {
                    IDbCommand cmd = DBAccess.GetCommand(transaction, procNameIOU);

                    try
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        // The id and record version are bound as input-output, but only the
                        // version is read back afterwards. The audit outputs bound below are not
                        // copied back to the object here.
                        DBAccess.AddParameter("p_id", item.Value.Id, DbType.Int64, ParameterDirection.InputOutput, cmd);
                        DBAccess.AddParameter("p_rec_ver_no", item.Value.Version, DbType.Int64, ParameterDirection.InputOutput, cmd);

                        DBAccess.AddParameter("p_created", o.Created, DbType.DateTime, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_creator_id", o.CreatorId, DbType.Int64, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_modified", o.Modified, DbType.DateTime, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_modifier_id", o.ModifierId, DbType.Int64, ParameterDirection.Output, cmd);

                        DBAccess.AddParameter("p_rec_owner", o.Owner, DbType.Int32, ParameterDirection.InputOutput, cmd);
                        DBAccess.AddParameter("p_f_deleted", o.Deleted, cmd);

                        // The parent message id ties each attachment row to the message saved
                        // earlier in the same transaction.
                        DBAccess.AddParameter("P_MESSAGE_ID", o.Id, DbType.Int64, cmd);
                        DBAccess.AddParameter("P_LINK_ID", item.Value.LinkId, DbType.Int64, cmd);
                        DBAccess.AddParameter("P_ORDER_BY", item.Value.OrderBy, DbType.Int16, cmd);

                        DBAccess.ExecuteCommandNonQuery(cmd);
                        // The returned version is stored on the attachment, so a later save sends
                        // the current value. The cast to long throws if the procedure returns no
                        // version.
                        item.Value.Version = (long)DBAccess.ReadParameter<long?>("p_rec_ver_no", cmd);
                    }
                    finally
                    {
                        cmd.Dispose();
                    }
                }
            }

            // Returns true whenever the loop completes; any database error surfaces as an
            // exception instead.
            return true;
        }

        /// <summary>
        /// Zapisanie atrybutów
        /// </summary>
        /// <param name="o">Wiadomość</param>
        /// <param name="transaction">Trzansakcja</param>
        /// <returns>Status</returns>
        private bool AddAttributes(MsgBaseMessage o, IDbTransaction transaction)
        {
            // Follows the same per-item pattern as AddAttachments, with one procedure call per
            // attribute on the shared transaction and a null collection skipped.
            string procNameIOU = "SWD_MSG_SAVE_ATTRIBUTES_PRC";

            if(o.Attributes != null){
                foreach (KeyValuePair<string, MsgBaseMessage.MsgAttribute> item in o.Attributes)
                {
                    IDbCommand cmd = DBAccess.GetCommand(transaction, procNameIOU);

                    try
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        DBAccess.AddParameter("p_id", item.Value.Id, DbType.Int64, ParameterDirection.InputOutput, cmd);
                        DBAccess.AddParameter("p_rec_ver_no", item.Value.Version, DbType.Int64, ParameterDirection.InputOutput, cmd);

                        DBAccess.AddParameter("p_created", o.Created, DbType.DateTime, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_creator_id", o.CreatorId, DbType.Int64, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_modified", o.Modified, DbType.DateTime, ParameterDirection.Output, cmd);
                        DBAccess.AddParameter("p_modifier_id", o.ModifierId, DbType.Int64, ParameterDirection.Output, cmd);

                        DBAccess.AddParameter("p_rec_owner", o.Owner, DbType.Int32, ParameterDirection.InputOutput, cmd);
                        DBAccess.AddParameter("p_received_from", o.Owner, DbType.Int32, ParameterDirection.InputOutput, cmd);
                        DBAccess.AddParameter("p_f_deleted", o.Deleted, cmd);

                        DBAccess.AddParameter("P_MESSAGE_ID", o.Id, DbType.Int64, cmd);
                        DBAccess.AddParameter("P_ATTR_NAME", item.Value.Name, DbType.String, cmd);
                        DBAccess.AddParameter("P_ATTR_STRING_VALUE", item.Value.StringVal, DbType.String, cmd);
                        DBAccess.AddParameter("P_ATTR_NUMERIC_VALUE", item.Value.LongVal, DbType.Int64, cmd);
                        DBAccess.AddParameter("P_ATTR_DATETIME_VALUE", item.Value.DatetimeVal, DbType.DateTime, cmd);
                        DBAccess.AddParameter("P_ATTR_DOUBLE_VALUE", item.Value.DoubleVal, DbType.Double, cmd);
                        // A null bool value is sent as a null string parameter; a set value goes
                        // through the bool overload of AddParameter.
                        if (item.Value.BoolVal != null)
                            DBAccess.AddParameter("P_ATTR_BOOL_VALUE", (bool)item.Value.BoolVal, cmd);
                        else
                            DBAccess.AddParameter("P_ATTR_BOOL_VALUE", null, DbType.String, cmd);

                        DBAccess.ExecuteCommandNonQuery(cmd);
                        // The new record version is stored on the attribute, as for attachments; a
                        // null returned version makes the cast throw.
                        item.Value.Version = (long)DBAccess.ReadParameter<long?>("p_rec_ver_no", cmd);
                    }
                    finally
                    {
                        cmd.Dispose();
                    }
                }
            }

            // Like AddAttachments, this returns true on completion, and failures arrive as
            // exceptions.
            return true;
        }
        #endregion SaveAttributes
    }
}
