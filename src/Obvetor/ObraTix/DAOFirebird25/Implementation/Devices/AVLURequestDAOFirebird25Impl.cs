/*
 * Reads and writes AVLURequest rows for the Firebird 2.5 schema by overriding hooks of
 * AVLURequestDAOImpl. Read loads one SWD_DEV_AVLU_REQUESTS row by id and hands the reader to the
 * base overload. AddProcedureParams binds the entity as stored-procedure inputs and declares four
 * outputs, which ReadProcedureReturningParams copies back onto the entity once the command has
 * run.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.Devices;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.Devices
{
    public class AVLURequestDAOFirebird25Impl : AVLURequestDAOImpl
    {
        /// <summary>
        /// Constructs this subclass rather than the base type, so the copy that CloneDAO fills
        /// keeps these overrides.
        /// </summary>
        public override object Clone()
        {
            var newDAO = new AVLURequestDAOFirebird25Impl();
            CloneDAO<AVLURequest>(newDAO);
            return newDAO;
        }

        public override bool Read(AVLURequest o)
        {
            // Columns are unsuffixed because the row maps to a single entity; TRANSFER_ID is
            // aliased so the reader sees an ACTIVE_TRANSFER_ID column.
            const string SQLSelect = @"SELECT
                        ID,
                        CLIENT_ID,
                        DEVICE_ID,
                        NAMESPACE,
                        ROOT_ELEMENT,
                        BODY,
                        STATUS,
                        TIMEOUT,
                        REC_VER_NO,
                        DB_VER_NO,
                        CREATED,
                        CREATOR_ID,
                        MODIFIED,
                        MODIFIER_ID,
                        F_DELETED,
                        REC_OWNER,
                        RECEIVED_FROM,
                        TRANSFER_ID AS ACTIVE_TRANSFER_ID
                      FROM SWD_DEV_AVLU_REQUESTS
                      WHERE id = @id";

            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                cmd = DBAccess.GetCommand(conn, SQLSelect);

                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);
                // The reader, command and connection are disposed in finally whether this returns
                // or throws.
                return Read(o, reader);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        protected override void AddProcedureParams(AVLURequest o, IDbCommand cmd)
        {
            DBAccess.AddParameter("ID", o.Id, DbType.Int64, cmd);
            DBAccess.AddParameter("CLIENT_ID", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("DEVICE_ID", o.DeviceId, DbType.Int64, cmd);            
            DBAccess.AddParameter("NAMESPACE", o.RequestNamespace, DbType.String, cmd);
            DBAccess.AddParameter("ROOT_ELEMENT", o.RootElement, DbType.String, cmd);
            DBAccess.AddParameter("BODY", o.Body, DbType.String, cmd);
            // Cast to short to match the Int16 parameter type.
            DBAccess.AddParameter("STATUS", (short)o.Status, DbType.Int16, cmd);
            DBAccess.AddParameter("TIMEOUT", o.Timeout, DbType.Int32, cmd);
            DBAccess.AddParameter("MODIFIER_ID", o.ModifierId, DbType.Int64, cmd);
            DBAccess.AddParameter("F_DELETED", o.Deleted, cmd);
            // The outputs are seeded with the entity's current values and carry back the new
            // version, the created and modified times and the owner.
            DBAccess.AddParameter("NEW_REC_VER_NO", o.Version, DbType.Int64, ParameterDirection.Output, cmd);
            DBAccess.AddParameter("NEW_CREATED", o.Created, DbType.DateTime, ParameterDirection.Output, cmd);
            DBAccess.AddParameter("NEW_MODIFIED", o.Modified, DbType.DateTime, ParameterDirection.Output, cmd);
            DBAccess.AddParameter("NEW_REC_OWNER", o.Owner, DbType.Int32, ParameterDirection.Output, cmd);
        }

        protected override void ReadProcedureReturningParams(StandardPersistentEntity o, IDbCommand cmd)
        {
            // Names match the outputs declared in AddProcedureParams; Version and Owner are read
            // as nullable, Created and Modified as plain DateTime.
            o.Version = DBAccess.ReadParameter<long?>("NEW_REC_VER_NO", cmd);
            o.Created = DBAccess.ReadParameter<DateTime>("NEW_CREATED", cmd);
            o.Modified = DBAccess.ReadParameter<DateTime>("NEW_MODIFIED", cmd);
            o.Owner = DBAccess.ReadParameter<int?>("NEW_REC_OWNER", cmd);
        }
    }
}
