/*
 * Oracle variant of the AVL request data-access object: it keeps the base class's behaviour and
 * changes only how an AVLURequest is turned into stored-procedure parameters, binding the request
 * body as a CLOB. Clone returns this Oracle type, so copies keep that binding.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAOOracle.Implementation.Devices
{
    public class AVLURequestDAOOracleImpl: AVLURequestDAOImpl
    {
        #region Implementacja metod IAbstractDAO
        /// <summary>
        /// Włączenie interfejsu ICloneable w metodzie obsługi bazy danych
        /// Obiekt posiada dane statyczne i nie podpadają pod klonowanie
        /// </summary>
        public override object Clone()
        {
            // Creating this subclass rather than the base type lets the copy keep the parameter
            // override below; CloneDAO is then given the new instance.
            AVLURequestDAOOracleImpl dao = new AVLURequestDAOOracleImpl();
            CloneDAO(dao);
            return dao;
        }
        #endregion //Implementacja metod IAbstractDAO

        /// <summary>
        /// Common entity parameters go first and request fields after them; under positional
        /// binding, which ODP.NET uses unless BindByName is set, this order has to match the
        /// procedure's argument list.
        /// </summary>
        protected override void AddProcedureParams(AVLURequest o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_namespace", o.RequestNamespace, DbType.String, cmd);
            DBAccess.AddParameter("p_root_element", o.RootElement, DbType.String, cmd);
            // Status is an enum, so it is cast to short to bind as an Int16 number.
            DBAccess.AddParameter("p_status", (short)o.Status, DbType.Int16, cmd);
            DBAccess.AddParameter("p_timeout", o.Timeout, DbType.Int32, cmd);
            // DbType has no CLOB member, so the body parameter is built with OracleDbType.Clob
            // directly and added to the same collection.
            Oracle.DataAccess.Client.OracleParameter p = new Oracle.DataAccess.Client.OracleParameter("p_body", Oracle.DataAccess.Client.OracleDbType.Clob,
                o.Body, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
        }
    }
}
