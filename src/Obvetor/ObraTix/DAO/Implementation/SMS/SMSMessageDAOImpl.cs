/*
 * Reads and writes SMS messages: Read fills a message from one reader row, and AddProcedureParams
 * supplies the parameters for the SWD_SMS_MSG insert and update procedures. GetRemoteMessages
 * loads the linked remote copies with its own query and connection. UpdateNet and Delete pass the
 * caller's transaction on to each remote copy, so the message and its copies are written in that
 * same transaction. Results are combined with &=, so one failed step makes the result false while
 * the remaining steps still run.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.SMS;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.DAO.Implementation.SMS
{
    public class SMSMessageDAOImpl : AbstractDAO<SMSMessage>, ISMSMessageDAO
    {
        /// <summary>
        /// Returns the non-deleted remote copies of this message, each linked back to it; empty
        /// list when none exist.
        /// </summary>
        public List<SMSRemoteMessage> GetRemoteMessages(SMSMessage sMSMessage)
        {
            // Reader and command start as null so the finally block can tell what was created; the
            // reader is disposed only if GetReader was reached.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // Rows with f_deleted other than 'N' are skipped; @id is bound below, under the
                // name id, to the message's Id.
                string sql = @"/* SWD:SMSMessageDAOImpl */ SELECT * FROM swd_sms_remote_msg WHERE sms_msg_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", sMSMessage.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<SMSRemoteMessage> remoteMessages = new List<SMSRemoteMessage>();
                while (rdr.Read())
                {
                    SMSRemoteMessage remoteMessage = new SMSRemoteMessage();
                    // Each row goes into a new SMSRemoteMessage through its own Read, and
                    // SmsMessage is then pointed at the passed instance, so two matching rows give
                    // two copies that both refer to sMSMessage.
                    remoteMessage.Read(rdr);
                    remoteMessage.SmsMessage = sMSMessage;
                    remoteMessages.Add(remoteMessage);
                }
                return remoteMessages;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Related entities are cleared on read and loaded on demand elsewhere.
        /// </summary>
        public override bool Read(SMSMessage o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the reader is advanced here and an empty result returns false;
            // with false the row under the reader is read as is.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // f_out is true only for "Y" in any case; null or any other value reads as false.
                o.Out = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_out" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.SendDate = DBAccess.GetColumnValue<System.DateTime?>(rdr, "send_date" + columnSuffix);
                o.SenderPhoneNo = DBAccess.GetColumnValue<string>(rdr, "sender_phone_no" + columnSuffix);
                o.ConfirmDate = DBAccess.GetColumnValue<System.DateTime?>(rdr, "confirm_date" + columnSuffix);
                o.ReceiverPhoneNo = DBAccess.GetColumnValue<string>(rdr, "receiver_phone_no" + columnSuffix);
                o.Text = DBAccess.GetColumnValue<string>(rdr, "text" + columnSuffix);
                o.IncidentId = DBAccess.GetColumnValue<long?>(rdr, "incident_id" + columnSuffix);
                o.ReceiverContactObjId = DBAccess.GetColumnValue<long?>(rdr, "receiver_contact_obj_id" + columnSuffix);
                o.ReceivedRawData = DBAccess.GetColumnValue<string>(rdr, "received_raw_data" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long?>(rdr, "bsis_id" + columnSuffix);
                // The column is f_read while the property is IsReaded; only "Y" in any case sets
                // it.
                o.IsReaded = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_read" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Bsis = null;
                o.Incident = null;
                o.ReceiverContactObj = null;
                o.RemoteMessages = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The message itself is updated only when modified, unlike the base path; remote copies
        /// are saved whenever the list is set.
        /// </summary>
        public override bool UpdateNet(SMSMessage o, IDbTransaction transaction)
        {
            // Starting from true means a message that is not modified and has no remote list set
            // returns true without touching the database.
            bool success = true;

            // Only esModified leads to Update; any other state, esNew included, writes nothing for
            // the message here.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
                success &= Update(o, transaction);

            if (o.IsRemoteMessagesSet())
                foreach (SMSRemoteMessage o2 in o.RemoteMessages)
                    success &= o2.SaveNet(transaction);
            return success;
        }

        /// <summary>
        /// RemoteMessages is used without a null check; copies never saved (esNew) have no row and are skipped.
        /// </summary>
        public override bool Delete(SMSMessage o, IDbTransaction transaction)
        {
            // The message row is deleted through the base class before its remote copies.
            bool success = base.Delete(o, transaction);
            foreach (SMSRemoteMessage o2 in o.RemoteMessages)
                if (o2.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                    success &= o2.Delete(transaction);
            return success;
        }

        public override object Clone()
        {
            SMSMessageDAOImpl smsmessagedaoimpl = new SMSMessageDAOImpl();
            CloneDAO(smsmessagedaoimpl);
            return smsmessagedaoimpl;
        }

        #region "Procedures"


        protected override string GetIOUProcedurePrefix()
        {
            // Names the procedure group for inserts and updates, so it must match the database
            // procedure names.
            return "SWD_SMS_MSG";
        }

        protected override void AddProcedureParams(SMSMessage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // Booleans go without a DbType and are converted by that AddParameter overload, while
            // the other values below carry an explicit DbType.
            DBAccess.AddParameter("p_f_out", o.Out, cmd);
            // Written from o.Read while Read fills IsReaded, so this parameter uses a different
            // member from the one read back.
            DBAccess.AddParameter("p_f_read", o.Read, cmd);
            DBAccess.AddParameter("p_send_date", o.SendDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_sender_phone_no", o.SenderPhoneNo, DbType.String, cmd);
            DBAccess.AddParameter("p_confirm_date", o.ConfirmDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_receiver_phone_no", o.ReceiverPhoneNo, DbType.String, cmd);
            DBAccess.AddParameter("p_text", o.Text, DbType.String, cmd);
            // The nullable ids go as Int64, matching the long? values Read takes from the same
            // columns.
            DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_receiver_contact_obj_id", o.ReceiverContactObjId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_received_raw_data", o.ReceivedRawData, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
        }
        #endregion "Procedures"

    }

}
