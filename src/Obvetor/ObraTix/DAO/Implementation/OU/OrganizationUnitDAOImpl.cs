/*
 * Loads, saves and deletes organization units and the many kinds of data attached to them, mapping
 * database rows onto OrganizationUnit and related entity objects. Most lookup methods follow one
 * pattern: open a connection, run a parameterized query keyed by the unit's Id that keeps only
 * rows whose f_deleted flag is 'N', map the rows with each entity's Read, and dispose reader,
 * command and connection in a finally block. Read fills a unit's own columns and clears every
 * related property. UpdateNet writes the unit and then those related parts that are set. Delete
 * and DeleteWithContactObject share one routine that removes owned related rows and then child
 * units inside the caller's transaction.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
	using Reserves = Obvetor.ObraTix.Model.Entities.Reserves;
	using EntityState = Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState;

	/// <summary>
	/// Data access object for OrganizationUnit built on AbstractDAO. The single-object lookups
	/// return null when no row matches, while the list lookups return an empty list.
	/// </summary>
	public class OrganizationUnitDAOImpl : AbstractDAO<OrganizationUnit>, IOrganizationUnitDAO
	{
		/// <summary>
		/// Creates a new DAO of this concrete type and lets CloneDAO carry this instance's DAO
		/// state over to it before returning the copy.
		/// </summary>
		public override object Clone()
		{
			OrganizationUnitDAOImpl org = new OrganizationUnitDAOImpl();
			this.CloneDAO(org);
			return org;
		}

        /// <summary>
        /// Reports whether the crew function crewFxId appears in a crew outline of this unit. The
        /// join keeps only entries whose outline has ou_id equal to the unit and is not deleted,
        /// and the entry itself must not be deleted. For example, two live entries for the function
        /// give crew_count 2 and true, while entries found only in a deleted outline give 0 and
        /// false.
        /// </summary>
        public bool IsCrewFunctionInOutline(OrganizationUnit ou, long crewFxId)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT COUNT(OE.id) AS crew_count
                                FROM swd_bsis_ou_co_entry OE
                                JOIN swd_bsis_ou_crew_outline O ON O.id = OE.outline_id AND O.ou_id = @ou_id AND O.f_deleted = 'N'
                                WHERE OE.f_deleted = 'N' AND OE.crew_fx_id = @fx_Id";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                DBAccess.AddParameter("fx_Id", crewFxId, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                // Starts at zero so that a missing result row reads as false.
                int count = 0;
                if (reader.Read())
                {
                    count = DBAccess.GetColumnValue<int>(reader, "crew_count");
                }
                return count > 0;
            }
            finally
            {
                // Disposal runs in reverse order of creation and skips a command or reader that
                // was never created because an earlier step threw.
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Reads the staff record of the unit. Only the first matching row is mapped even if the
        /// table holds more for the unit, and with no row the method returns null instead of an
        /// empty object.
        /// </summary>
        public BSISOrganizationUnitStaff GetStaffForOU(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM SWD_BSIS_OU_STAFF WHERE ou_id = @ou_id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                BSISOrganizationUnitStaff ret = new BSISOrganizationUnitStaff();
                if (reader.Read())
                {
                    ret.Read(reader);
                }
                else
                {
                    // The object created above is discarded here so callers can test for null to
                    // tell that the unit has no live staff row.
                    ret = null;
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Same single-row lookup as GetStaffForOU, run against the personnel limits table: it
        /// returns the first live row for the unit, or null.
        /// </summary>
        public BSISOrganizationUnitPersonnelLimits GetPersonnelLimitsForOU(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM SWD_BSIS_OU_PERSONNEL_LIMITS WHERE ou_id = @ou_id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                BSISOrganizationUnitPersonnelLimits ret = new BSISOrganizationUnitPersonnelLimits();
                if (reader.Read())
                {
                    ret.Read(reader);
                }
                else
                {
                    ret = null;
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Single-row lookup of the voivodeship limits for the unit, keyed by ou_id. It returns
        /// null when the unit has no live row.
        /// </summary>
        public BSISOrganizationUnitVoivodeshipLimits GetVoivodeshipLimitsForOU(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM SWD_BSIS_VOIVODESHIP_LIMITS WHERE ou_id = @ou_id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                BSISOrganizationUnitVoivodeshipLimits ret = new BSISOrganizationUnitVoivodeshipLimits();
                if (reader.Read())
                {
                    ret.Read(reader);
                }
                else
                {
                    ret = null;
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Single-row lookup of the staff limits for the unit. It returns null when none exists,
        /// and only the first row is used if several match.
        /// </summary>
        public BSISOrganizationUnitStaffLimits GetStaffLimitsForOU(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM SWD_BSIS_OU_STAFF_LIMITS WHERE ou_id = @ou_id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                BSISOrganizationUnitStaffLimits ret = new BSISOrganizationUnitStaffLimits();
                if (reader.Read())
                {
                    ret.Read(reader);
                }
                else
                {
                    ret = null;
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Reads the live address row of the unit, or returns null when there is none. Only the
        /// first row is mapped.
        /// </summary>
        public OrganizationUnitAddress GetAddressForOU(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM SWD_OU_ADDRESS WHERE ou_id = @ou_id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                OrganizationUnitAddress ret = new OrganizationUnitAddress();
                if (reader.Read())
                {
                    ret.Read(reader);
                }
                else
                {
                    ret = null;
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Loads PSP data only for units whose IsOUServicePSP is true. For any other unit it
        /// returns null without touching the database, so a null result means either no PSP service
        /// or no live PSP row.
        /// </summary>
        public OrganizationUnitPSP GetPSPDataForOU(OrganizationUnit ou)
        {
            if (ou.IsOUServicePSP)
            {
                IDbConnection dbCn = DBAccess.GetConnection();
                IDbCommand dbCmd = null;
                IDataReader reader = null;
                try
                {
                    String sql = "SELECT * FROM SWD_OU_PSP WHERE ou_id = @ou_id AND f_deleted = 'N'";
                    dbCmd = DBAccess.GetCommand(dbCn, sql);
                    DBAccess.AddParameter("ou_id", ou.Id, DbType.Int64, dbCmd);
                    reader = DBAccess.GetReader(dbCmd);
                    OrganizationUnitPSP ret = new OrganizationUnitPSP();
                    if (reader.Read())
                    {
                        ret.Read(reader);
                    }
                    else
                    {
                        ret = null;
                    }
                    return ret;
                }
                finally
                {
                    if (!(reader == null)) reader.Dispose();
                    if (!(dbCmd == null)) dbCmd.Dispose();
                    if (!(dbCn == null)) dbCn.Dispose();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the live cooperation links in which this unit is the target (ou_target_id). The
        /// join on ou_source_id drops links whose source unit is deleted or absent, so a link from
        /// a removed unit never appears. No rows yields an empty list.
        /// </summary>
        public List<OrganizationUnit2OrganizationUnit> GetOrganizationUnit2OrganizationUnitList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT OC.* FROM swd_ou_cooperation OC
                    JOIN swd_ou_organization_units OU ON OU.id = OC.ou_source_id AND OU.f_deleted = 'N'
                    WHERE OC.ou_target_id = @id AND OC.f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<OrganizationUnit2OrganizationUnit> ret = new List<OrganizationUnit2OrganizationUnit>();
                while (reader.Read())
                {
                    OrganizationUnit2OrganizationUnit o = new OrganizationUnit2OrganizationUnit();
                    o.Read(reader);
                    ret.Add(o);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Builds the list of source units from the links already held in
        /// ou.OrganizationUnit2OrganizationUnitList, not from a fresh query. A link is kept when
        /// its CooperationCatId equals the numeric value of cooperationType, and its OUSourceId is
        /// resolved through the OU dictionary framework. Nothing removes repeats, so two matching
        /// links from the same source yield that unit twice.
        /// </summary>
        public List<OrganizationUnit> GetCooperatingUnitListByType(OrganizationUnit ou, UnitsCooperationType cooperationType)
        {
            List<OrganizationUnit2OrganizationUnit> ouListMain = ou.OrganizationUnit2OrganizationUnitList;
            List<OrganizationUnit> retList = new List<OrganizationUnit>();
            foreach (OrganizationUnit2OrganizationUnit org in ouListMain)
            {
                // The enum is compared through its underlying value, so the enum members must
                // carry the same numbers as the stored category ids.
                if (org.CooperationCatId == (long)cooperationType)
                {
                    retList.Add(DataFramework.OUDictionaryFramework.GetOUById(org.OUSourceId));
                }
            }
            return retList;
        }

        /// <summary>
        /// Uses the same source resolution as GetCooperatingUnitListByType, but over every link
        /// regardless of category, and adds each source unit once. The check uses List.Contains, so
        /// whether two lookups count as the same unit depends on OrganizationUnit equality. The
        /// dictionary lookup runs twice for each link that gets added.
        /// </summary>
        public List<OrganizationUnit> GetCooperatingUnits(OrganizationUnit ou)
        {
            List<OrganizationUnit2OrganizationUnit> ouListMain = ou.OrganizationUnit2OrganizationUnitList;
            List<OrganizationUnit> retList = new List<OrganizationUnit>();
            foreach (OrganizationUnit2OrganizationUnit org in ouListMain)
            {
                if (!retList.Contains(DataFramework.OUDictionaryFramework.GetOUById(org.OUSourceId)))
                {
                    retList.Add(DataFramework.OUDictionaryFramework.GetOUById(org.OUSourceId));
                }
            }
            return retList;
        }

        /// <summary>
        /// Lists the unit's management assignments and attaches to each one the matching person
        /// from ou.ManagementList. The LEFT JOIN keeps assignments with no bsis_id, and the OR
        /// condition keeps a linked assignment only if its BSIS record is live. A row whose bsis_id
        /// is set but has no matching record gets B.f_deleted NULL and is dropped.
        /// </summary>
        public List<BSISOrganizationUnitManagement> GetBsisOUManagementList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT BOM.* FROM swd_bsis_ou_managements BOM
                    LEFT JOIN swd_bsis_bsis B ON B.id = BOM.bsis_id
                    WHERE BOM.ou_id = @id AND BOM.f_deleted = 'N' AND
                    (B.f_deleted = 'N' OR BOM.bsis_id IS NULL)";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISOrganizationUnitManagement> ret = new List<BSISOrganizationUnitManagement>();
                while (reader.Read())
                {
                    BSISOrganizationUnitManagement bsisOUM = new BSISOrganizationUnitManagement();
                    bsisOUM.Read(reader);
                    // Pairs each assignment by id with the person list already on the unit. When
                    // no person there has an Id equal to BsisId, BsisPerson is set to null.
                    bsisOUM.BsisPerson = ou.ManagementList.FirstOrDefault(b => b.Id == bsisOUM.BsisId);
                    ret.Add(bsisOUM);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Loads the people in the unit's management by extending the shared People query with a
        /// join on the management table. The join relies on that query naming the person table B
        /// and exposing the ID_1 to ID_6 columns used in the ORDER BY. Both the assignment and the
        /// person must be live.
        /// </summary>
        public List<BSISPerson> GetManagementList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = BSISElementKind.People.GetSQL() + @" JOIN SWD_BSIS_OU_MANAGEMENTS BOM ON B.ID = BOM.BSIS_ID
                    AND BOM.OU_ID = @id AND BOM.F_DELETED = 'N' AND B.F_DELETED = 'N'
                    ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISPerson> ret = new List<BSISPerson>();
                while (reader.Read())
                {
                    BSISPerson bsisPerson = new BSISPerson();
                    // ReadWithStateAndStorage maps the person columns. The contact object columns
                    // come from the same row under the _6 suffix.
                    bsisPerson.ReadWithStateAndStorage(reader);
                    // A contact object is built only when AddFromJoin returns true for the ID_6
                    // column. The person and the contact object are then linked in both
                    // directions. A person without a contact row is added to the list without one.
                    if (AbstractDAO<ContactObject>.AddFromJoin(null, reader, "ID_6", DBAccess))
                    {
                        ContactObject co = new ContactObject();
                        co.Read(reader, "_6");
                        co.BsisPerson = bsisPerson;
                        bsisPerson.ContactObject = co;
                    }
                    ret.Add(bsisPerson);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the unit's in-use, live crew assignments. The LEFT JOIN and the OR test handle the
        /// BSIS link as in GetBsisOUManagementList, so rows with no bsis_id are kept.
        /// </summary>
        public List<BSISOrganizationUnitCrew> GetBsisOUCrewList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT BOC.* FROM swd_bsis_ou_crews BOC
                    LEFT JOIN swd_bsis_bsis B ON B.id = BOC.bsis_id
                    WHERE BOC.ou_id = @id AND BOC.f_deleted = 'N'
                    AND BOC.f_in_use = 'Y' AND (B.f_deleted = 'N' OR BOC.bsis_id IS NULL)";
                // For any unit other than the logged user's own, assignments without a function
                // are hidden. For example, a row with function_id NULL is returned only when ou.Id
                // equals DataFramework.LoggedUser.OUId.
                if (ou.Id != DataFramework.LoggedUser.OUId)
                {
                    sql += " AND BOC.function_id IS NOT NULL";
                }
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISOrganizationUnitCrew> ret = new List<BSISOrganizationUnitCrew>();
                while (reader.Read())
                {
                    BSISOrganizationUnitCrew bsisOUCrew = new BSISOrganizationUnitCrew();
                    bsisOUCrew.Read(reader);
                    ret.Add(bsisOUCrew);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Loads the people assigned to the unit's in-use crews. It applies the same logged-user
        /// function filter as GetBsisOUCrewList and the same contact object handling as
        /// GetManagementList.
        /// </summary>
        public List<BSISPerson> GetCrewList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                // A person with several crew rows matches the join once per row, so SELECT
                // DISTINCT collapses those identical result rows. Replace changes every occurrence
                // of SELECT in the shared query text, not only the first one.
                String sql = BSISElementKind.People.GetSQL().Replace("SELECT", "SELECT DISTINCT") +
                    @" JOIN SWD_BSIS_OU_CREWS BOC ON B.ID = BOC.BSIS_ID AND B.F_DELETED = 'N'
                    AND BOC.OU_ID = @id AND BOC.F_DELETED = 'N' AND BOC.F_IN_USE = 'Y'";
                if (ou.Id != DataFramework.LoggedUser.OUId)
                {
                    sql += " AND BOC.function_id IS NOT NULL";
                }
                // ORDER BY is appended after the optional filter so that it stays at the end of
                // the statement.
                sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISPerson> ret = new List<BSISPerson>();
                while (reader.Read())
                {
                    BSISPerson bsisPerson = new BSISPerson();
                    bsisPerson.ReadWithStateAndStorage(reader);
                    if (AbstractDAO<ContactObject>.AddFromJoin(null, reader, "ID_6", DBAccess))
                    {
                        ContactObject co = new ContactObject();
                        co.Read(reader, "_6");
                        co.BsisPerson = bsisPerson;
                        bsisPerson.ContactObject = co;
                    }
                    ret.Add(bsisPerson);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the live storages whose ou_id is this unit, one object per row. The list is empty
        /// when there are none.
        /// </summary>
        public List<BSISStorage> GetStorageList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT * FROM swd_bsis_storages WHERE ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISStorage> ret = new List<BSISStorage>();
                while (reader.Read())
                {
                    BSISStorage bsisStorage = new BSISStorage();
                    bsisStorage.Read(reader);
                    ret.Add(bsisStorage);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the live chemicals rows of the unit, one object per row in reader order.
        /// </summary>
        public List<BSISOrganizationUnitChemicals> GetBsisOUChemicalsList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT * FROM swd_bsis_ou_chemicals WHERE ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISOrganizationUnitChemicals> ret = new List<BSISOrganizationUnitChemicals>();
                while (reader.Read())
                {
                    BSISOrganizationUnitChemicals bsisChemicals = new BSISOrganizationUnitChemicals();
                    bsisChemicals.Read(reader);
                    ret.Add(bsisChemicals);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the unit's live BT parameter rows, or an empty list when there are none.
        /// </summary>
        public List<OrganizationUnitBTParams> GetBTParamsList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT * FROM swd_bsis_ou_bt_params WHERE ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<OrganizationUnitBTParams> ret = new List<OrganizationUnitBTParams>();
                while (reader.Read())
                {
                    OrganizationUnitBTParams btParams = new OrganizationUnitBTParams();
                    btParams.Read(reader);
                    ret.Add(btParams);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the crew templates of the unit. The templates carry no ou_id filter of their own
        /// here; they reach the unit through crew_fx_id joined to a crew row that is live, in use
        /// and belongs to the unit. Templates of a crew taken out of use are therefore left out.
        /// </summary>
        public List<BSISOrganizationUnitCrewTemplate> GetCrewTemplate(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT ct.* 
                                FROM swd_bsis_ou_crew_tpl CT 
                                JOIN swd_bsis_ou_crews C ON C.id = CT.crew_fx_id AND C.f_deleted = 'N' AND C.f_in_use = 'Y'
                                WHERE C.ou_id = @id AND CT.f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<BSISOrganizationUnitCrewTemplate> ret = new List<BSISOrganizationUnitCrewTemplate>();
                while (reader.Read())
                {
                    BSISOrganizationUnitCrewTemplate btParams = new BSISOrganizationUnitCrewTemplate();
                    btParams.Read(reader);
                    ret.Add(btParams);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists the unit's live protected ADM rows, one object per row.
        /// </summary>
        public List<OrganizationUnitProtectedADM> GetProtectedADMList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT * FROM swd_ou_protected_adm WHERE ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<OrganizationUnitProtectedADM> ret = new List<OrganizationUnitProtectedADM>();
                while (reader.Read())
                {
                    OrganizationUnitProtectedADM PADM = new OrganizationUnitProtectedADM();
                    PADM.Read(reader);
                    ret.Add(PADM);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Lists live reserves that are made visible to the unit through live rows of the reserve
        /// visibility table. The query has no DISTINCT, so a reserve with several live visibility
        /// rows for the same unit would appear once per row.
        /// </summary>
        public List<Reserves.Reserve> GetReserveList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT R.* FROM swd_bsis_reserves R
                    JOIN swd_bsis_reserve_visibility RV ON RV.reserve_id = R.id
                    AND RV.ou_id = @id AND RV.f_deleted = 'N' AND R.f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<Reserves.Reserve> ret = new List<Reserves.Reserve>();
                while (reader.Read())
                {
                    Reserves.Reserve res = new Reserves.Reserve();
                    res.Read(reader);
                    ret.Add(res);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Returns the unit's live visibility rows themselves, as opposed to the reserves they
        /// point to, which GetReserveList loads.
        /// </summary>
        public List<Reserves.ReserveVisibility> GetReserveVisibilityList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = @"SELECT * FROM swd_bsis_reserve_visibility WHERE ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<Reserves.ReserveVisibility> ret = new List<Reserves.ReserveVisibility>();
                while (reader.Read())
                {
                    Reserves.ReserveVisibility res = new Reserves.ReserveVisibility();
                    res.Read(reader);
                    ret.Add(res);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

        /// <summary>
        /// Client rows are matched on api_ou_id rather than ou_id, unlike the other lookups in this
        /// class.
        /// </summary>
        public List<OrganizationUnitClient> GetClientList(OrganizationUnit ou)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                String sql = "SELECT * FROM swd_ou_clients WHERE api_ou_id = @id AND f_deleted = 'N'";
                dbCmd = DBAccess.GetCommand(dbCn, sql);
                DBAccess.AddParameter("id", ou.Id, DbType.Int64, dbCmd);
                reader = DBAccess.GetReader(dbCmd);
                List<OrganizationUnitClient> ret = new List<OrganizationUnitClient>();
                while (reader.Read())
                {
                    OrganizationUnitClient ouClient = new OrganizationUnitClient();
                    ouClient.Read(reader);
                    ret.Add(ouClient);
                }
                return ret;
            }
            finally
            {
                if (!(reader == null)) reader.Dispose();
                if (!(dbCmd == null)) dbCmd.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }


		#region NN

		/// <summary>
		/// Reading a unit without a reader is not supported by this DAO; the call throws
		/// NotImplementedException.
		/// </summary>
		public override bool Read(OrganizationUnit o)
		{
			throw new NotImplementedException("Brak implementacji w klasie bazowej!");
		}

		/// <summary>
		/// Maps one unit row onto o. With initialRead true, the method advances the reader itself
		/// and returns false when no row is left. With initialRead false, the caller has already
		/// positioned the reader and a row is always mapped. columnSuffix is appended to every
		/// column name, so with suffix _6 the name comes from name_6; this lets the same mapping
		/// read a unit out of a joined row.
		/// </summary>
		public override bool Read(OrganizationUnit o, IDataReader rdr, Boolean initialRead, String columnSuffix)
		{
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.FullName = DBAccess.GetColumnValue<String>(rdr, "name_full" + columnSuffix);
				o.Name = DBAccess.GetColumnValue<String>(rdr, "name" + columnSuffix);
				// Flag columns hold text. Only Y, in either letter case, gives true; any other
				// value, including null, gives false.
				o.KSRG = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_ksrg" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.Number = DBAccess.GetColumnValue<String>(rdr, "ou_nr" + columnSuffix);
				o.ParentId = DBAccess.GetColumnValue<Int64>(rdr, "parent_id" + columnSuffix);
				o.TypeId = DBAccess.GetColumnValue<Int64>(rdr, "type_id" + columnSuffix);
				o.AdmId = DBAccess.GetColumnValue<Int64>(rdr, "adm_id" + columnSuffix);
				o.DateFrom = DBAccess.GetColumnValue<DateTime>(rdr, "date_from" + columnSuffix);
				o.DateTo = DBAccess.GetColumnValue<DateTime?>(rdr, "date_to" + columnSuffix);
				o.DeletionReason = DBAccess.GetColumnValue<String>(rdr, "deletion_reason" + columnSuffix);
				o.DBProd = DBAccess.GetColumnValue<Int32>(rdr, "db_prod" + columnSuffix);
				o.CPR = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_cpr" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.RelatedOuId = DBAccess.GetColumnValue<Int64?>(rdr, "related_ou_id" + columnSuffix);
				o.ChildrenCount = DBAccess.GetColumnValue<Int32>(rdr, "children_count" + columnSuffix);
				o.DbName = DBAccess.GetColumnValue<String>(rdr, "db_name" + columnSuffix);
				// Every related part is reset to null after the unit's own columns are read, so a
				// re-read object carries no related data left over from its previous contents.
				o.PSPData = null;
				o.Address = null;
				o.Staff = null;
				o.StaffLimits = null;
				o.VoivodeshipLimits = null;
				o.PersonnelLimits = null;
				o.OrganizationUnit2OrganizationUnitList = null;
				o.BsisOUManagementList = null;
				o.ManagementList = null;
				o.BsisOUCrewList = null;
				o.CrewList = null;
				o.StorageList = null;				
				o.BTParamsList = null;
				o.ReserveList = null; 
				o.ReserveVisibilityList = null;
				o.ProtectedADMList = null;
                o.BsisOUChemicalsList = null;
                o.BsisOuCrewTemplate = null;
                o.ClientList = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Saves the unit and then, in the same transaction, each related part whose Is...Set check
		/// passes. The dictionary copy is fetched before the base update so that it still lists the
		/// cooperation links as they were before this save. Results are combined with &amp;=, which
		/// evaluates every save even after one returns false, and the method returns false if any
		/// of them did.
		/// </summary>
		public override bool UpdateNet(OrganizationUnit o, IDbTransaction transaction)
		{
            OrganizationUnit oldOu = DataFramework.OUDictionaryFramework.GetOUById(o.Id);
			Boolean ret = base.UpdateNet(o, transaction);
			if (o.IsAddressSet())
			{
				ret &= o.Address.SaveNet(transaction);
			}
			if (o.IsPSPDataSet())
			{
				ret &= o.PSPData.SaveNet(transaction);
			}
			if (o.IsStaffSet())
			{
				ret &= o.Staff.SaveNet(transaction);
			}
			// Each link in the new list is saved. Then any link in the old copy that Contains no
			// longer finds in the new list is deleted, with the comparison based on the links'
			// equality. When the unit is missing from the dictionary, oldOu is null and no link is
			// deleted.
			if (o.IsOrganizationUnit2OrganizationUnitListSet())
            {
                foreach (OrganizationUnit2OrganizationUnit ou2ou in o.OrganizationUnit2OrganizationUnitList)
                {
                    ret &= ou2ou.SaveNet(transaction);
                }

                // usunięci
                if (oldOu != null)
                {
                    foreach (OrganizationUnit2OrganizationUnit ou2ou in oldOu.OrganizationUnit2OrganizationUnitList)
                    {
                        if (!o.OrganizationUnit2OrganizationUnitList.Contains(ou2ou))
                        {
                            ret &= ou2ou.Delete(transaction);
                        }
                    }
                }
            }
			return ret;
		}

        /// <summary>
        /// Runs the contact-object delete in its own transaction. A false result is still
        /// committed; only an exception causes a rollback, and the exception is rethrown after it.
        /// The transaction and connection are disposed either way.
        /// </summary>
        public Boolean DeleteWithContactObject(OrganizationUnit o)
        {
            IDbConnection dbCn = DBAccess.GetConnection();
            IDbTransaction dbTran = DBAccess.GetTransaction(dbCn);
            try
            {
                Boolean ret = DeleteWithContactObject(o, dbTran);
                dbTran.Commit();
                return ret;
            }
            catch
            {
                dbTran.Rollback();
                throw;
            }
            finally
            {
                if (!(dbTran == null)) dbTran.Dispose();
                if (!(dbCn == null)) dbCn.Dispose();
            }
        }

		/// <summary>
		/// Variant for callers that already hold a transaction. It passes true so that the address
		/// and the child units go through their DeleteWithContactObject instead of Delete.
		/// </summary>
		public Boolean DeleteWithContactObject(OrganizationUnit o, IDbTransaction transaction)
        {
            return InternalDelete(o, transaction, true);
        }
		
		/// <summary>
		/// Standard delete: related rows and child units are removed by the same routine, but
		/// through their plain Delete rather than the contact-object variant.
		/// </summary>
		public override bool Delete(OrganizationUnit o, IDbTransaction transaction)
        {
            return InternalDelete(o, transaction, false);
		}

		/// <summary>
		/// Adds the parameters for the unit's procedure call: the entity's common ones first, then
		/// one p_-prefixed parameter per own column. The two flags go through the overload without
		/// a DbType. children_count and db_name, which Read does map, are not sent.
		/// </summary>
		protected override void AddProcedureParams(OrganizationUnit o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_parent_id", o.ParentId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_type_id", o.TypeId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_adm_id", o.AdmId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_ou_nr", o.Number, DbType.String, cmd);
			DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
			DBAccess.AddParameter("p_f_ksrg", o.KSRG, cmd);
			DBAccess.AddParameter("p_name_full", o.FullName, DbType.String, cmd);
			DBAccess.AddParameter("p_date_from", o.DateFrom, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_date_to", o.DateTo, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_deletion_reason", o.DeletionReason, DbType.String, cmd);
			DBAccess.AddParameter("p_db_prod", o.DBProd, DbType.Int32, cmd);
			DBAccess.AddParameter("p_f_cpr", o.CPR, cmd);
			DBAccess.AddParameter("p_related_ou_id", o.RelatedOuId, DbType.Int64, cmd);
		}

		/// <summary>
		/// Fixed prefix handed to the base class through this override.
		/// </summary>
		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_OU_ORGANIZATION_UNIT";
		}

        /// <summary>
        /// Shared delete routine. It deletes the unit itself first through the base class, then its
        /// address, cooperation links, storages, crew and management assignments, and finally its
        /// child units, all inside the given transaction. Each step adds its result with &amp;=, so
        /// a failed step does not stop the later ones but makes the result false.
        /// </summary>
        private Boolean InternalDelete(OrganizationUnit o, IDbTransaction transaction, Boolean deleteContactObject)
        {
            Boolean ret = base.Delete(o, transaction);
            // Rows never saved (esNew) and rows this record does not own are skipped, so shared
            // records stay intact.
            if (o.Address != null && o.Address.State != EntityState.esNew && o.Address.IsCurrentDBRecOwner())
            {
                if (deleteContactObject)
                {
                    ret &= o.Address.DeleteWithContactObject(transaction);
                }
                else
                {
                    ret &= o.Address.Delete(transaction);
                }
            }
            foreach (OrganizationUnit2OrganizationUnit ou2ou in o.OrganizationUnit2OrganizationUnitList)
            {
                if (ou2ou.State != EntityState.esNew && ou2ou.IsCurrentDBRecOwner())
                {
                    ret &= ou2ou.Delete(transaction);
                }
            }
            foreach (BSISStorage s in o.StorageList)
            {
                if (s.State != EntityState.esNew && s.IsCurrentDBRecOwner())
                {
                    ret &= s.Delete(transaction);
                }
            }
            foreach (BSISOrganizationUnitCrew s in o.BsisOUCrewList)
            {
                if (s.State != EntityState.esNew && s.IsCurrentDBRecOwner())
                {
                    ret &= s.Delete(transaction);
                }
            }
            foreach (BSISOrganizationUnitManagement s in o.BsisOUManagementList)
            {
                if (s.State != EntityState.esNew && s.IsCurrentDBRecOwner())
                {
                    ret &= s.Delete(transaction);
                }
            }
            // Child units are looked up by parent id. The ParentId check repeats that filter on
            // each returned unit before it is deleted.
            foreach (OrganizationUnit son in
                DataFramework.OUDictionaryFramework.GetAllOUsByParentIdEditable(o.Id, null))
            {
                if (son.ParentId == o.Id)
                {
                    // Each child takes the parent's deletion reason, so children are deleted with
                    // the same reason as their parent.
                    son.DeletionReason = o.DeletionReason;
                    // The contact-object choice is passed down, so a child is deleted the same way
                    // as its parent.
                    if (deleteContactObject)
                    {
                        ret &= son.DeleteWithContactObject(transaction);
                    }
                    else
                    {
                        ret &= son.Delete(transaction);
                    }
                }
            }
            return ret;
        }

		#endregion NN
	}
}
