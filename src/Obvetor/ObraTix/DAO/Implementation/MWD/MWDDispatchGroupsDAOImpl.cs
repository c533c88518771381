/*
 * Maps dispatch-group rows to MWDDispatchGroups objects and back. Read copies the base entity
 * columns, the incident type, the optional subtype and the inherit flag from a data reader, and
 * AddProcedureParams sends the same values as p_-prefixed parameters to the stored procedures
 * named by GetIOUProcedurePrefix. GetMwdDispatchGroupsEntry loads the entries of one group that
 * are not deleted, using its own connection, and links each entry back to that group.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.MWD;

namespace Obvetor.ObraTix.DAO.Implementation.MWD
{
    public class MWDDispatchGroupsDAOImpl : AbstractDAO<MWDDispatchGroups>, IMWDDispatchGroupsDAO
    {
        /// <summary>
        /// When initialRead is true the reader is advanced first, and false comes back when no row
        /// is left; when it is false the caller has already placed the reader on a row.
        /// columnSuffix is appended to every column name.
        /// </summary>
        public override bool Read(MWDDispatchGroups o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.IncidentTypeId = this.DBAccess.GetColumnValue<long>(rdr, "incident_type" + columnSuffix);
                o.IncidentSubtypeId = this.DBAccess.GetColumnValue<long?>(rdr, "incident_subtype" + columnSuffix);
                // Only "Y", in either letter case, counts as true, so "y" gives true while "N",
                // any other text or null gives false.
                o.Inherit = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_inherit" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            MWDDispatchGroupsDAOImpl clone = new MWDDispatchGroupsDAOImpl();
            base.CloneDAO(clone);
            return clone;
        }

        public List<MWDDispatchGroupsEntry> GetMwdDispatchGroupsEntry(MWDDispatchGroups mwdDispatchGroups)
        {
            IDbConnection conn = this.DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = @"/* SWD:MWDDispatchGroupsDAOImpl */ SELECT * FROM swd_inc_mwd_dg_entry WHERE MWD_DG_ID = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", mwdDispatchGroups.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<MWDDispatchGroupsEntry> resLst = new List<MWDDispatchGroupsEntry>();
                while (rdr.Read())
                {
                    MWDDispatchGroupsEntry o = new MWDDispatchGroupsEntry();
                    o.Read(rdr);
                    // Each entry gets the caller's own group instance rather than a fresh copy,
                    // and no matching rows give an empty list, not null.
                    o.MwdDg = mwdDispatchGroups;
                    resLst.Add(o);
                }
                return resLst;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_MWD_DISPATCH_GRO";
        }

        protected override void AddProcedureParams(MWDDispatchGroups o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_incident_type", o.IncidentTypeId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_incident_subtype", o.IncidentSubtypeId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_f_inherit", o.Inherit, cmd);
        }
    }
}
