/*
 * Maps message recipient rows onto MsgMessageRecipient objects and saves them through
 * SWD_MSG_SAVE_RECIPIENT_PRC. AddProcedureParams supplies the recipient type, the unit and the
 * message id after the common entity parameters. The overloads without a transaction open a
 * connection and transaction, commit on return, and roll back and rethrow on an exception. A
 * separate query lists the status rows recorded for one recipient.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.Msg;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.Msg
{
    /// <summary>
    /// MsgMessageRecipientDAOImpl: Klasa obsługująca operacje DAO na tabeli zawierającej listę adresatów
    /// wiadomości.
    /// </summary>
    public class MsgMessageRecipientDAOImpl : AbstractDAO<MsgMessageRecipient>, IMsgMessageRecipientDAO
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
        public override bool Read(MsgMessageRecipient o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true advances the reader and returns false when no row is left. False
            // means the row is already positioned, and columnSuffix is appended to every column
            // name for joined queries.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.RecipientTypeId = DBAccess.GetColumnValue<long>(rdr, "recipient_type" + columnSuffix);
                o.RecipientOuId = DBAccess.GetColumnValue<long>(rdr, "recipient_ou_id" + columnSuffix);
                o.MessageId = DBAccess.GetColumnValue<long>(rdr, "message_id" + columnSuffix);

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
        public override bool Create(MsgMessageRecipient o, IDbTransaction transaction)
        {
            // Create and Update name the same procedure, but Create calls ExecuteIOUProcedure
            // without the trailing flag that Update passes as true.
            string procNameIOU = "SWD_MSG_SAVE_RECIPIENT_PRC";

            return ExecuteIOUProcedure(o, procNameIOU, transaction);
        }
        /// <summary>
        /// Casts to MsgMessageRecipient, so another entity type throws inside the try and is rolled
        /// back and rethrown. The commit runs whatever Create returns.
        /// </summary>
        public override bool Create(Model.Abstract.StandardPersistentEntity o)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(conn);

            try
            {

                bool result = Create((MsgMessageRecipient)o, transaction);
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

        public override bool Update(MsgMessageRecipient o, IDbTransaction transaction)
        {
            string procNameIOU = "SWD_MSG_SAVE_RECIPIENT_PRC";

            return ExecuteIOUProcedure(o, procNameIOU, transaction, true);
        }

        /// <summary>
        /// Uses the same wrapper for updates, and the transaction is disposed before the connection
        /// on every path.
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
        /// Sklonowanie obiektu
        /// </summary>
        /// <returns>Sklonowany obiekt</returns>
        public override object Clone()
        {
            // CloneDAO copies the base DAO state onto a new instance of this concrete type.
            MsgMessageRecipientDAOImpl clone = new MsgMessageRecipientDAOImpl();
            base.CloneDAO<MsgMessageRecipient>(clone);
            return clone;
        }

        /// <summary>
        /// Metoda powinna pobrać wszystkie stany dla wskazanego odbiorcy
        /// </summary>
        /// <param name="recipient">Odbiorca</param>
        /// <returns>Stany dla odbiorcy</returns>
        public List<MsgMessageRecipientState> GetRecipientsStatesByRecipientId(MsgMessageRecipient recipient)
        {
            // Returns every row of SWD_MSG_MSG_RECIPIENT_STATUSES whose MESSAGE_RECIPIENT_ID
            // equals the recipient's Id, or an empty list when none exist. No ORDER BY is given,
            // so the order of rows is not fixed.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
           
            try
            {
                string sql = "SELECT * FROM SWD_MSG_MSG_RECIPIENT_STATUSES WHERE MESSAGE_RECIPIENT_ID = @id"; 
                
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", recipient.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<MsgMessageRecipientState> list = new List<MsgMessageRecipientState>();

                while (rdr.Read())
                {
                    MsgMessageRecipientState recipientState = new MsgMessageRecipientState();
                    recipientState.Read(rdr);

                    list.Add(recipientState);
                }

                return list;
            }
            finally
            {
                // The reader is disposed only if it was opened; the command and the connection are
                // disposed after it.
                if(rdr != null)
                    rdr.Dispose();
                
                cmd.Dispose();
                conn.Dispose();
            }
        }

        #endregion IDAO Members

        #region AbstractDAO Members

        /// <summary>
        /// Always throws; this DAO passes its procedure name to ExecuteIOUProcedure directly.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Entity-level parameters come first from AddProcedureEntityParams. The three recipient
        /// parameters carry the same names as the columns mapped in Read, with a p_ prefix added.
        /// </summary>
        protected override void AddProcedureParams(MsgMessageRecipient o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("P_RECIPIENT_TYPE", o.RecipientTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_recipient_ou_id", o.RecipientOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_message_id", o.MessageId, DbType.Int64, cmd);
        }
        #endregion AbstractDAO Members
    }
}
