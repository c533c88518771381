/*
 * Binds MeldunekOpis entities to Oracle stored procedures. After the shared entity parameters it
 * adds the MeldunekId, then seven text fields (Opis and Opis1 to Opis6), each sent as a CLOB, and
 * the record version number last. Clone returns a new object of this class prepared by the base
 * CloneDAO, so copies keep the same binding.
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
    /// Definicja klasy MeldunekOpisDAOOracleImpl
    /// </summary>
    public class MeldunekOpisDAOOracleImpl : MeldunekOpisDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Instantiated as the Oracle subclass; CloneDAO<MeldunekOpis> is handed this new
            // object before it is returned as object.
            MeldunekOpisDAOOracleImpl result = new MeldunekOpisDAOOracleImpl();
            base.CloneDAO<MeldunekOpis>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(MeldunekOpis o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // MeldunekId
            base.DBAccess.AddParameter("p_meldunek_id", o.MeldunekId, DbType.Int64, cmd);
            // Opis
            OracleParameter dbOpisParam = new OracleParameter("p_opis", OracleDbType.Clob, o.Opis, ParameterDirection.Input);
            // CLOB parameters are built as OracleParameter with OracleDbType.Clob and added
            // directly to the collection, which needs cmd to be an Oracle command;
            // DBAccess.AddParameter is bypassed because it takes a generic DbType.
            cmd.Parameters.Add(dbOpisParam);
            // Opis1
            OracleParameter dbOpis1Param = new OracleParameter("p_opis_1", OracleDbType.Clob, o.Opis1, ParameterDirection.Input);
            cmd.Parameters.Add(dbOpis1Param);
            // Opis2
            OracleParameter dbOpis2Param = new OracleParameter("p_opis_2", OracleDbType.Clob, o.Opis2, ParameterDirection.Input);
            cmd.Parameters.Add(dbOpis2Param);
            // Opis3
            OracleParameter dbOpis3Param = new OracleParameter("p_opis_3", OracleDbType.Clob, o.Opis3, ParameterDirection.Input);
            cmd.Parameters.Add(dbOpis3Param);
            // Opis4
            OracleParameter dbOpis4Param = new OracleParameter("p_opis_4", OracleDbType.Clob, o.Opis4, ParameterDirection.Input);
            cmd.Parameters.Add(dbOpis4Param);
            // Opis5
            OracleParameter dbOpis5Param = new OracleParameter("p_opis_5", OracleDbType.Clob, o.Opis5, ParameterDirection.Input);
            cmd.Parameters.Add(dbOpis5Param);
            // Opis6
            OracleParameter dbOpis6Param = new OracleParameter("p_opis_6", OracleDbType.Clob, o.Opis6, ParameterDirection.Input);
            // Last of the CLOB fields; if the command binds by position, the order from p_opis to
            // p_opis_6 has to match the procedure's argument order.
            cmd.Parameters.Add(dbOpis6Param);
            // MeldunekRecVerNo
            base.DBAccess.AddParameter("p_meldunek_rec_ver_no", o.MeldunekRecVerNo, DbType.Int64, cmd);
        }
    }
}
