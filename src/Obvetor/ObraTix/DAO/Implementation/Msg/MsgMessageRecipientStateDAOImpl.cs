using System;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.Msg;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation;


namespace Obvetor.ObraTix.DAO.Implementation.Msg
{
    /// <summary>
    /// MsgMessageRecipientStateDAOImpl: Klasa dostępu do obiektu MsgMessageRecipientState (stan dla odbiorcy
    /// wiadomości).
    /// </summary>
    public class MsgMessageRecipientStateDAOImpl : AbstractDAO<MsgMessageRecipientState>, IMsgMessageRecipientStateDAO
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
        public override bool Read(MsgMessageRecipientState o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the reader is advanced here; otherwise the caller has already
            // positioned it on a row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // Both ids are read as non-nullable longs from suffixed columns.
                o.MessageStatusId = DBAccess.GetColumnValue<long>(rdr, "message_status_id" + columnSuffix);
                o.MessageRecipientId = DBAccess.GetColumnValue<long>(rdr, "message_recipient_id" + columnSuffix);

                // The linked recipient object is never loaded here and is reset to null, so only
                // the id is set.
                o.MessageRecipient = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Sklonowanie obiektu
        /// </summary>
        /// <returns>Sklonowany obiekt</returns>
        public override object Clone()
        {
            MsgMessageRecipientStateDAOImpl clone = new MsgMessageRecipientStateDAOImpl();
            base.CloneDAO<MsgMessageRecipientState>(clone);
            return clone;
        }
        #endregion IDAO Members

        #region AbstractDAO Members

        /// <summary>
        /// Unlike the message and recipient DAOs, this one supplies a procedure prefix, so the base
        /// class builds its save procedure names from it.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_MSG_MSG_RECIPIENT_ST";
        }

        /// <summary>
        /// Sends only the shared entity fields plus status and recipient ids.
        /// </summary>
        protected override void AddProcedureParams(MsgMessageRecipientState o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_message_status_id", o.MessageStatusId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_message_recipient_id", o.MessageRecipientId, DbType.Int64, cmd);
        }
        #endregion AbstractDAO Members
    }
}
