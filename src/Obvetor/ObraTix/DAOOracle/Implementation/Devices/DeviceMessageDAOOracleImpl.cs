/*
 * Oracle variant of the device-message data-access object that changes only how a DeviceMessage is
 * bound to stored-procedure parameters. After the shared entity parameters it adds the message's
 * device, request, priority, title, time and flags, then the body as a CLOB and the
 * device-specific data as XMLType. Clone returns this Oracle type, so copies keep this mapping.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAOOracle.Implementation.Devices
{
    public class DeviceMessageDAOOracleImpl: DeviceMessageDAOImpl
    {
        #region Implementacja metod IAbstractDAO
        /// <summary>
        /// Włączenie interfejsu ICloneable w metodzie obsługi bazy danych
        /// Obiekt posiada dane statyczne i nie podpadają pod klonowanie
        /// </summary>
        public override object Clone()
        {
            // Building the Oracle subclass keeps the override below on the copy; CloneDAO is
            // handed the new instance.
            DeviceMessageDAOOracleImpl dao = new DeviceMessageDAOOracleImpl();
            CloneDAO(dao);
            return dao;
        }
        #endregion //Implementacja metod IAbstractDAO
        /// <summary>
        /// Entity parameters come first; with positional binding, the order of every later
        /// parameter must match the procedure.
        /// </summary>
        protected override void AddProcedureParams(DeviceMessage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_request_id", o.RequestId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_text_priority_id", o.TextPriorityId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_text_title", o.TextTitle, DbType.String, cmd);
            DBAccess.AddParameter("p_aquire_time", o.AquireTime, DbType.DateTime, cmd);
            // Both flags go through the overload without a DbType, leaving the choice of type to
            // DBAccess.
            DBAccess.AddParameter("p_f_output", o.Output, cmd);
            DBAccess.AddParameter("p_f_read", o.Read, cmd);
            // The body is bound as a CLOB and the device-specific data as XMLType, both with
            // ODP.NET types because DbType covers neither.
            Oracle.DataAccess.Client.OracleParameter p = new Oracle.DataAccess.Client.OracleParameter("p_text_body", Oracle.DataAccess.Client.OracleDbType.Clob,
                o.TextBody, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
            // p is reused; the body parameter already sits in the collection, so it stays there.
            p = new Oracle.DataAccess.Client.OracleParameter("p_dev_spec_data", Oracle.DataAccess.Client.OracleDbType.XmlType,
                o.DeviceSpecificDataAsXML, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
        }
    }
}
