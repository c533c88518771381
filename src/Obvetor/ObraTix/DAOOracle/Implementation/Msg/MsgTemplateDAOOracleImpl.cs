/*
 * Binds MsgTemplate entities to Oracle stored procedures. After the shared entity parameters it
 * adds the template body as a CLOB, then title, OuId, name and the editable flag. Clone returns a
 * new instance of this class handled by the base CloneDAO.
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
    /// Definicja klasy MsgTemplateDAOOracleImpl
    /// </summary>
    public class MsgTemplateDAOOracleImpl : MsgTemplateDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Instantiated as the Oracle subclass so the copy keeps this parameter binding.
            MsgTemplateDAOOracleImpl result = new MsgTemplateDAOOracleImpl();
            base.CloneDAO<MsgTemplate>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(MsgTemplate o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // value
            OracleParameter dbValueParam = new OracleParameter("p_value", OracleDbType.Clob, ParameterDirection.Input);
            // Value is assigned after the parameter is constructed. The parameter then goes
            // directly into cmd.Parameters, which requires an Oracle command.
            dbValueParam.Value = o.Value;
            cmd.Parameters.Add(dbValueParam);
            // title
            base.DBAccess.AddParameter("p_title", o.Title, DbType.String, cmd);
            // ou_id
            base.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // name
            base.DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            // editable
            base.DBAccess.AddParameter("p_f_editable", o.Editable, cmd);
        }
    }
}
