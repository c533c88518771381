/*
 * Maps a remote record of an SMS message between reader rows and the entity, with matching p_
 * parameters for the inherited write path. The record holds the message id, a remote id, a status
 * code and the time that status changed.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.DAO.Facade.SMS;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.SMS
{
    public class SMSRemoteMessageDAOImpl : AbstractDAO<SMSRemoteMessage>, ISMSRemoteMessageDAO
    {
        public override bool Read(SMSRemoteMessage o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.SmsMsgId = DBAccess.GetColumnValue<long>(rdr, "sms_msg_id" + columnSuffix);
            o.RemoteId = DBAccess.GetColumnValue<long>(rdr, "remote_id" + columnSuffix);
            // Status is kept as a raw int, and this code gives its values no meaning.
            o.Status = DBAccess.GetColumnValue<int>(rdr, "status" + columnSuffix);
            o.StatusChanged = DBAccess.GetColumnValue<DateTime>(rdr, "status_changed" + columnSuffix);
            // SmsMessage is cleared on each read, so a reused entity keeps no message from an
            // earlier row.
            o.SmsMessage = null;

            return true;
        }

        public override Object Clone()
        {
            SMSRemoteMessageDAOImpl objectToReturn = new SMSRemoteMessageDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SMS_REMOTE_MSG";
        }

        protected override void AddProcedureParams(SMSRemoteMessage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_sms_msg_id", o.SmsMsgId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_remote_id", o.RemoteId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_status", o.Status, DbType.Int32, cmd);
            // StatusChanged goes out as DbType.DateTime, matching the DateTime read from
            // status_changed.
            DBAccess.AddParameter("p_status_changed", o.StatusChanged, DbType.DateTime, cmd);
        }
    }
}
