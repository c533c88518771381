/*
 * Maps geographic position rows to GeoPosition entities and supplies the procedure name stem and
 * arguments used to save them. The entity has no navigation references or child lists, so Read
 * only copies columns and saving involves nothing beyond this row. Read and AddProcedureParams
 * cover the same fields in the same order, and a new column needs a change in both.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    public class GeoPositionDAOImpl : AbstractDAO<GeoPosition>, IGeoPositionDAO
    {
        // Used by DAO below, because of Generic. Overriden here because of additional properties.
        public override bool Read(GeoPosition o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true makes the method advance the reader and return false when no row
            // remains. With false the caller's current row is mapped.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // ObjectId and ObjectType together identify the object the position belongs to.
                // Both are required, and the type is stored as a short and cast to
                // LinkedEntityKind.
                o.ObjectId = DBAccess.GetColumnValue<long>(rdr, "object_id" + columnSuffix);
                o.ObjectType = (Obvetor.Devices.Enums.LinkedEntityKind)DBAccess.GetColumnValue<short>(rdr, "object_type" + columnSuffix);
                o.ObjectName = DBAccess.GetColumnValue<string>(rdr, "object_name" + columnSuffix);
                o.ObjectData = DBAccess.GetColumnValue<string>(rdr, "object_data" + columnSuffix);
                // TerminalId is required, while TerminalImportance is optional.
                o.TerminalId = DBAccess.GetColumnValue<long>(rdr, "terminal_id" + columnSuffix);
                o.TerminalImportance = DBAccess.GetColumnValue<int?>(rdr, "terminal_importance" + columnSuffix);
                // GpsTime is required, while ValidTo and UpdatePostponedTo further down are
                // nullable.
                o.GpsTime = DBAccess.GetColumnValue<DateTime>(rdr, "gps_time" + columnSuffix);
                // Coordinates are read and written as double, so this layer does not round them.
                o.Latitude = DBAccess.GetColumnValue<double>(rdr, "latitude" + columnSuffix);
                o.Longitude = DBAccess.GetColumnValue<double>(rdr, "longitude" + columnSuffix);
                // Accuracy, speed, course and altitude are optional integers.
                o.LocAccuracy = DBAccess.GetColumnValue<int?>(rdr, "loc_accuracy" + columnSuffix);
                o.Speed = DBAccess.GetColumnValue<int?>(rdr, "speed" + columnSuffix);
                o.Course = DBAccess.GetColumnValue<int?>(rdr, "course" + columnSuffix);
                o.Altitude = DBAccess.GetColumnValue<int?>(rdr, "altitude" + columnSuffix);
                o.LocAdmId = DBAccess.GetColumnValue<long?>(rdr, "loc_adm_id" + columnSuffix);
                o.ExAdmId = DBAccess.GetColumnValue<long?>(rdr, "ex_adm_id" + columnSuffix);
                o.ValidTo = DBAccess.GetColumnValue<DateTime?>(rdr, "valid_to" + columnSuffix);
                o.UpdatePostponedTo = DBAccess.GetColumnValue<DateTime?>(rdr, "update_postponed_to" + columnSuffix);

                return true;
            }
            return false;
        }

        /// <summary>
        /// A new instance of this concrete type goes to CloneDAO, so the copy keeps this Read and
        /// the save overrides.
        /// </summary>
        public override object Clone()
        {
            GeoPositionDAOImpl dao = new GeoPositionDAOImpl();
            CloneDAO<GeoPosition>(dao);

            return dao;
        }

        // Used by Save() method via DAO above, because of Generic. 
        // Overriden here because of additional properties.
        #region Save() related methods 

        protected override string GetIOUProcedurePrefix()
        {
            // Name stem that the inherited save logic uses for the position procedures.
            return "SWD_DEV_GEOPOS_LOCAL";
        }

        /// <summary>
        /// Base entity parameters come first, then every position field. The names must match the
        /// procedure's arguments.
        /// </summary>
        protected override void AddProcedureParams(GeoPosition o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_object_id", o.ObjectId, DbType.Int64, cmd);
            // ObjectType is sent back as the same short that Read casts from.
            DBAccess.AddParameter("p_object_type", (short)o.ObjectType, DbType.Int16, cmd);
            DBAccess.AddParameter("p_object_name", o.ObjectName, DbType.String, cmd);
            DBAccess.AddParameter("p_object_data", o.ObjectData, DbType.String, cmd);
            DBAccess.AddParameter("p_terminal_id", o.TerminalId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_terminal_importance", o.TerminalImportance, DbType.Int32, cmd);
            DBAccess.AddParameter("p_gps_time", o.GpsTime, DbType.DateTime, cmd);
            // Latitude and longitude are bound as DbType.Double, matching how Read reads them.
            DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_loc_accuracy", o.LocAccuracy, DbType.Int32, cmd);
            DBAccess.AddParameter("p_speed", o.Speed, DbType.Int32, cmd);
            DBAccess.AddParameter("p_course", o.Course, DbType.Int32, cmd);
            DBAccess.AddParameter("p_altitude", o.Altitude, DbType.Int32, cmd);
            DBAccess.AddParameter("p_loc_adm_id", o.LocAdmId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ex_adm_id", o.ExAdmId, DbType.Int64, cmd);
            // The nullable ValidTo and UpdatePostponedTo values are passed as they are, so a
            // missing value goes to the procedure as null.
            DBAccess.AddParameter("p_valid_to", o.ValidTo, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_update_postponed_to", o.UpdatePostponedTo, DbType.DateTime, cmd);
        }

        #endregion Save() related methods 

        #region Constructors

        public GeoPositionDAOImpl()
        {
        }

        #endregion Constructors
    }
}
