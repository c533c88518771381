/*
 * Loads a reserve row and its related records, and saves reserve changes through stored
 * procedures. Each loader opens its own connection from DBAccess, binds the reserve's Id as @id,
 * turns each row into a new entity and links it back to the reserve. Read fills only the reserve's
 * own columns and clears every related object, so the child lists must come from the loaders
 * afterwards. GetBsisReserveAssignmentList resolves systems from reserve.BsisElementList, so a
 * list of the kind GetBsisElementList returns must be set first. UpdateNet and Delete cascade to
 * the visibility and form-direction children inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;

using Obvetor.ObraTix.Model.Entities.Reserves;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.OU;




namespace Obvetor.ObraTix.DAO.Implementation.Reserves
{
    /// <summary>
    /// Loads and saves reserves with their visibility, form directions, assigned systems, status
    /// and inherited visibility.
    /// </summary>
    public class ReserveDAOImpl : AbstractDAO<Reserve>, IReserveDAO
    {
        /// <summary>
        /// Returns a new list on every call, which is empty when the reserve has no live visibility
        /// rows. Only the reserve's Id is used in the query.
        /// </summary>
        public List<ReserveVisibility> GetReserveVisibilityList(Reserve reserve)
        {
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;
                try
                {
                    // Soft-deleted rows (f_deleted other than 'N') are excluded; each row gets its
                    // back-reference to the given reserve.
                    const string sql = @"SELECT * FROM swd_bsis_reserve_visibility WHERE reserve_id = @id AND f_deleted = 'N'";
                    // The parameter is named "id" to match @id in the SQL text.
                    cmd = this.DBAccess.GetCommand(connection, sql);
                    this.DBAccess.AddParameter("id", reserve.Id, DbType.Int64, cmd);
                    rdr = this.DBAccess.GetReader(cmd);
                    List<ReserveVisibility> result = new List<ReserveVisibility>();

                    // Each row creates a fresh entity, so two calls return separate objects for
                    // the same rows.
                    while (rdr.Read())
                    {
                        ReserveVisibility reserveVisibility = new ReserveVisibility();
                        reserveVisibility.Read(rdr);
                        reserveVisibility.Reserve = reserve;
                        result.Add(reserveVisibility);
                    }
                    return result;
                }
                finally
                {
                    // The reader is disposed before the command, and the using block closes the
                    // connection after this finally block has run.
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }
        /// <summary>
        /// Same pattern as GetReserveVisibilityList, applied to the form-direction table. Rows with
        /// f_deleted other than 'N' are left out, and each entity gets the given reserve as its
        /// back-reference.
        /// </summary>
        public List<ReserveFormDirection> GetReserveFormDirectionList(Reserve reserve)
        {
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;
                try
                {
                    const string sql = @"SELECT * FROM swd_bsis_reserves_form_direcs WHERE reserve_id = @id AND f_deleted = 'N'";
                    cmd = this.DBAccess.GetCommand(connection, sql);
                    this.DBAccess.AddParameter("id", reserve.Id, DbType.Int64, cmd);
                    rdr = this.DBAccess.GetReader(cmd);
                    List<ReserveFormDirection> result = new List<ReserveFormDirection>();

                    while (rdr.Read())
                    {
                        ReserveFormDirection reserveFormDirection = new ReserveFormDirection();
                        reserveFormDirection.Read(rdr);
                        reserveFormDirection.Reserve = reserve;
                        result.Add(reserveFormDirection);
                    }
                    return result;
                }
                finally
                {
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds one assignment per live assignment row of the reserve, each with at most one
        /// status attached. Assignments whose system row is soft-deleted drop out through the inner
        /// JOIN.
        /// </summary>
        public List<BSISReserveAssignment> GetBsisReserveAssignmentList(Reserve reserve)
        {
            using (IDbConnection connection = DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;
                try
                {

                // The "_1" and "_2" aliases let one row feed two entities; ordering by ID_1 keeps
                // an assignment's rows adjacent so it is created once.
                const string sql = @"SELECT
                        A.ID AS ID_1,
                        A.RESERVE_ID AS RESERVE_ID_1,
                        A.BSIS_ID AS BSIS_ID_1,
                        A.OU_ID AS OU_ID_1,
                        A.FUNCTION_CAT_ID AS FUNCTION_CAT_ID_1,
                        A.F_BACKUP AS F_BACKUP_1,
                        A.CRYPTONYM AS CRYPTONYM_1,
                        A.REC_VER_NO AS REC_VER_NO_1,
                        A.CREATED AS CREATED_1,
                        A.CREATOR_ID AS CREATOR_ID_1,
                        A.MODIFIED AS MODIFIED_1,
                        A.MODIFIER_ID AS MODIFIER_ID_1,
                        A.F_DELETED AS F_DELETED_1,
                        A.REC_OWNER AS REC_OWNER_1,
                        A.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        RBS.ID AS ID_2,
                        RBS.BSIS_ID AS BSIS_ID_2,
                        RBS.BSIS_NAME AS BSIS_NAME_2,
                        RBS.BSIS_CAT_ID AS BSIS_CAT_ID_2,
                        RBS.BSIS_USER_OU_ID AS BSIS_USER_OU_ID_2,
                        RBS.BSIS_OPERATOR_OU_ID AS BSIS_OPERATOR_OU_ID_2,
                        RBS.BSIS_STATUS AS BSIS_STATUS_2,
                        RBS.REC_VER_NO AS REC_VER_NO_2,
                        RBS.CREATED AS CREATED_2,
                        RBS.CREATOR_ID AS CREATOR_ID_2,
                        RBS.MODIFIED AS MODIFIED_2,
                        RBS.MODIFIER_ID AS MODIFIER_ID_2,
                        RBS.F_DELETED AS F_DELETED_2,
                        RBS.REC_OWNER AS REC_OWNER_2,
                        RBS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                      FROM SWD_BSIS_RESERVE_ASSIGNMENT A
                      JOIN SWD_BSIS_BSIS B ON B.ID = A.BSIS_ID AND B.F_DELETED = 'N'
                      LEFT JOIN SWD_BSIS_RESERVE_BSIS_STATUS RBS ON RBS.BSIS_ID = B.ID AND RBS.F_DELETED = 'N'
                      WHERE A.RESERVE_ID = @id AND A.F_DELETED = 'N'                      
                      ORDER BY ID_1, ID_2";
                cmd = this.DBAccess.GetCommand(connection, sql);
                this.DBAccess.AddParameter("id", reserve.Id, DbType.Int64, cmd);
                rdr = this.DBAccess.GetReader(cmd);

                // Holds the assignment built from the most recent new ID_1 across loop iterations,
                // so status data on later rows attaches to it.
                BSISReserveAssignment assignment = null;
                var assignmentList = new List<BSISReserveAssignment>();

                while (rdr.Read())
                {
                        // Creates a new assignment only when AddFromJoin reports a new ID_1
                        // compared with the current one.
                        if (AbstractDAO<BSISReserveAssignment>.AddFromJoin(assignment, rdr, "ID_1", this.DBAccess))
                        {

                    assignment = new BSISReserveAssignment();
                            // The "_1" suffix makes Read take the aliased assignment columns, such
                            // as ID_1 and BSIS_ID_1.
                            assignment.Read(rdr,"_1");                  
                            assignment.Reserve = reserve;
                    // Needs BsisElementList already loaded; a system absent from it leaves Bsis
                    // null.
                    assignment.Bsis = reserve.BsisElementList.FirstOrDefault(b => b.Id == assignment.BsisId);
                            assignmentList.Add(assignment);
                        }

                        // The status side comes from a LEFT JOIN, so ID_2 may be null and then no
                        // status is attached.
                        if (AbstractDAO<BSISReserveStatus>.AddFromJoin(null, rdr, "ID_2", this.DBAccess))
                        {
                    BSISReserveStatus bsisReserveStatus = new BSISReserveStatus();
                            bsisReserveStatus.Read(rdr,"_2");
                            // The status shares the system object already resolved for the
                            // assignment, so it is null when that lookup failed.
                            bsisReserveStatus.Bsis = assignment.Bsis;
                            assignment.BsisReserveStatus = bsisReserveStatus;
                }
                    }
                // Empty when the reserve has no live assignments.
                return assignmentList;
            }
                finally
                {
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }


        /// <summary>
        /// Maps each visibility entry to its unit from the dictionary; entries with an unknown unit
        /// add null to the list.
        /// </summary>
        public List<OrganizationUnit> GetVisibleOUList(Reserve reserve)
        {
            // No database access happens here. ReserveVisibilityList must already be set, because
            // Read leaves it null.
            ICollection<ReserveVisibility> reserveVisibilityList = reserve.ReserveVisibilityList;
            List<OrganizationUnit> visibleOUList = new List<OrganizationUnit>();
            foreach(ReserveVisibility reserveVisibility in reserveVisibilityList)
            {
                // The result keeps the order of the visibility list, and it keeps duplicate unit
                // ids as separate entries.
                visibleOUList.Add(OUDictionaryFramework.GetOUById(reserveVisibility.OuId));

            }

            return visibleOUList;
        }

        /// <summary>
        /// Returns an empty list when inheritance is off or the reserve is its own parent.
        /// </summary>
        public List<OrganizationUnit> GetInheritedVisibleOUList(Reserve reserve)
        {
            var inheritedVisibleOUList = new List<OrganizationUnit>();
            // A reserve whose ParentId equals its own Id is the top of its tree. Example: Id 5
            // with ParentId 5 skips the query and returns an empty list.
            if (reserve.InheritPermissions && reserve.Id!=reserve.ParentId)
            {
                using (IDbConnection connection = this.DBAccess.GetConnection())
                {
                    IDbCommand cmd = null;
                    IDataReader rdr = null;
                    try
                    {
                        // Walks from the parent towards the root; DECODE stops the walk at a row
                        // whose parent_id equals its id. The nearest ancestor with
                        // F_INHERIT_PERMISSIONS = 'N' (minimum LEVEL) supplies the visible units.
                        const string sql = @"SELECT rv.ou_id
                                    FROM swd_bsis_reserve_visibility rv
                                    WHERE f_deleted = 'N' AND reserve_id =
                                             (    SELECT ID
                                                   FROM swd_bsis_reserves z
                                                   WHERE LEVEL = (    SELECT MIN (LEVEL)
                                                                        FROM swd_bsis_reserves z
                                                                       WHERE F_INHERIT_PERMISSIONS = 'N'
                                                                  START WITH id = @id
                                                                  CONNECT BY PRIOR DECODE (parent_id,
                                                                                           id, NULL,
                                                                                           parent_id) = id)
                                              START WITH id = @id
                                              CONNECT BY PRIOR DECODE (parent_id, id, NULL, parent_id) = id)";
                        // If no ancestor on the walk has F_INHERIT_PERMISSIONS = 'N', MIN(LEVEL)
                        // is null, no reserve matches, and the list comes back empty.
                        cmd = this.DBAccess.GetCommand(connection, sql);
                        // The walk starts at the parent, not the reserve itself, whose own flag
                        // asks to inherit.
                        this.DBAccess.AddParameter("id", reserve.ParentId, DbType.Int64, cmd);
                        rdr = this.DBAccess.GetReader(cmd);
                        // Example: reserve 10 (inherits) has parent 8 (inherits), and 8 has parent
                        // 3 (flag 'N'). Starting at 8, level 1 is 8 and level 2 is 3, so the
                        // minimum level with 'N' is 2. The units listed for reserve 3 are
                        // returned.
                        while (rdr.Read())
                        {

                            // ou_id is read as a non-nullable Int64 before the dictionary lookup.
                            var oou = OUDictionaryFramework.GetOUById(this.DBAccess.GetColumnValue<Int64>(rdr, "ou_id"));
                            // Units not found in the dictionary are skipped, unlike in
                            // GetVisibleOUList.
                            if (oou != null) inheritedVisibleOUList.Add(oou);

                        }
                    }
                    finally
                    {
                        if (rdr != null) rdr.Dispose();
                        cmd.Dispose();
                    }
                }

            }
            return inheritedVisibleOUList;
        }
        /// <summary>
        /// Collects every system element assigned to the reserve across all element kinds into one
        /// list, grouped by kind in the order the fields are returned.
        /// </summary>
        public List<BSISElement> GetBsisElementList(Reserve reserve)
        {
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                List<BSISElement> bsisList = new List<BSISElement>();

                // Runs one query per public constant of BSISElementKind, all on one connection.
                var bsisField = typeof(BSISElementKind).GetFields(BindingFlags.Static | BindingFlags.Public);

                // Each iteration gets its own command and reader, and both are disposed before the
                // next kind is queried.
                for (int i = 0; i < bsisField.Length; i++)
                {
                    IDbCommand cmdI = null;
                    IDataReader rdrI = null;
                    // Works only while every public static field of the enum is a constant member.
                    BSISElementKind bsisKind = (BSISElementKind)bsisField[i].GetRawConstantValue();
                    try
                    {
                        // GetSQL supplies the kind-specific SELECT with alias B. The appended JOIN
                        // keeps only systems assigned to this reserve through a live assignment
                        // row.
                        string sqlI =
                            bsisKind.GetSQL() + " JOIN swd_bsis_reserve_assignment BSA ON BSA.bsis_id = B.id AND BSA.reserve_id = @id" +
                            @"
                               WHERE B.f_deleted = 'N' AND BSA.f_deleted = 'N'";
                        // People queries join a sixth entity for the contact, so the ordering
                        // includes ID_6.
                        if (bsisKind == BSISElementKind.People)
                        {
                            // The ordering groups the joined entity ids of a row set together.
                            // People rows also sort on the contact id.
                            sqlI = sqlI + " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                }
                        else
                        {
                            // Kinds other than People sort on the five joined ids only.
                            sqlI = sqlI + " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";
                        }
                        cmdI = this.DBAccess.GetCommand(connection, sqlI);
                        this.DBAccess.AddParameter("id", reserve.Id, DbType.Int64, cmdI);
                        rdrI = this.DBAccess.GetReader(cmdI);

                        while (rdrI.Read())
                        {
                            // Every row creates a new element, with no check for a repeated ID_1
                            // as the assignment loader has. A system that produces several joined
                            // rows therefore appears several times.
                            BSISElement currentBsisElement = BSISElement.CreateBSISElement(bsisKind);
                            // ReadWithStateAndStorage fills the element together with its state
                            // and storage data from the same row.
                            currentBsisElement.ReadWithStateAndStorage(rdrI);
                            bsisList.Add(currentBsisElement);
                            
                            // A contact is attached only when the optional ID_6 join produced a
                            // row.
                            if (bsisKind == BSISElementKind.People && 
                                AbstractDAO<ContactObject>.AddFromJoin(null, rdrI, "ID_6", this.DBAccess))
                            {
                                ContactObject contactObject = new ContactObject();
                                // The "_6" suffix reads the contact's aliased columns from the
                                // People query.
                                contactObject.Read(rdrI, "_6");
                                ((BSISPerson) currentBsisElement).ContactObject = contactObject;
                                // Links run both ways so the contact can reach its person.
                                contactObject.BsisPerson = currentBsisElement as BSISPerson;
                            }
                        }

                    }
                    finally
                    {
                        if (rdrI != null) rdrI.Dispose();
                        cmdI.Dispose();
                    }
                }
                // Empty when the reserve has no assigned systems of any kind.
                return bsisList;
            }
        }

        /// <summary>
        /// Returns the status row kept by the reserve's responsible unit, or null. Only the first
        /// matching row is read if several exist.
        /// </summary>
        public ReserveStatus GetReserveStatus(Reserve reserve)
        {
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;
                try
                {
                    // Only the status kept by the responsible unit is returned; when
                    // ResponsibleOuId is null the comparison matches nothing and null is returned.
                    const string sql = @"SELECT * FROM swd_bsis_reserve_status WHERE reserve_id = @id AND gs_status_ou_id = @ou_id AND f_deleted = 'N'";
                    cmd = this.DBAccess.GetCommand(connection, sql);
                    this.DBAccess.AddParameter("id", reserve.Id, DbType.Int64, cmd);
                    // ResponsibleOuId is nullable and is passed as is, so the outcome for a null
                    // value depends on how the database compares it.
                    this.DBAccess.AddParameter("ou_id", reserve.ResponsibleOuId, DbType.Int64, cmd);
                    rdr = this.DBAccess.GetReader(cmd);
                    // A single Read call, so any further matching rows are ignored.
                    if (rdr.Read())
                    {
                        ReserveStatus status = new ReserveStatus();
                        status.Read(rdr);
                        status.Reserve = reserve;
                        return status;
                    }
                    return null;
                }
                finally
                {
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }

       

        #region IGenericDAO<Reserve> implementation

        /// <summary>
        /// With initialRead true, the reader has not been positioned and this method advances it;
        /// with false, the caller has already moved to the row. Returns false when no row is
        /// available. columnSuffix lets joined queries supply aliased columns, so "_1" reads
        /// parent_id_1 and so on.
        /// </summary>
        public override bool Read(Reserve o, IDataReader rdr, Boolean initialRead, String columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {

                // The shared entity columns are read first, with the same suffix as the
                // reserve-specific ones.
                ReadEntityFromReader(o, rdr,columnSuffix);
                
                // ParentId is read as a non-nullable Int64. A top reserve stores its own id here,
                // which GetInheritedVisibleOUList relies on.
                o.ParentId = this.DBAccess.GetColumnValue<Int64>(rdr, "parent_id"+columnSuffix);
                // Reserve type is stored as a short and cast without range checking.
                o.ReserveType =(ReserveKind) this.DBAccess.GetColumnValue<Int16>(rdr, "reserve_type" + columnSuffix);
                o.AdministratorOuId = this.DBAccess.GetColumnValue<Int64>(rdr, "administrator_ou_id"+columnSuffix);
                // Nullable columns are read into nullable properties so a missing value stays null
                // rather than zero.
                o.ResponsibleOuId = this.DBAccess.GetColumnValue<Int64?>(rdr, "responsible_ou_id"+columnSuffix);
                o.ReserveName = this.DBAccess.GetColumnValue<String>(rdr, "reserve_name"+columnSuffix);
                o.Variation = this.DBAccess.GetColumnValue<String>(rdr, "variation"+columnSuffix);
                o.Cryptonym = this.DBAccess.GetColumnValue<String>(rdr, "cryptonym"+columnSuffix);
                // Only "Y" in any letter case gives true; "N", other text or null give false.
                o.GsMainAvailable = ("Y".Equals(this.DBAccess.GetColumnValue<String>(rdr, "f_gs_main_available"+columnSuffix), StringComparison.OrdinalIgnoreCase));
                o.OrderNo = this.DBAccess.GetColumnValue<String>(rdr, "order_no"+columnSuffix);
                // This flag decides whether GetInheritedVisibleOUList queries at all.
                o.InheritPermissions = ("Y".Equals(this.DBAccess.GetColumnValue<String>(rdr, "f_inherit_permissions" + columnSuffix), StringComparison.OrdinalIgnoreCase)); 
                o.DocLinkId = this.DBAccess.GetColumnValue<Int64?>(rdr, "doc_link_id"+columnSuffix);
                o.CooKwOuId = this.DBAccess.GetColumnValue<Int64?>(rdr, "coo_kw_ou_id" + columnSuffix);
                o.ReserveUserId = this.DBAccess.GetColumnValue<String>(rdr, "reserve_userid"+columnSuffix);
                o.SortKey = this.DBAccess.GetColumnValue<Int32?>(rdr, "sort_key" + columnSuffix);


                // Related objects and lists are cleared so they are loaded afresh by the caller.
                o.Parent = null;
                o.DocLink = null;
                o.Status = null;
                o.ReserveVisibilityList = null;
                o.ReserveFormDirectionList = null;
                o.BsisReserveAssignmentList = null;
                // Returns true to signal that a row was read into o.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the reserve only when modified, then each child list only if it was loaded; the
        /// result is false if any step fails, but later steps still run.
        /// </summary>
        public override bool UpdateNet(Reserve o, IDbTransaction transaction)
        {
            // Starts at true and is combined with &=, so one failed step keeps it false. Example:
            // Update fails and both child saves succeed, so true & false & true & true is false.
            Boolean result = true;
            // An unmodified reserve skips its own update, but its loaded children are still saved.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
                result &= Update(o, transaction);

            if (o.IsReserveVisibilityListSet())
                foreach (ReserveVisibility i in o.ReserveVisibilityList)
                    result &= i.SaveNet(transaction);

            if (o.IsReserveFormDirectionListSet())
                foreach (ReserveFormDirection i in o.ReserveFormDirectionList)
                    result &= i.SaveNet(transaction);

            return result;
        }


        /// <summary>
        /// Deletes the reserve, then every child not already deleted; the result is false if any
        /// delete fails.
        /// </summary>
        public override bool Delete(Reserve o, IDbTransaction transaction)
        {
            // The reserve is deleted first, and its result seeds the combined result.
            Boolean result = base.Delete(o, transaction);
            // Both child lists must be loaded, because they are iterated directly without an IsSet
            // check.
            foreach (ReserveVisibility i in o.ReserveVisibilityList)
                if (i.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
                    result &= i.Delete(transaction);


            foreach (ReserveFormDirection i in o.ReserveFormDirectionList)
                if (i.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
                    result &= i.Delete(transaction);

            return result;

        }
        public override object Clone()
        {
            // The copy is a new DAO instance, and CloneDAO transfers this instance's settings to
            // it.
            ReserveDAOImpl reserveDAOImpl = new ReserveDAOImpl();
            CloneDAO(reserveDAOImpl);
            return reserveDAOImpl;
        }
        
        #endregion


        #region IIOUProcedureManager Members

        protected override String GetIOUProcedurePrefix()
        {
            // Supplies the prefix for this entity's stored procedures to the base class.
            return "SWD_BSIS_RESERVES";
        }

        /// <summary>
        /// Optional ids and the sort key may be null; names must match the procedure parameters.
        /// </summary>
        protected override void AddProcedureParams(Reserve o, IDbCommand cmd)
        {
            // The common entity parameters are added before the reserve-specific ones.
            AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_parent_id", o.ParentId, DbType.Int64, cmd);
            // The kind is sent as a short, matching the Int16 that Read casts back to ReserveKind.
            this.DBAccess.AddParameter("p_reserve_type", (short)o.ReserveType, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_administrator_ou_id", o.AdministratorOuId, DbType.Int64, cmd);
            // Nullable ids such as this one are passed through unchanged, so null values reach the
            // procedure as given.
            this.DBAccess.AddParameter("p_responsible_ou_id", o.ResponsibleOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_coo_kw_ou_id", o.CooKwOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_reserve_name", o.ReserveName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_variation", o.Variation, DbType.String, cmd);
            this.DBAccess.AddParameter("p_cryptonym", o.Cryptonym, DbType.String, cmd);
            // Boolean flags go through the overload without a DbType, which handles their
            // conversion for the procedure.
            this.DBAccess.AddParameter("p_f_gs_main_available", o.GsMainAvailable, cmd);
            this.DBAccess.AddParameter("p_order_no", o.OrderNo, DbType.String, cmd);
            // This is the flag that Read turns back into InheritPermissions from
            // f_inherit_permissions.
            this.DBAccess.AddParameter("p_f_inherit_permissions", o.InheritPermissions, cmd);
            this.DBAccess.AddParameter("p_doc_link_id", o.DocLinkId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_reserve_userid", o.ReserveUserId, DbType.String, cmd);
            this.DBAccess.AddParameter("p_sort_key", o.SortKey, DbType.Int32, cmd);
            
        }
        #endregion
    }
}
