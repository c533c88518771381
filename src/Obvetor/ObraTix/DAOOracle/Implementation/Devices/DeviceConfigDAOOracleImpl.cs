/*
 * Oracle variant of the device-configuration data-access object. It reuses the base class and
 * replaces only the mapping of a DeviceConfig onto stored-procedure parameters: shared entity
 * parameters first, then device identity, flags and descriptive fields, and last the public and
 * private configuration bound as Oracle XMLType values. Clone creates this Oracle type, so copies
 * keep the same mapping.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAOOracle.Implementation.Devices
{
    public class DeviceConfigDAOOracleImpl: DeviceConfigDAOImpl
    {
        #region Implementacja metod IAbstractDAO
        /// <summary>
        /// Włączenie interfejsu ICloneable w metodzie obsługi bazy danych
        /// Obiekt posiada dane statyczne i nie podpadają pod klonowanie
        /// </summary>
        public override object Clone()
        {
            // Instantiating the Oracle subclass keeps the overridden parameter mapping on the
            // copy; CloneDAO receives the new instance before it is returned.
            DeviceConfigDAOOracleImpl dao = new DeviceConfigDAOOracleImpl();
            CloneDAO(dao);
            return dao;
        }
        #endregion //Implementacja metod IAbstractDAO

        /// <summary>
        /// Entity parameters are added before the device fields; when parameters bind by position,
        /// this order must match the procedure's signature.
        /// </summary>
        protected override void AddProcedureParams(DeviceConfig o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_parent_id", o.ParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dev_ext_id", o.DeviceExtId, DbType.String, cmd);
            // The three boolean flags use the overload without an explicit DbType, so their
            // database type is chosen inside DBAccess.
            DBAccess.AddParameter("p_f_enabled", o.Enabled, cmd);
            DBAccess.AddParameter("p_f_configured", o.Configured, cmd);
            DBAccess.AddParameter("p_f_virtual", o.VirtualDevice, cmd);
            DBAccess.AddParameter("p_dev_name", o.Name, DbType.String, cmd);
            // Kind is an enum; the short cast makes it bind as an Int16 number.
            DBAccess.AddParameter("p_dev_kind", (short)o.Kind, DbType.Int16, cmd);
            DBAccess.AddParameter("p_brand", o.Brand, DbType.String, cmd);
            DBAccess.AddParameter("p_model", o.Model, DbType.String, cmd);
            DBAccess.AddParameter("p_version", o.FirmwareVersion, DbType.String, cmd);
            DBAccess.AddParameter("p_info", o.Info, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_data", o.SpecificData, DbType.String, cmd);
            DBAccess.AddParameter("p_dev_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dev_auth_user_id", o.UserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_guid", o.Guid, DbType.String, cmd);
            DBAccess.AddParameter("p_type_name", o.TypeName, DbType.String, cmd);
            // DbType has no XML type for Oracle, so both configuration documents are bound through
            // parameters created directly as OracleDbType.XmlType, with the public one added
            // before the private one.
            Oracle.DataAccess.Client.OracleParameter p = new Oracle.DataAccess.Client.OracleParameter("p_dev_data_pub", Oracle.DataAccess.Client.OracleDbType.XmlType,
                o.PublicConfiguration, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
            // Reassigning p does not affect the parameter already added, because the collection
            // holds that object itself.
            p = new Oracle.DataAccess.Client.OracleParameter("p_dev_data_priv", Oracle.DataAccess.Client.OracleDbType.XmlType,
                o.PrivateConfiguration, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
        }
    }
}
