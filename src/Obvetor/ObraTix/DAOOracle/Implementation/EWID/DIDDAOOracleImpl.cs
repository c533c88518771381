/*
 * Supplies the Oracle-specific parts of the DID data access object: a Clone that yields this
 * subclass, and the stored procedure parameter list. The list starts with the shared entity
 * parameters, then the report fields, and ends with the XML report body bound through an
 * Oracle-native parameter.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.EWID
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.EWID;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.EWID;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy DIDDAOOracleImpl
    /// </summary>
    public class DIDDAOOracleImpl : DIDDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Created as this class, not the base, so the copy keeps the Oracle parameter binding
            // below.
            DIDDAOOracleImpl result = new DIDDAOOracleImpl();
            base.CloneDAO<DID>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(DID o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // Report4day
            base.DBAccess.AddParameter("p_report_4day", o.Report4day, DbType.DateTime, cmd);
            // ReportVer
            base.DBAccess.AddParameter("p_report_ver", o.ReportVer, DbType.Int32, cmd);
            // BsisId
            base.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            // BsisName
            base.DBAccess.AddParameter("p_bsis_name", o.BsisName, DbType.String, cmd);
            // Migrated
            base.DBAccess.AddParameter("p_f_migrated", o.Migrated, cmd);
            // ReportData
            OracleParameter dbReportDataParam = new OracleParameter("p_report_data", OracleDbType.XmlType, o.ReportData, ParameterDirection.Input);
            // Added straight to cmd.Parameters as an OracleParameter typed XmlType, so cmd must
            // come from the Oracle provider; the value is taken from ReportData as it stands.
            cmd.Parameters.Add(dbReportDataParam);
        }
    }
}
