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
    /// Definicja klasy DIDTplDAOOracleImpl
    /// </summary>
    public class DIDTplDAOOracleImpl : DIDTplDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // The clone must be this Oracle subclass so it keeps the XmlType binding of the
            // template body.
            DIDTplDAOOracleImpl result = new DIDTplDAOOracleImpl();
            base.CloneDAO<DIDTpl>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(DIDTpl o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // TplName
            base.DBAccess.AddParameter("p_tpl_name", o.TplName, DbType.String, cmd);
            // ReportData
            OracleParameter dbReportDataParam = new OracleParameter("p_report_data", OracleDbType.XmlType, o.ReportData, ParameterDirection.Input);
            // The template body uses the same p_report_data XmlType parameter as DID, so both
            // procedures receive the report XML in the same way.
            cmd.Parameters.Add(dbReportDataParam);
        }
    }
}
