/*
 * Binds TapiLogEvent entities to Oracle stored procedures. After the shared entity parameters it
 * adds the event time, source, log format, and line and call ids. Then come the log as XMLType and
 * the check status converted to a 32-bit integer. Clone returns a new instance of this class
 * handled by the base CloneDAO.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.TAPI
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.TAPI;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.TAPI;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy TapiLogEventDAOOracleImpl
    /// </summary>
    public class TapiLogEventDAOOracleImpl : TapiLogEventDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Created as the Oracle subclass so the copy keeps this binding.
            TapiLogEventDAOOracleImpl result = new TapiLogEventDAOOracleImpl();
            base.CloneDAO<TapiLogEvent>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(TapiLogEvent o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // event_time
            base.DBAccess.AddParameter("p_event_time", o.EventTime, DbType.DateTime, cmd);
            // event_src
            base.DBAccess.AddParameter("p_event_src", o.EventSrc, DbType.String, cmd);
            // log_format
            base.DBAccess.AddParameter("p_log_format", o.LogFormat, DbType.String, cmd);
            // line_id
            base.DBAccess.AddParameter("p_line_id", o.LineId, DbType.Int64, cmd);
            // call_id
            base.DBAccess.AddParameter("p_call_id", o.CallId, DbType.Int64, cmd);
            // log_xml
            OracleParameter dbLogXmlParam = new OracleParameter("p_log_xml", OracleDbType.XmlType, ParameterDirection.Input);
            // LogXml is assigned after the XMLType parameter is constructed, and the parameter is
            // added directly to cmd.Parameters, so it needs an Oracle command. LogCheckStatus
            // follows, cast to int: a status whose numeric value is 2 is sent as 2.
            dbLogXmlParam.Value = o.LogXml;
            cmd.Parameters.Add(dbLogXmlParam);
            // log_check_status
            base.DBAccess.AddParameter("p_log_check_status", (int)o.LogCheckStatus, DbType.Int32, cmd);
        }
    }
}
