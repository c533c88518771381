/*
 * Loads and stores person elements. A single joined SELECT brings in the element, person detail,
 * state, storage, position, display row and contact object, and the related lists (courses,
 * specialities, languages, unit management, crews, vehicles) are loaded by separate queries that
 * each open and dispose their own connection, reader and command. Writes go through stored
 * procedures: Create and Update run the shared element procedure and then the person procedure
 * inside the caller's transaction. Deletion cascades from the element to the contact object and
 * the assignment lists. Several queries put the logged user's unit id into the SQL, so the rows
 * returned depend on who is logged in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
  /// <summary>
  /// The base class handles the common element fields and procedures. This class supplies the
  /// person-specific SQL text, the column mapping, the procedure prefix and the cascading save and
  /// delete steps.
  /// </summary>
  public class BSISPersonDAOImpl : BSISBaseDAOImpl<BSISPerson>, IBSISPersonDAO
  {
    #region Constants
    public const string BSISPeopleModificationInnerSQL = @"UNION
              SELECT crs.modified, crs.modifier_id
              FROM swd_bsis_courses crs
              WHERE crs.bsis_id = @id AND crs.f_deleted = 'N'
              UNION
              SELECT l.modified, l.modifier_id
              FROM swd_bsis_spoken_foreign_langs l
              WHERE l.bsis_id = @id AND l.f_deleted = 'N'
              UNION
              SELECT co.modified, co.modifier_id
              FROM swd_pd_contact_objects co
              WHERE co.bsis_id = @id AND co.f_deleted = 'N'
              UNION
              SELECT c.modified, c.modifier_id
              FROM swd_pd_contacts c
              WHERE c.f_deleted = 'N' 
              AND c.contact_object_id = (SELECT co.id FROM swd_pd_contact_objects co WHERE co.bsis_id = @id AND co.f_deleted = 'N')";
    #endregion

    #region SQL methods
    /// <summary>
    /// This is the full query with no WHERE clause. InternalRead appends " WHERE " and a condition
    /// directly to it, so the FROM and JOIN parts must end with the join list and carry no WHERE,
    /// GROUP BY or ORDER BY of their own.
    /// </summary>
    public override string BsisSQL
    {
      get { return BsisSqlSELECT + BsisSqlFROM; }
    }

    /// <summary>
    /// DISPATCH_REQUEST_COUNT_1 is a correlated subquery. It counts undeleted, not-done messages of
    /// one fixed message type whose bsisId attribute equals B.ID, and that were either sent by the
    /// user's unit as an original message or received by it while the element's state is operated
    /// by that unit. It refers to the alias bs from the JOIN text, so this SELECT is valid only
    /// together with BsisSqlJOIN.
    /// </summary>
    public override string BsisSqlSELECT
    {
      // ACTION_ICON_COLOR_2 is 2 when the dispatch has neither EVENT_20 nor EVENT_30, 1 when it
      // has one of them and the incident is of the exercise type, and 0 otherwise. For example, a
      // dispatch with EVENT_20 set on a non-exercise incident gives 0. It is NULL when the state
      // has no live dispatch. BOUND_OU_ID_6 is always NULL in this query.
      get
      {
        // Each joined table's columns carry their own suffix, _1 to _6, so readers can tell apart
        // columns with the same name. InternalRead depends on _6 being the ContactObject block.
        // The logged user's unit id is written into the SQL text, so the text differs from user to
        // user.
        return @"SELECT
                        B.ID AS ID_1,
                        B.PARENT_ID AS PARENT_ID_1,
                        B.BSIS_TYPE AS BSIS_TYPE_1,
                        B.BSIS_CAT_ID AS BSIS_CAT_ID_1,
                        B.OWNER_OU_ID AS OWNER_OU_ID_1,
                        B.USER_OU_ID AS USER_OU_ID_1,
                        B.STORAGE_ID AS STORAGE_ID_1,
                        B.COMPARTMENT_ID AS COMPARTMENT_ID_1,
                        B.EQ_NAME AS EQ_NAME_1,
                        B.EQ_CUSTOM_NAME AS EQ_CUSTOM_NAME_1,
                        B.LOCATION AS LOCATION_1,
                        B.OPERATIVE_NO AS OPERATIVE_NO_1,
                        B.CRYPTONYM AS CRYPTONYM_1,
                        B.F_INCLUDE_IN_FF AS F_INCLUDE_IN_FF_1,
                        B.F_IN_VOIVODESHIP_BASE AS F_IN_VOIVODESHIP_BASE_1,
                        B.F_MULTIPLICITY AS F_MULTIPLICITY_1,
                        B.USER_INDEX AS USER_INDEX_1,
                        B.ADMISSION_CERTIFICATE AS ADMISSION_CERTIFICATE_1,
                        B.REC_VER_NO AS REC_VER_NO_1,
                        B.CREATED AS CREATED_1,
                        B.CREATOR_ID AS CREATOR_ID_1,
                        B.MODIFIED AS MODIFIED_1,
                        B.MODIFIER_ID AS MODIFIER_ID_1,
                        B.F_DELETED AS F_DELETED_1,
                        B.REC_OWNER AS REC_OWNER_1,
                        B.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        BP.ID AS DETAIL_ID_1,
                        BP.EMPLOYMENT_NOMINATOR AS EMPLOYMENT_NOMINATOR_1,
                        BP.EMPLOYMENT_DENOMINATOR AS EMPLOYMENT_DENOMINATOR_1,
                        BP.DESCRIPTION AS DESCRIPTION_1,
                        BP.TRANSPORT AS TRANSPORT_1,
                        BP.EMPLOYMENT_START AS EMPLOYMENT_START_1,
                        BP.EMPLOYMENT_END AS EMPLOYMENT_END_1,
                        BP.BIRTH_DATE AS BIRTH_DATE_1,
                        BP.BIRTH_PLACE AS BIRTH_PLACE_1,
                        BP.FATHER_NAME AS FATHER_NAME_1,
                        BP.BLOOD_TYPE_CAT_ID AS BLOOD_TYPE_CAT_ID_1,
                        BP.CARD_NUMBER AS CARD_NUMBER_1,
                        BP.OCCUPATION_CAT_ID AS OCCUPATION_CAT_ID_1,
                        BP.FIRE_FIGHTER_CAT_ID AS FIRE_FIGHTER_CAT_ID_1,
                        BP.DATE_05 AS DATE_05_1,
                        BP.F_CADRE AS F_CADRE_1,
                        BP.CADRE_USERID AS CADRE_USERID_1,
                        BP.DEPARTMENT AS DEPARTMENT_1,
                        BP.WORKER_USERID AS WORKER_USERID_1,
                        BP.LATITUDE AS LATITUDE_1,
                        BP.LONGITUDE AS LONGITUDE_1,
                        BP.WORKING_SHIFT AS WORKING_SHIFT_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + 11134100001L + @"
                          AND ((m.sender_ou = " + DataFramework.LoggedUser.OUId + @" AND m.original_message_id IS NULL)
                            OR (mr.recipient_ou_id = " + DataFramework.LoggedUser.OUId + @" AND
                                bs.operator_ou_id = " + DataFramework.LoggedUser.OUId + @"))
                          AND ma_bsis.attr_name = 'bsisId' AND ma_bsis.attr_numeric_value = B.ID) AS DISPATCH_REQUEST_COUNT_1,
                        BS.ID AS ID_2,
                        BS.BSIS_ID AS BSIS_ID_2,
                        BS.OPERATOR_OU_ID AS OPERATOR_OU_ID_2,
                        BS.TMP_USER_OU_ID AS TMP_USER_OU_ID_2,
                        BS.DISPATCH_ID AS DISPATCH_ID_2,
                        BS.NO_TOTAL AS NO_TOTAL_2,
                        BS.NO_AVAILABLE AS NO_AVAILABLE_2,
                        BS.NO_ACTION AS NO_ACTION_2,
                        BS.SHOW_ORDER AS SHOW_ORDER_2,
                        BS.STANDBY AS STANDBY_2,
                        BS.STANDBY_REQUESTOR_OU_ID AS STANDBY_REQUESTOR_OU_ID_2,
                        BS.NOMINAL_OPERATOR_OU_ID AS NOMINAL_OPERATOR_OU_ID_2,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                             I.INCIDENT_TYPE = " + (long)IncidentType.Excersices +
                                                        @" THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR_2,
                        BS.REC_VER_NO AS REC_VER_NO_2,
                        BS.CREATED AS CREATED_2,
                        BS.CREATOR_ID AS CREATOR_ID_2,
                        BS.MODIFIED AS MODIFIED_2,
                        BS.MODIFIER_ID AS MODIFIER_ID_2,
                        BS.F_DELETED AS F_DELETED_2,
                        BS.REC_OWNER AS REC_OWNER_2,
                        BS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        BM.ID AS ID_3,
                        BM.OU_ID AS OU_ID_3,
                        BM.STORAGE_NAME AS STORAGE_NAME_3,
                        BM.REC_VER_NO AS REC_VER_NO_3,
                        BM.CREATED AS CREATED_3,
                        BM.CREATOR_ID AS CREATOR_ID_3,
                        BM.MODIFIED AS MODIFIED_3,
                        BM.MODIFIER_ID AS MODIFIER_ID_3,
                        BM.F_DELETED AS F_DELETED_3,
                        BM.REC_OWNER AS REC_OWNER_3,
                        BM.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                        BRD.ID AS ID_4,
                        BRD.OU_ID AS OU_ID_4,
                        BRD.BSIS_ID AS BSIS_ID_4,
                        BRD.F_BUFFER AS F_BUFFER_4,
                        BRD.F_QUICK_DISPATCH AS F_QUICK_DISPATCH_4,
                        BRD.REC_VER_NO AS REC_VER_NO_4,
                        BRD.CREATED AS CREATED_4,
                        BRD.CREATOR_ID AS CREATOR_ID_4,
                        BRD.MODIFIED AS MODIFIED_4,
                        BRD.MODIFIER_ID AS MODIFIER_ID_4,
                        BRD.F_DELETED AS F_DELETED_4,
                        BRD.REC_OWNER AS REC_OWNER_4,
                        BRD.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                        BGP.ID AS ID_5,
                        BGP.OBJECT_ID AS OBJECT_ID_5,
                        BGP.OBJECT_TYPE AS OBJECT_TYPE_5,
                        BGP.OBJECT_NAME AS OBJECT_NAME_5,
                        BGP.OBJECT_DATA AS OBJECT_DATA_5,
                        BGP.TERMINAL_ID AS TERMINAL_ID_5,
                        BGP.TERMINAL_IMPORTANCE AS TERMINAL_IMPORTANCE_5,
                        BGP.GPS_TIME AS GPS_TIME_5,
                        BGP.LATITUDE AS LATITUDE_5,
                        BGP.LONGITUDE AS LONGITUDE_5,
                        BGP.LOC_ACCURACY AS LOC_ACCURACY_5,
                        BGP.SPEED AS SPEED_5,
                        BGP.COURSE AS COURSE_5,
                        BGP.ALTITUDE AS ALTITUDE_5,
                        BGP.LOC_ADM_ID AS LOC_ADM_ID_5,
                        BGP.EX_ADM_ID AS EX_ADM_ID_5,
                        BGP.VALID_TO AS VALID_TO_5,
                        BGP.UPDATE_POSTPONED_TO AS UPDATE_POSTPONED_TO_5,
                        BGP.REC_VER_NO AS REC_VER_NO_5,
                        BGP.CREATED AS CREATED_5,
                        BGP.CREATOR_ID AS CREATOR_ID_5,
                        BGP.MODIFIED AS MODIFIED_5,
                        BGP.MODIFIER_ID AS MODIFIER_ID_5,
                        BGP.F_DELETED AS F_DELETED_5,
                        BGP.REC_OWNER AS REC_OWNER_5,
                        BGP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_5,
                        CO.ID AS ID_6,
                        CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_6,
                        CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_6,
                        CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_6,
                        CO.NAME AS NAME_6,
                        CO.FIRST_NAME AS FIRST_NAME_6,
                        CO.SURNAME AS SURNAME_6,
                        CO.REC_VER_NO AS REC_VER_NO_6,
                        CO.CREATED AS CREATED_6,
                        CO.CREATOR_ID AS CREATOR_ID_6,
                        CO.MODIFIED AS MODIFIED_6,
                        CO.MODIFIER_ID AS MODIFIER_ID_6,
                        CO.F_DELETED AS F_DELETED_6,
                        CO.REC_OWNER AS REC_OWNER_6,
                        CO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_6,
                        CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_6,
                        CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_6,
                        CO.BSIS_ID AS BSIS_ID_6,
                        CO.PESEL AS PESEL_6,
                        CO.NIP AS NIP_6,
                        CO.EU_NIP AS EU_NIP_6,
                        CO.REGON AS REGON_6,
                        CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_6,
                        CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_6,
                        NULL AS BOUND_OU_ID_6 ";
      }
    }

    /// <summary>
    /// The element table takes the alias B. The WHERE conditions in Read and ReadByDetailId and the
    /// join in GetCrewVehicleList refer to this alias.
    /// </summary>
    public override string BsisSqlFROM
    {
      get { return " FROM SWD_BSIS_BSIS B" + BsisSqlJOIN; }
    }

    /// <summary>
    /// The state, storage, position and display tables are left joins. An element with several
    /// matching rows in any of them yields several result rows, and InternalRead uses only the
    /// first. The inner join on the person table drops elements that have no person detail row.
    /// </summary>
    public override string BsisSqlJOIN
    {
      get
      {
        // The inner join to the person table limits results to person elements. The contact object
        // join skips deleted rows. The display row is taken for the logged user's unit only.
        return @" JOIN SWD_BSIS_PERSONS BP ON BP.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_PD_CONTACT_OBJECTS CO ON CO.BSIS_ID = B.ID AND CO.F_DELETED = 'N'
                        LEFT JOIN SWD_BSIS_STORAGES BM ON B.STORAGE_ID = BM.ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " +
               DataFramework.LoggedUser.OUId + @" AND BRD.F_DELETED = 'N' ";
      }
    }
    #endregion
    #region Public API methods
    #region IBSISPersonDAO members
    /// <summary>
    /// The contact object is found by the element id, and only the first matching row is read. If
    /// several undeleted contact objects exist for one element, the others are ignored.
    /// </summary>
    public ContactObject GetContactObjectForBSISPerson(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // bound_ou_id is selected as NULL so that ContactObject.Read finds the same columns here
        // as it does in the joined query, where the column is BOUND_OU_ID_6.
        string sql = "SELECT co.*, NULL AS bound_ou_id FROM swd_pd_contact_objects co WHERE co.bsis_id = @id AND co.f_deleted = 'N'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // The instance is created before the read, so both branches below fill and return the same
        // object.
        var retVal = new ContactObject();
        // With no live contact object, an unsaved one is returned that already points at this
        // person and has the Person kind. It is never null.
        if (rdr.Read())
        {
          retVal.Read(rdr);
        }
        else
        {
          retVal.BsisPersonId = bsisPerson.Id;
          retVal.ContactObjectKind = ContactObjectKinds.Person;
        }
        // The back reference is set in both branches, so a loaded contact object and a placeholder
        // both point at the person passed in.
        retVal.BsisPerson = bsisPerson;
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    /// <summary>
    /// Returns the undeleted courses stored for the element id, each holding a back reference to
    /// the given person. An element with no courses gives an empty list, not null. With no ORDER
    /// BY, the row order is whatever the database returns.
    /// </summary>
    public List<BSISPersonCourses> GetCoursesList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = "SELECT * FROM swd_bsis_courses WHERE bsis_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISPersonCourses>();
        while (rdr.Read())
        {
          var course = new BSISPersonCourses();
          course.Read(rdr);
          course.BsisPerson = bsisPerson;
          retVal.Add(course);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    /// <summary>
    /// This loader has the same shape as GetCoursesList but reads the specialist table. The reader,
    /// command and connection are disposed in the finally block, so the list is fully built before
    /// the connection closes.
    /// </summary>
    public List<BSISPersonSpeciality> GetSpecialityList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = "SELECT * FROM swd_bsis_specialists WHERE bsis_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISPersonSpeciality>();
        while (rdr.Read())
        {
          var speciality = new BSISPersonSpeciality();
          speciality.Read(rdr);
          speciality.BsisPerson = bsisPerson;
          retVal.Add(speciality);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    /// <summary>
    /// Reads the undeleted spoken foreign language rows for the element. Each item gets the person
    /// reference before it is added, and an element with no rows gives an empty list.
    /// </summary>
    public List<BSISPersonLanguage> GetLanguageList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = "SELECT * FROM swd_bsis_spoken_foreign_langs WHERE bsis_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISPersonLanguage>();
        while (rdr.Read())
        {
          var speciality = new BSISPersonLanguage();
          speciality.Read(rdr);
          speciality.BsisPerson = bsisPerson;
          retVal.Add(speciality);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    /// <summary>
    /// The join with organization units also drops assignments whose unit is deleted, even when the
    /// assignment row itself is still live.
    /// </summary>
    public List<BSISOrganizationUnitManagement> GetBsisOUManagementList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = @"SELECT BOM.* FROM swd_bsis_ou_managements BOM
                    JOIN swd_ou_organization_units OU ON OU.id = BOM.ou_id AND OU.f_deleted = 'N'
                    WHERE BOM.bsis_id = @id AND BOM.f_deleted = 'N'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISOrganizationUnitManagement>();
        while (rdr.Read())
        {
          var speciality = new BSISOrganizationUnitManagement();
          speciality.Read(rdr);
          speciality.BsisPerson = bsisPerson;
          retVal.Add(speciality);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    public List<OrganizationUnit> GetManagementOUList(BSISPerson bsisPerson)
    {
      // This builds on the lazily loaded BsisOUManagementList and gives one unit per entry, in the
      // same order. Duplicate units are not removed.
      List<BSISOrganizationUnitManagement> bsisManagementList = bsisPerson.BsisOUManagementList;
      var retVal = new List<OrganizationUnit>();
      foreach (BSISOrganizationUnitManagement bsisManagement in bsisManagementList)
      {
        // Each id is resolved through the unit dictionary one at a time, so the list length always
        // equals the number of management entries.
        retVal.Add(DataFramework.OUDictionaryFramework.GetOUById(bsisManagement.OuId));
      }
      return retVal;
    }

    /// <summary>
    /// A crew row must be in use, not deleted, and belong to an undeleted unit. A row without a
    /// function counts only when its unit is the logged user's unit, while a row with a function
    /// counts for any unit. For example, with the user logged into unit 7, a function-less crew
    /// entry in unit 5 is skipped, but the same entry with a function is returned.
    /// </summary>
    public List<BSISOrganizationUnitCrew> GetBsisOUCrewList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = @"SELECT BOC.* FROM swd_bsis_ou_crews BOC
                    JOIN swd_ou_organization_units OU ON OU.id = BOC.ou_id AND OU.f_deleted = 'N'
                    WHERE BOC.bsis_id = @id AND BOC.f_deleted = 'N' AND BOC.f_in_use = 'Y'
                    AND ((BOC.function_id IS NULL AND OU.id = @ou_id) OR BOC.function_id IS NOT NULL)";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        // Here the user's unit id is bound as a parameter, not written into the SQL text as in
        // BsisSqlSELECT.
        DBAccess.AddParameter("ou_id", DataFramework.LoggedUser.OUId, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISOrganizationUnitCrew>();
        while (rdr.Read())
        {
          var speciality = new BSISOrganizationUnitCrew();
          speciality.Read(rdr);
          speciality.BsisPerson = bsisPerson;
          retVal.Add(speciality);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    public List<OrganizationUnit> GetCrewOUList(BSISPerson bsisPerson)
    {
      // This gives one unit per crew entry, in list order. It depends on BsisOUCrewList being
      // loadable for the logged user's unit.
      List<BSISOrganizationUnitCrew> bsisCrewList = bsisPerson.BsisOUCrewList;
      var retVal = new List<OrganizationUnit>();
      foreach (BSISOrganizationUnitCrew bsisCrew in bsisCrewList)
      {
        // One unit is added per crew entry, so a person with two crew rows in the same unit gets
        // that unit twice.
        retVal.Add(DataFramework.OUDictionaryFramework.GetOUById(bsisCrew.OuId));
      }
      return retVal;
    }

    /// <summary>
    /// Returns in-use, undeleted crew rows where this person is the crew member and the linked
    /// vehicle element is not deleted. Rows for deleted vehicles are dropped by the join.
    /// </summary>
    public List<BSISVehicleCrew> GetBsisVehicleCrewList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string sql = @"SELECT BEC.* FROM swd_bsis_eq_crews BEC
                    JOIN swd_bsis_bsis B ON B.id = BEC.bsis_vehicle_id AND B.f_deleted = 'N'
                    WHERE BEC.bsis_person_id = @id AND BEC.f_deleted = 'N' AND BEC.f_in_use = 'Y'";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISVehicleCrew>();
        while (rdr.Read())
        {
          var speciality = new BSISVehicleCrew();
          speciality.Read(rdr);
          speciality.BsisPerson = bsisPerson;
          retVal.Add(speciality);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }

    public List<BSISVehicle> GetCrewVehicleList(BSISPerson bsisPerson)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // The vehicle element query is extended with a join to the crew table, so only vehicles
        // that currently have this person in use as crew are returned. The rows are ordered by the
        // aliased id columns.
        string sql = BSISElementKind.Vehicles.GetSQL()
                     + @" JOIN SWD_BSIS_EQ_CREWS BEC ON B.ID = BEC.BSIS_VEHICLE_ID AND B.F_DELETED = 'N'
                    AND BEC.BSIS_PERSON_ID = @id AND BEC.F_DELETED = 'N' AND BEC.F_IN_USE = 'Y'
                    ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";
        cmd = DBAccess.GetCommand(conn, sql);
        DBAccess.AddParameter("id", bsisPerson.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        var retVal = new List<BSISVehicle>();
        while (rdr.Read())
        {
          var vehicle = new BSISVehicle();
          // Each row becomes a new vehicle. Unlike the list loaders above, no back reference to
          // the person is set on the results.
          vehicle.ReadWithStateAndStorage(rdr);
          retVal.Add(vehicle);
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }
    #endregion
    #region IBSISGenericDAO members
    public override bool Read(BSISPerson o)
    {
      // The match is on the element id, B.ID. ReadByDetailId below matches on the person detail
      // id, BP.ID.
      return InternalRead(o, @"B.ID = @id", o.Id);
    }

    /// <summary>
    /// The argument is cast to BSISPerson, so passing any other element type throws
    /// InvalidCastException before any query runs.
    /// </summary>
    public override bool ReadByDetailId(BSISElement o)
    {
      return InternalRead((BSISPerson)o, @"BP.ID = @id", o.DetailId);
    }

    /// <summary>
    /// With initialRead true, this method advances the reader itself and returns false when no row
    /// is left. With false, the caller has already positioned the reader. The suffix is appended to
    /// every column name: "_1" picks EMPLOYMENT_NOMINATOR_1 from the joined query, and an empty
    /// suffix suits plain SELECT * queries.
    /// </summary>
    public override bool Read(BSISPerson o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      if (!initialRead || rdr.Read())
      {
        // The common element columns are read first with the same suffix, and then the person
        // detail columns below.
        base.Read(o, rdr, initialRead, columnSuffix);

        o.EmploymentNominator = DBAccess.GetColumnValue<short>(rdr, @"employment_nominator" + columnSuffix);
        // A stored nominator of 0 is read as 1, so the employment fraction never has a zero top.
        // For example, stored 0/2 is read as 1/2. The denominator is taken as stored, 0 included.
        if (o.EmploymentNominator == 0)
          o.EmploymentNominator = 1;
        // The denominator gets no such fix. A stored 3/0 is read as 3/0, so code that divides by
        // it must handle zero.
        o.EmploymentDenominator = DBAccess.GetColumnValue<short>(rdr, @"employment_denominator" + columnSuffix);
        o.Description = DBAccess.GetColumnValue<string>(rdr, @"description" + columnSuffix);
        o.Transport = DBAccess.GetColumnValue<string>(rdr, @"transport" + columnSuffix);
        o.EmploymentStart = DBAccess.GetColumnValue<DateTime?>(rdr, @"employment_start" + columnSuffix);
        o.EmploymentEnd = DBAccess.GetColumnValue<DateTime?>(rdr, @"employment_end" + columnSuffix);
        o.BirthDate = DBAccess.GetColumnValue<DateTime?>(rdr, @"birth_date" + columnSuffix);
        o.BirthPlace = DBAccess.GetColumnValue<string>(rdr, @"birth_place" + columnSuffix);
        o.FatherName = DBAccess.GetColumnValue<string>(rdr, @"father_name" + columnSuffix);
        o.BloodTypeId = DBAccess.GetColumnValue<long?>(rdr, @"blood_type_cat_id" + columnSuffix);
        o.CardNumber = DBAccess.GetColumnValue<string>(rdr, @"card_number" + columnSuffix);
        o.OccupationId = DBAccess.GetColumnValue<long?>(rdr, @"occupation_cat_id" + columnSuffix);
        o.FireFighterFunctionId = DBAccess.GetColumnValue<long?>(rdr, @"fire_fighter_cat_id" + columnSuffix);
        o.Date05 = DBAccess.GetColumnValue<DateTime?>(rdr, @"date_05" + columnSuffix);
        // Only "Y", in any letter case, gives true. Null, empty and every other value give false.
        o.Cadre = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, @"f_cadre" + columnSuffix),
                             StringComparison.OrdinalIgnoreCase);
        o.CadreUserId = DBAccess.GetColumnValue<string>(rdr, @"cadre_userid" + columnSuffix);
        o.Department = DBAccess.GetColumnValue<string>(rdr, @"department" + columnSuffix);
        o.WorkerUserId = DBAccess.GetColumnValue<string>(rdr, @"worker_userid" + columnSuffix);
        o.Latitude = DBAccess.GetColumnValue<double?>(rdr, @"latitude" + columnSuffix);
        o.Longitude = DBAccess.GetColumnValue<double?>(rdr, @"longitude" + columnSuffix);
        // WorkingShift, like the other nullable columns here, keeps null when the column is NULL,
        // while the short nominator and denominator use non-nullable reads.
        o.WorkingShift = DBAccess.GetColumnValue<short?>(rdr, @"working_shift" + columnSuffix);

        //Need to clear these collections as the objects are reused in lists
        o.ContactObject = null;
        o.CoursesList = null;
        o.SpecialityList = null;
        o.LanguageList = null;
        o.BsisOUManagementList = null;
        o.ManagementOUList = null;
        o.BsisOUCrewList = null;
        o.CrewOUList = null;
        o.BsisVehicleCrewList = null;
        o.CrewVehicleList = null;

        return true;
      }
      return false;
    }

    /// <summary>
    /// The steps run in this order: the element insert procedure, then the person insert procedure,
    /// then the returned parameters are read from the element command, then the base entity create,
    /// then the contact object save. All of them use the caller's transaction, so the caller
    /// decides whether the whole insert commits.
    /// </summary>
    public override bool Create(BSISPerson o, IDbTransaction transaction)
    {
      bool retVal = true;
      // base.GetIOUProcedurePrefix() names the procedure for the shared element row. The procedure
      // at the next step uses this class's prefix, SWD_BSIS_PERSONS, for the person detail row.
      string procedureName = base.GetIOUProcedurePrefix() + "_I_PRC";
      // The command is built on the transaction's connection and is disposed in the finally block
      // even when a step throws.
      IDbCommand cmd = DBAccess.GetCommand(transaction, procedureName);
      try
      {
        // base.AddProcedureParams is passed so the element procedure gets the element parameters,
        // not the person parameters that this class's override adds.
        retVal &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

        //BSIS_PERSONS table
        procedureName = GetIOUProcedurePrefix() + "_I_PRC";
        // This overload takes only a procedure name and no command, so nothing from the element
        // command is reused for the person row.
        retVal &= ExecuteIOUProcedure(o, procedureName, transaction, false);

        //Retrieve Id
        ReadProcedureReturningParams(o, cmd);
        //Rest Of Standard SWDEntitiy
        retVal &= base.Create(o, transaction);

        // The contact object's name is kept equal to the person's name. The save below runs
        // whether or not IsContactObjectSet() is true.
        if (o.IsContactObjectSet())
          o.ContactObject.Name = o.Name;

        retVal &= o.ContactObject.Save(transaction);
      }
      finally
      {
        cmd.Dispose();
      }

      return retVal;
    }

    /// <summary>
    /// Update runs the same two procedures with the _U_PRC suffix. Unlike Create, it calls no base
    /// Update and does not save the contact object; in this class, the contact object is pushed in
    /// UpdateNet.
    /// </summary>
    public override bool Update(BSISPerson o, IDbTransaction transaction)
    {
      bool retVal = true;
      string procedureName = base.GetIOUProcedurePrefix() + "_U_PRC";
      IDbCommand cmd = DBAccess.GetCommand(transaction, procedureName);
      try
      {
        retVal &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

        //BSIS_PERSONS table
        procedureName = GetIOUProcedurePrefix() + "_U_PRC";
        retVal &= ExecuteIOUProcedure(o, procedureName, transaction, false);

        //Retrieve Params
        ReadProcedureReturningParams(o, cmd);
      }
      finally
      {
        cmd.Dispose();
      }

      return retVal;
    }

    /// <summary>
    /// The base step runs first, and the contact object is pushed only when it is set. Because
    /// &amp;= evaluates its right side, the contact save runs even when the base step returned
    /// false, and the result is true only if both succeed.
    /// </summary>
    public override bool UpdateNet(BSISPerson o, IDbTransaction transaction)
    {
      bool retVal = base.UpdateNet(o, transaction);
      if (o.IsContactObjectSet())
        retVal &= o.ContactObject.SaveNet(transaction);
      return retVal;
    }

    public override bool UpdateNetAfterDeletion(BSISElement o, IDbTransaction transaction)
    {
      // The contact object is detached while the base update runs, so the base logic never sees
      // it. It is put back only if the base step succeeded, and only then is it and the child
      // lists pushed.
      var bsisPerson = o as BSISPerson;
      ContactObject bsisPersonContactObject = bsisPerson.ContactObject;
      bsisPerson.ContactObject = null;

      // While the base runs, ContactObject is null, so IsContactObjectSet() would report it unset
      // to any code the base reaches.
      bool retVal = base.UpdateNetAfterDeletion(o, transaction);

      if (retVal)
      {
        bsisPerson.ContactObject = bsisPersonContactObject;
        if (bsisPerson.IsContactObjectSet())
          retVal &= bsisPerson.ContactObject.SaveNetAfterDeletion(transaction);
        if (bsisPerson.IsSpecialityListSet())
        {
          // Children are pushed only if the parent is new or the current database owns its record.
          // This rule is repeated for courses and languages.
          foreach (var s in bsisPerson.SpecialityList)
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew || o.IsCurrentDBRecOwner())
              retVal &= s.SaveNet(transaction);
        }
        // The ownership test is on the parent o, not on each child, so all children of one parent
        // are either all pushed or all skipped.
        if (bsisPerson.IsCoursesListSet())
        {
          foreach (var s in bsisPerson.CoursesList)
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew || o.IsCurrentDBRecOwner())
              retVal &= s.SaveNet(transaction);
        }
        if (bsisPerson.IsLanguageListSet())
        {
          foreach (var s in bsisPerson.LanguageList)
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew || o.IsCurrentDBRecOwner())
              retVal &= s.SaveNet(transaction);
        }
      }

      return retVal;
    }

    /// <summary>
    /// This deletes the person but keeps its contact object, detaching a copy from the person as
    /// described in InternalDelete.
    /// </summary>
    public override bool Delete(BSISPerson o, IDbTransaction transaction)
    {
      return InternalDelete(o, transaction, false);
    }
    #endregion
    #region IBSISPersonDAOImpl members
    /// <summary>
    /// The delete runs in its own transaction. It commits only if no exception is thrown, and a
    /// false result still commits. Any exception rolls back and is thrown again.
    /// </summary>
    public bool DeleteWithContactObject(BSISPerson o)
    {
      // The connection and transaction are owned here and disposed in the finally block. The
      // caller gets only the boolean result.
      IDbConnection conn = DBAccess.GetConnection();
      IDbTransaction trans = DBAccess.GetTransaction(conn);
      try
      {
        // The transactional overload below does the work, so the same delete steps run whether or
        // not the caller supplies a transaction.
        bool retVal = DeleteWithContactObject(o, trans);
        trans.Commit();
        return retVal;
      }
      catch
      {
        trans.Rollback();
        throw;
      }
      finally
      {
        trans.Dispose();
        conn.Dispose();
      }
    }

    /// <summary>
    /// The caller's transaction is used, and nothing is committed or rolled back here. The contact
    /// object is deleted, not kept as a detached copy.
    /// </summary>
    public bool DeleteWithContactObject(BSISPerson o, IDbTransaction transaction)
    {
      return InternalDelete(o, transaction, true);
    }

    /// <summary>
    /// A new DAO is returned with its settings copied through CloneDAO.
    /// </summary>
    public override object Clone()
    {
      var retVal = new BSISPersonDAOImpl();
      CloneDAO(retVal);
      return retVal;
    }
    #endregion
    #endregion
    #region ObraTix.DAO.Implementation.BaseDAOImpl members
    /// <summary>
    /// Create and Update append _I_PRC or _U_PRC to this, giving SWD_BSIS_PERSONS_I_PRC and
    /// SWD_BSIS_PERSONS_U_PRC for the person detail row.
    /// </summary>
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_BSIS_PERSONS";
    }

    protected override string GetBusinessModificationSQL()
    {
      // The element's modification info is collected from the element row, its parameters,
      // courses, languages, contact object and contacts. The contact subquery is scalar, so it
      // needs at most one live contact object per element.
      return String.Format(BSISElementModificationOuterSQL,
                           @"SELECT b.modified, b.modifier_id
              FROM swd_bsis_bsis b
              WHERE b.f_deleted = 'N' AND b.id = @id
              UNION
              SELECT p.modified, p.modifier_id
              FROM swd_bsis_parameters p
              WHERE p.bsis_id = @id AND p.f_deleted = 'N'UNION
              SELECT crs.modified, crs.modifier_id
              FROM swd_bsis_courses crs
              WHERE crs.bsis_id = @id AND crs.f_deleted = 'N'
              UNION
              SELECT l.modified, l.modifier_id
              FROM swd_bsis_spoken_foreign_langs l
              WHERE l.bsis_id = @id AND l.f_deleted = 'N'
              UNION
              SELECT co.modified, co.modifier_id
              FROM swd_pd_contact_objects co
              WHERE co.bsis_id = @id AND co.f_deleted = 'N'
              UNION
              SELECT c.modified, c.modifier_id
              FROM swd_pd_contacts c
              WHERE c.f_deleted = 'N' 
              AND c.contact_object_id = (SELECT co.id FROM swd_pd_contact_objects co WHERE co.bsis_id = @id AND co.f_deleted = 'N')");
    }

    /// <summary>
    /// The entity parameters are added first, and then p_id is overwritten with DetailId because
    /// the person row's own key is the detail id, while the element id goes in p_bsis_id. For
    /// example, element 100 with detail 7 is sent as p_id 7 and p_bsis_id 100. The indexer relies
    /// on AddProcedureEntityParams having already added p_id.
    /// </summary>
    protected override void AddProcedureParams(BSISPerson o, IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);

      (cmd.Parameters["p_id"] as DbParameter).Value = o.DetailId;
      DBAccess.AddParameter("p_bsis_id", o.Id, DbType.Int64, cmd);
      // The nominator is sent as held. Because a stored 0 is read back as 1, saving a person
      // straight after reading it writes 1 in place of 0.
      DBAccess.AddParameter("p_employment_nominator", o.EmploymentNominator, DbType.Int16, cmd);
      DBAccess.AddParameter("p_employment_denominator", o.EmploymentDenominator, DbType.Int16, cmd);
      DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
      DBAccess.AddParameter("p_transport", o.Transport, DbType.String, cmd);
      DBAccess.AddParameter("p_employment_start", o.EmploymentStart, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_employment_end", o.EmploymentEnd, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_birth_date", o.BirthDate, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_birth_place", o.BirthPlace, DbType.String, cmd);
      DBAccess.AddParameter("p_father_name", o.FatherName, DbType.String, cmd);
      DBAccess.AddParameter("p_blood_type_cat_id", o.BloodTypeId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_card_number", o.CardNumber, DbType.String, cmd);
      DBAccess.AddParameter("p_occupation_cat_id", o.OccupationId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_fire_fighter_cat_id", o.FireFighterFunctionId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_date_05", o.Date05, DbType.DateTime, cmd);
      // Unlike its neighbours, this call gives no DbType. The boolean is handed to the overload
      // that takes a value only.
      DBAccess.AddParameter("p_f_cadre", o.Cadre, cmd);
      DBAccess.AddParameter("p_cadre_userid", o.CadreUserId, DbType.String, cmd);
      DBAccess.AddParameter("p_department", o.Department, DbType.String, cmd);
      DBAccess.AddParameter("p_worker_userid", o.WorkerUserId, DbType.String, cmd);
      DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
      DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
      DBAccess.AddParameter("p_working_shift", o.WorkingShift, DbType.Int16, cmd);
    }
    #endregion
    #region Protected methods
    /// <summary>
    /// Returns false when no row matches, and only the first row is used even when the left joins
    /// produce several. The contact object is attached only when the ID_6 block is present in that
    /// row.
    /// </summary>
    protected bool InternalRead(BSISPerson o, string whereCondition, long id)
    {
      IDbConnection conn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Only @id is bound. whereCondition is inserted as raw SQL text, so callers pass a fixed
        // fragment that refers to @id.
        cmd = DBAccess.GetCommand(conn, BsisSQL + " WHERE " + whereCondition);
        DBAccess.AddParameter("id", id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        bool retVal = false;
        if (rdr.Read())
        {
          // ReadWithStateAndStorage reads the suffixed element, state and storage blocks. Its
          // result starts retVal, and the contact object read is combined with it below.
          retVal = o.ReadWithStateAndStorage(rdr);

          //Hard coded reader join for ContactObject(we need to use specific column aliases as
          //the base SQL object contains other column of the same name:
          if (AbstractDAO<ContactObject>.AddFromJoin(null, rdr, @"ID_6", DBAccess))
          {
            var co = new ContactObject();
            //ID_6 is the first column of the ContactObject element:
            retVal &= co.Read(rdr, @"_6");
            co.BsisPerson = o;
            o.ContactObject = co;
          }
        }
        return retVal;
      }
      finally
      {
        if (rdr != null) rdr.Dispose();
        cmd.Dispose();
        conn.Dispose();
      }
    }
    #endregion
    #region Private methods
    private bool InternalDelete(BSISPerson o, IDbTransaction transaction, bool deleteContactObject)
    {
      // The base element is deleted first. Every later step uses &=, so one false result makes the
      // whole delete return false, but the remaining steps still run.
      bool retVal = base.Delete(o, transaction);

      // A contact object still in the new state was never stored, so there is nothing in the
      // database to detach or delete. Note that this line reads o.ContactObject without a null
      // check.
      if (o.ContactObject.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
      {
        // When the contact object is to be kept, a copy with BsisPersonId cleared is sent through
        // SaveNetAfterDeletion, so the contact is detached from the deleted person. The original
        // instance is then deleted in both branches.
        if (!deleteContactObject)
        {
          var contactObject = o.ContactObject.CreateSimilar();
          contactObject.BsisPersonId = null;
          retVal &= contactObject.SaveNetAfterDeletion(transaction);
        }
        retVal &= o.ContactObject.Delete(transaction);
      }

      // The person's list properties are used here, so each list is taken from the person as it
      // stands at delete time. Rows already in the deleted state are skipped, so no assignment is
      // deleted twice.
      foreach (var ouManagement in o.BsisOUManagementList)
      {
        // Only assignments already stored, not yet deleted and owned by the current database are
        // deleted here. New or foreign-owned rows are left alone.
        if (ouManagement.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
            ouManagement.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted &&
            ouManagement.IsCurrentDBRecOwner())
        {
          retVal &= ouManagement.Delete(transaction);
        }
      }

      // Vehicle crew rows follow the same rule as management rows: only stored, not yet deleted
      // rows owned by the current database are deleted.
      foreach (var vehicleCrew in o.BsisVehicleCrewList)
      {
        if (vehicleCrew.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
            vehicleCrew.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted &&
            vehicleCrew.IsCurrentDBRecOwner())
        {
          retVal &= vehicleCrew.Delete(transaction);
        }
      }

      // Crew assignments are not deleted. Owned, stored rows are unlinked from the person by
      // clearing BsisId and BsisPerson, and then saved.
      foreach (var ouCrew in o.BsisOUCrewList)
      {
        if (ouCrew.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
            ouCrew.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted &&
            ouCrew.IsCurrentDBRecOwner())
        {
          ouCrew.BsisId = null;
          ouCrew.BsisPerson = null;
          // Save, not Delete, is called, so the crew row stays in the database without a person
          // link, and its result still joins retVal.
          retVal &= ouCrew.Save(transaction);
        }
      }

      // The result is true only if the base delete and every contact, management, vehicle crew and
      // unit crew step returned true.
      return retVal;
    }
    #endregion
  }
}
