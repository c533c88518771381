/*
 * Maps TAPI log event rows to TapiLogEvent objects and back. Read fills an entity from the current
 * reader row using the base entity columns plus the event columns, and AddProcedureParams sends
 * the same fields, with a p_ prefix, as stored procedure parameters. AbstractDAO decides when each
 * of them runs.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.TAPI;
using Obvetor.ObraTix.Model.Entities.TAPI;

namespace Obvetor.ObraTix.DAO.Implementation.TAPI
{
    public class TapiLogEventDAOImpl : AbstractDAO<TapiLogEvent>, ITapiLogEventDAO
    {
        public override bool Read(TapiLogEvent o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // EventTime and LineId are read as non-nullable values, while CallId is read as a
                // nullable Int64, so only the call id may be absent on a row.
                o.EventTime = DBAccess.GetColumnValue<System.DateTime>(rdr, "event_time" + columnSuffix);
                o.EventSrc = DBAccess.GetColumnValue<string>(rdr, "event_src" + columnSuffix);
                o.LogFormat = DBAccess.GetColumnValue<string>(rdr, "log_format" + columnSuffix);
                o.LineId = DBAccess.GetColumnValue<System.Int64>(rdr, "line_id" + columnSuffix);
                o.CallId = DBAccess.GetColumnValue<System.Int64?>(rdr, "call_id" + columnSuffix);
                o.CallKey = DBAccess.GetColumnValue<string>(rdr, "call_key" + columnSuffix);
                o.LogXml = DBAccess.GetColumnValue<string>(rdr, "log_xml" + columnSuffix);
                // The status column is read as int, narrowed to short and then converted to
                // TapiCheckStatus; AddProcedureParams writes it back as Int32.
                o.LogCheckStatus = (TapiCheckStatus)(short)DBAccess.GetColumnValue<int>(rdr, "log_check_status" + columnSuffix);

                // These flags compare a single char with 'Y' exactly, so a lowercase 'y' reads as
                // false, unlike the case-insensitive string checks in the other DAOs.
                o.IsAlarm = DBAccess.GetColumnValue<char>(rdr, "f_alarm" + columnSuffix).Equals('Y');
                o.IsNewCall = DBAccess.GetColumnValue<char>(rdr, "f_new_call" + columnSuffix).Equals('Y');

                o.MappedTo = DBAccess.GetColumnValue<string>(rdr, "mapped_to" + columnSuffix);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            // A fresh DAO is built and CloneDAO copies the base class state into it; this class
            // declares no fields of its own to copy.
            TapiLogEventDAOImpl tapilogeventdaoimpl = new TapiLogEventDAOImpl();
            CloneDAO(tapilogeventdaoimpl);
            return tapilogeventdaoimpl;
        }

        #region "Procedures"

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_TAPI_LOG";
        }

        protected override void AddProcedureParams(TapiLogEvent o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_event_time", o.EventTime, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_src", o.EventSrc, DbType.String, cmd);
            DBAccess.AddParameter("p_log_format", o.LogFormat, DbType.String, cmd);
            DBAccess.AddParameter("p_line_id", o.LineId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_call_id", o.CallId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_call_key", o.CallKey, DbType.String, cmd);
            DBAccess.AddParameter("p_log_xml", o.LogXml, DbType.String, cmd);
            DBAccess.AddParameter("p_log_check_status", o.LogCheckStatus, DbType.Int32, cmd);
            // The two flags use the AddParameter overload without a DbType, like every boolean in
            // these DAOs.
            DBAccess.AddParameter("p_f_alarm", o.IsAlarm, cmd);
            DBAccess.AddParameter("p_f_new_call", o.IsNewCall, cmd);
            DBAccess.AddParameter("p_mapped_to", o.MappedTo, DbType.String, cmd);
        }
        #endregion "Procedures"
    }

}
