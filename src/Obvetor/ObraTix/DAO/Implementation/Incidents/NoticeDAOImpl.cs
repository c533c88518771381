/*
 * Loads, saves and deletes notice records and the rows tied to them: informed-service rows,
 * incident links, recordings and the incidents a notice is linked to. Each query method opens its
 * own connection from DBAccess, binds the notice's Id as an Int64 parameter named id, maps each
 * row through an entity Read method and disposes reader, command and connection in a finally
 * block. The single-notice Read fetches the notice, its informed services and its incident links
 * in one joined query and tells their columns apart by the suffixes _1, _2 and _3. Writes go
 * through the base class: UpdateNet and Delete handle the notice and then its two child lists, and
 * AddProcedureParams supplies one p_-prefixed parameter per notice column.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    /// <summary>
    /// Data access for Notice built on AbstractDAO&lt;Notice&gt;, which supplies DBAccess, the base
    /// Update and Delete, and the helpers ReadEntityFromReader, AddProcedureEntityParams,
    /// CheckIfColumnExists and CloneDAO used below. Any column added to the notice table has to be
    /// added in four places to stay consistent: NoticeFields, the N columns inside GetIncidentList,
    /// the column-reading Read override and AddProcedureParams.
    /// </summary>
    public class NoticeDAOImpl : AbstractDAO<Notice>, INoticeDAO
    {
        #region Constants

        /// <summary>
        /// Every column is aliased with a numeric suffix naming the table it came from: _1 for the
        /// notice N, _2 for the informed service NIS and _3 for the incident link I2N. The readers
        /// append the same suffix to each column name, so three tables that share names such as ID
        /// or REC_VER_NO can sit in one row. The string opens with a line break and ends with a
        /// space, so it can follow "SELECT" and precede " FROM" directly without a separator being
        /// added.
        /// </summary>
        public const string NoticeFields =  @"
                N.ID AS ID_1,
                N.NOTICE_NO AS NOTICE_NO_1,
                N.PARENT_NOTICE_ID AS PARENT_NOTICE_ID_1,
                N.F_EXTERNAL AS F_EXTERNAL_1,
                N.EXT_INCIDENT_NO AS EXT_INCIDENT_NO_1,
                N.EXT_INCIDENT_TYPE AS EXT_INCIDENT_TYPE_1,
                N.FROM_SERVICE_ID AS FROM_SERVICE_ID_1,
                N.FROM_OU_ID AS FROM_OU_ID_1,
                N.EXT_ORIG_TO_OU_ID AS EXT_ORIG_TO_OU_ID_1,
                N.TO_OU_ID AS TO_OU_ID_1,
                N.RECIPIENT_NAME AS RECIPIENT_NAME_1,
                N.SRC_TYPE AS SRC_TYPE_1,
                N.SRC_TIME AS SRC_TIME_1,
                N.SRC_NAME AS SRC_NAME_1,
                N.SRC_SURNAME AS SRC_SURNAME_1,
                N.SRC_RELIABILITY_CAT_ID AS SRC_RELIABILITY_CAT_ID_1,
                N.SRC_PHONE_RAW AS SRC_PHONE_RAW_1,
                N.SRC_PHONE_CCODE AS SRC_PHONE_CCODE_1,
                N.SRC_PHONE_CCODE_ID AS SRC_PHONE_CCODE_ID_1,
                N.SRC_PHONE_NO AS SRC_PHONE_NO_1,
                N.SRC_PHONE_EXT AS SRC_PHONE_EXT_1,
                N.SRC_PHONE_KIND AS SRC_PHONE_KIND_1,
                N.SRC_LINENAME AS SRC_LINENAME_1,
                N.SRC_ADM_ID AS SRC_ADM_ID_1,
                N.SRC_DELEGATURE_NAME AS SRC_DELEGATURE_NAME_1,
                N.SRC_LOCALITY AS SRC_LOCALITY_1,
                N.SRC_SUBCITY_NAME AS SRC_SUBCITY_NAME_1,
                N.SRC_STREET AS SRC_STREET_1,
                N.SRC_ADDR_POINT AS SRC_ADDR_POINT_1,
                N.SRC_APARTMENT AS SRC_APARTMENT_1,
                N.SRC_FLOOR AS SRC_FLOOR_1,
                N.SRC_FLOOR_LEVEL AS SRC_FLOOR_LEVEL_1,
                N.SRC_CONTACT_ID AS SRC_CONTACT_ID_1,
                N.SRC_OBJECT_ID AS SRC_OBJECT_ID_1,
                N.SRC_OBJECT_NAME AS SRC_OBJECT_NAME_1,
                N.SRC_LONGITUDE AS SRC_LONGITUDE_1,
                N.SRC_LATITUDE AS SRC_LATITUDE_1,
                N.LOC_ADM_ID AS LOC_ADM_ID_1,
                N.LOC_DELEGATURE_NAME AS LOC_DELEGATURE_NAME_1,
                N.LOC_LOCALITY AS LOC_LOCALITY_1,
                N.LOC_SUBCITY_NAME AS LOC_SUBCITY_NAME_1,
                N.LOC_STREET AS LOC_STREET_1,
                N.LOC_ADDR_POINT AS LOC_ADDR_POINT_1,
                N.LOC_APARTMENT AS LOC_APARTMENT_1,
                N.LOC_FLOOR AS LOC_FLOOR_1,
                N.LOC_FLOOR_LEVEL AS LOC_FLOOR_LEVEL_1,
                N.LOC_OBJECT_ID AS LOC_OBJECT_ID_1,
                N.LOC_OBJECT_NAME AS LOC_OBJECT_NAME_1,
                N.LOC_LONGITUDE AS LOC_LONGITUDE_1,
                N.LOC_LATITUDE AS LOC_LATITUDE_1,
                N.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_1,
                N.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_1,
                N.EX_SIN_SN_1 AS EX_SIN_SN_1_1,
                N.EX_SIN_SN_2 AS EX_SIN_SN_2_1,
                N.EX_SIN_N_1 AS EX_SIN_N_1_1,
                N.EX_SIN_N_2 AS EX_SIN_N_2_1,
                N.EX_SIN_S_1 AS EX_SIN_S_1_1,
                N.EX_SIN_S_2 AS EX_SIN_S_2_1,
                N.DATA_VERSION AS DATA_VERSION_1,
                N.DATA_METADATA AS DATA_METADATA_1,
                N.DESCRIPTION AS DESCRIPTION_1,
                N.REC_VER_NO AS REC_VER_NO_1,
                N.CREATED AS CREATED_1,
                N.CREATOR_ID AS CREATOR_ID_1,
                N.MODIFIED AS MODIFIED_1,
                N.MODIFIER_ID AS MODIFIER_ID_1,
                N.F_DELETED AS F_DELETED_1,
                N.REC_OWNER AS REC_OWNER_1,
                N.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                NIS.ID AS ID_2,
                NIS.NOTICE_ID AS NOTICE_ID_2,
                NIS.SERVICE_ID AS SERVICE_ID_2,
                NIS.OU_ID AS OU_ID_2,
                NIS.STATUS AS STATUS_2,
                NIS.INCIDENT_NO AS INCIDENT_NO_2,
                NIS.REC_VER_NO AS REC_VER_NO_2,
                NIS.CREATED AS CREATED_2,
                NIS.CREATOR_ID AS CREATOR_ID_2,
                NIS.MODIFIED AS MODIFIED_2,
                NIS.MODIFIER_ID AS MODIFIER_ID_2,
                NIS.F_DELETED AS F_DELETED_2,
                NIS.REC_OWNER AS REC_OWNER_2,
                NIS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                NIS.EX_SINIS_N_1 AS EX_SINIS_N_1_2,
                NIS.EX_SINIS_S_1 AS EX_SINIS_S_1_2,
                NIS.DATA_VERSION AS DATA_VERSION_2,
                NIS.DATA_METADATA AS DATA_METADATA_2,
                NIS.SRC_TYPE AS SRC_TYPE_2,
                I2N.ID AS ID_3,
                I2N.F_INITIAL AS F_INITIAL_3,
                I2N.F_MAIN AS F_MAIN_3,
                I2N.INCIDENT_ID AS INCIDENT_ID_3,
                I2N.NOTICE_ID AS NOTICE_ID_3,
                I2N.REC_VER_NO AS REC_VER_NO_3,
                I2N.CREATED AS CREATED_3,
                I2N.CREATOR_ID AS CREATOR_ID_3,
                I2N.MODIFIED AS MODIFIED_3,
                I2N.MODIFIER_ID AS MODIFIER_ID_3,
                I2N.F_DELETED AS F_DELETED_3,
                I2N.REC_OWNER AS REC_OWNER_3,
                I2N.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3 ";

        /// <summary>
        /// Holds the same FROM clause and LEFT JOINs that NoticeSQL and the single-notice Read
        /// write out inline. Only child rows with F_DELETED = 'N' are joined, and because both
        /// joins are LEFT JOINs a notice with no children still returns one row, with nulls in
        /// every _2 and _3 column.
        /// </summary>
        public const string NoticeFROM = 
            @" FROM SWD_INC_NOTICES N
            LEFT JOIN SWD_INC_NOTICE_INF_SERVICES NIS ON NIS.NOTICE_ID = N.ID AND NIS.F_DELETED = 'N'
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.NOTICE_ID = N.ID AND I2N.F_DELETED = 'N' ";

        /// <summary>
        /// A complete SELECT with joins but no WHERE or ORDER BY, so a caller appends its own
        /// filter and ordering. The leading SQL comment stays part of the statement text sent to
        /// the database.
        /// </summary>
        public const string NoticeSQL = @"/* SWD:NoticeDAOImpl */ SELECT" + NoticeFields + @" FROM SWD_INC_NOTICES N
            LEFT JOIN SWD_INC_NOTICE_INF_SERVICES NIS ON NIS.NOTICE_ID = N.ID AND NIS.F_DELETED = 'N'
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.NOTICE_ID = N.ID AND I2N.F_DELETED = 'N' ";

        /// <summary>
        /// Only the select list without a FROM clause, for callers that supply their own FROM and
        /// joins; the columns keep the _1, _2 and _3 aliases that the readers expect.
        /// </summary>
        public const string NoticeSELECT = @"/* SWD:NoticeDAOImpl */ SELECT" + NoticeFields;

        #endregion
        #region Lists

        /// <summary>
        /// Returns the non-deleted incident links of one notice, read straight from the link table,
        /// so the column names carry no suffix and o.Read is called without one. Each link is given
        /// the notice that was passed in as its Notice, so all of them share that one instance
        /// rather than a copy loaded again. A notice with no links yields an empty list, not null.
        /// The notice must not be null, since its Id is read to bind the parameter.
        /// </summary>
        public List<Incident2Notice> GetIncident2NoticeList(Notice notice)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"/* SWD:NoticeDAOImpl */ SELECT * FROM swd_inc_incident_notices WHERE notice_id = @id AND f_deleted = 'N'";
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                // The parameter name id matches @id in the SQL; it is bound as Int64 to match the
                // numeric key column.
                DBAccess.AddParameter("id", notice.Id, DbType.Int64, dbCommand);
                
                reader = DBAccess.GetReader(dbCommand);
                List<Incident2Notice> lst = new List<Incident2Notice>();
                while (reader.Read())
                {
                    Incident2Notice o = new Incident2Notice();
                    o.Read(reader);
                    // Setting the back-reference here means a caller walking from a link to its
                    // notice reaches the same object it passed in.
                    o.Notice = notice;
                    lst.Add(o);
                }
                
                return lst;
            }
            finally
            {
                // The reader is checked for null because an exception before GetReader leaves it
                // unassigned; everything is released in the reverse order of creation.
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Returns every incident linked to the notice, each with its local attributes, its
        /// incident links, its local groupings and its main notice. The rows are not mapped here:
        /// the ordered reader is handed to IncidentDAOImpl.GetIncidentListFromStandardFields, which
        /// reads the columns by the suffixes used in this query.
        /// </summary>
        public List<Incident> GetIncidentList(Notice notice)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                // Suffixes are _1 for the incident I, _2 for local attributes LA, _4 for incident
                // links I2N, _5 for local groupings LG and _6 for the notice N. The final inner
                // JOIN on I2N2 keeps only incidents that have a non-deleted link to the @id
                // notice, while the LEFT JOIN to N brings in each incident's link marked F_MAIN =
                // 'Y', which may be a different notice. Each incident repeats once per link row
                // times grouping row: two links and three groupings give six rows. HAS_FLAGS_1 is
                // 'Y' when any set, non-deleted flag exists, and the next two CASE columns do the
                // same for one flag_id each.
                const string sql = @"/* SWD:IncidentDAOImpl */ SELECT
                I.ID AS ID_1,
                I.INCIDENT_NO AS INCIDENT_NO_1,
                I.RELATED_INC_ID AS RELATED_INC_ID_1,
                I.SRC_OU_ID AS SRC_OU_ID_1,
                I.HANDLING_OU_ID AS HANDLING_OU_ID_1,
                I.AREA_OU_ID AS AREA_OU_ID_1,
                I.INCIDENT_TYPE AS INCIDENT_TYPE_1,
                I.INCIDENT_SUBTYPE AS INCIDENT_SUBTYPE_1,
                I.LOCALIZED AS LOCALIZED_1,
                I.FINISHED AS FINISHED_1,
                I.DESCRIPTION AS DESCRIPTION_1,
                I.LOC_ADM_ID AS LOC_ADM_ID_1,
                I.LOC_DELEGATURE_NAME AS LOC_DELEGATURE_NAME_1,
                I.LOC_LOCALITY AS LOC_LOCALITY_1,
                I.LOC_SUBCITY_NAME AS LOC_SUBCITY_NAME_1,
                I.LOC_STREET AS LOC_STREET_1,
                I.LOC_ADDR_POINT AS LOC_ADDR_POINT_1,
                I.LOC_APARTMENT AS LOC_APARTMENT_1,
                I.LOC_OBJECT_ID AS LOC_OBJECT_ID_1,
                I.LOC_OBJECT_NAME AS LOC_OBJECT_NAME_1,
                I.LOC_FLOOR AS LOC_FLOOR_1,
                I.LOC_FLOOR_LEVEL AS LOC_FLOOR_LEVEL_1,
                I.LOC_LONGITUDE AS LOC_LONGITUDE_1,
                I.LOC_LATITUDE AS LOC_LATITUDE_1,
                I.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_1,
                I.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_1,
                I.EWID_NO AS EWID_NO_1,
                I.REC_VER_NO AS REC_VER_NO_1,
                I.CREATED AS CREATED_1,
                I.CREATOR_ID AS CREATOR_ID_1,
                I.MODIFIED AS MODIFIED_1,
                I.MODIFIER_ID AS MODIFIER_ID_1,
                I.F_DELETED AS F_DELETED_1,
                I.REC_OWNER AS REC_OWNER_1,
                I.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                I.PLANNED AS PLANNED_1,
                I.F_COMBINED AS F_COMBINED_1,
                I.REGROUP_TO_OU_ID AS REGROUP_TO_OU_ID_1,
                I.INCEPTION AS INCEPTION_1,
                I.F_MIGRATION AS F_MIGRATION_1,
                I.MELDUNEK_ID AS MELDUNEK_ID_1,
                (SELECT COUNT(id.id) FROM SWD_INC_DISPATCHES id WHERE id.incident_id = I.id AND id.f_deleted = 'N') AS DISPATCHES_COUNT_1,
                (SELECT COUNT(id.id) FROM swd_inc_dispatches id 
                 JOIN swd_inc_dispatched_bsis db ON db.dispatch_id = id.id AND db.dispatched_bsis_parent IS NULL AND db.f_deleted = 'N' AND db.bsis_type = 2
                 WHERE id.incident_id = I.id AND id.f_deleted = 'N') AS DISPATCHED_VEHICLES_COUNT_1,
                I.CPR_EVENT_ID AS CPR_EVENT_ID_1,
                I.CPR_ENDPOINT_OU_ID AS CPR_ENDPOINT_OU_ID_1,
                I.EX_SII_SN_1 AS EX_SII_SN_1_1,
                I.EX_SII_SN_2 AS EX_SII_SN_2_1,
                I.EX_SII_N_1 AS EX_SII_N_1_1,
                I.EX_SII_N_2 AS EX_SII_N_2_1,
                I.EX_SII_S_1 AS EX_SII_S_1_1,
                I.EX_SII_S_2 AS EX_SII_S_2_1,
                I.DATA_VERSION AS DATA_VERSION_1,
                I.DATA_METADATA AS DATA_METADATA_1,
(
    CASE 
        WHEN EXISTS (SELECT f.id FROM SWD_INC_FLAGS F WHERE F.incident_id = i.id AND F.f_deleted = 'N' AND F.f_set = 'Y') THEN 'Y'
        ELSE 'N'
    END
) AS HAS_FLAGS_1,
(
    CASE
        WHEN EXISTS (SELECT f.id FROM SWD_INC_FLAGS F WHERE F.incident_id = i.id AND F.flag_id = 7944100001 AND F.f_deleted = 'N' AND F.f_set = 'Y') THEN 'Y'
        ELSE 'N'
    END
) AS KG_INTEREST_1,
(
    CASE
        WHEN EXISTS (SELECT f.id FROM SWD_INC_FLAGS F WHERE F.incident_id = i.id AND F.flag_id = 7934100001 AND F.f_deleted = 'N' AND F.f_set = 'Y') THEN 'Y'
        ELSE 'N'
    END
) AS KW_INTEREST_1,
                LA.ID AS ID_2,
                LA.INCIDENT_ID AS INCIDENT_ID_2,
                LA.F_ARCHIVE AS F_ARCHIVE_2,
                LA.F_MWD AS F_MWD_2,
                LA.REC_VER_NO AS REC_VER_NO_2,
                LA.CREATED AS CREATED_2,
                LA.CREATOR_ID AS CREATOR_ID_2,
                LA.MODIFIED AS MODIFIED_2,
                LA.MODIFIER_ID AS MODIFIER_ID_2,
                LA.F_DELETED AS F_DELETED_2,
                LA.REC_OWNER AS REC_OWNER_2,
                LA.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                LA.F_BUFFER AS F_BUFFER_2,
                I2N.ID AS ID_4,
                I2N.F_INITIAL AS F_INITIAL_4,
                I2N.F_MAIN AS F_MAIN_4,
                I2N.INCIDENT_ID AS INCIDENT_ID_4,
                I2N.NOTICE_ID AS NOTICE_ID_4,
                I2N.REC_VER_NO AS REC_VER_NO_4,
                I2N.CREATED AS CREATED_4,
                I2N.CREATOR_ID AS CREATOR_ID_4,
                I2N.MODIFIED AS MODIFIED_4,
                I2N.MODIFIER_ID AS MODIFIER_ID_4,
                I2N.F_DELETED AS F_DELETED_4,
                I2N.REC_OWNER AS REC_OWNER_4,
                I2N.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                LG.ID AS ID_5,
                LG.MASTER_INCIDENT_ID AS MASTER_INCIDENT_ID_5,
                LG.SLAVE_INCIDENT_ID AS SLAVE_INCIDENT_ID_5,
                LG.REC_VER_NO AS REC_VER_NO_5,
                LG.CREATED AS CREATED_5,
                LG.CREATOR_ID AS CREATOR_ID_5,
                LG.MODIFIED AS MODIFIED_5,
                LG.MODIFIER_ID AS MODIFIER_ID_5,
                LG.F_DELETED AS F_DELETED_5,
                LG.REC_OWNER AS REC_OWNER_5,
                LG.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_5,
                N.ID AS ID_6,
                N.NOTICE_NO AS NOTICE_NO_6,
                N.PARENT_NOTICE_ID AS PARENT_NOTICE_ID_6,
                N.F_EXTERNAL AS F_EXTERNAL_6,
                N.EXT_INCIDENT_NO AS EXT_INCIDENT_NO_6,
                N.EXT_INCIDENT_TYPE AS EXT_INCIDENT_TYPE_6,
                N.FROM_SERVICE_ID AS FROM_SERVICE_ID_6,
                N.FROM_OU_ID AS FROM_OU_ID_6,
                N.EXT_ORIG_TO_OU_ID AS EXT_ORIG_TO_OU_ID_6,
                N.TO_OU_ID AS TO_OU_ID_6,
                N.RECIPIENT_NAME AS RECIPIENT_NAME_6,
                N.SRC_TYPE AS SRC_TYPE_6,
                N.SRC_TIME AS SRC_TIME_6,
                N.SRC_NAME AS SRC_NAME_6,
                N.SRC_SURNAME AS SRC_SURNAME_6,
                N.SRC_RELIABILITY_CAT_ID AS SRC_RELIABILITY_CAT_ID_6,
                N.SRC_PHONE_RAW AS SRC_PHONE_RAW_6,
                N.SRC_PHONE_CCODE AS SRC_PHONE_CCODE_6,
                N.SRC_PHONE_CCODE_ID AS SRC_PHONE_CCODE_ID_6,
                N.SRC_PHONE_NO AS SRC_PHONE_NO_6,
                N.SRC_PHONE_EXT AS SRC_PHONE_EXT_6,
                N.SRC_PHONE_KIND AS SRC_PHONE_KIND_6,
                N.SRC_LINENAME AS SRC_LINENAME_6,
                N.SRC_ADM_ID AS SRC_ADM_ID_6,
                N.SRC_DELEGATURE_NAME AS SRC_DELEGATURE_NAME_6,
                N.SRC_LOCALITY AS SRC_LOCALITY_6,
                N.SRC_SUBCITY_NAME AS SRC_SUBCITY_NAME_6,
                N.SRC_STREET AS SRC_STREET_6,
                N.SRC_ADDR_POINT AS SRC_ADDR_POINT_6,
                N.SRC_APARTMENT AS SRC_APARTMENT_6,
                N.SRC_FLOOR AS SRC_FLOOR_6,
                N.SRC_FLOOR_LEVEL AS SRC_FLOOR_LEVEL_6,
                N.SRC_CONTACT_ID AS SRC_CONTACT_ID_6,
                N.SRC_OBJECT_ID AS SRC_OBJECT_ID_6,
                N.SRC_OBJECT_NAME AS SRC_OBJECT_NAME_6,
                N.SRC_LONGITUDE AS SRC_LONGITUDE_6,
                N.SRC_LATITUDE AS SRC_LATITUDE_6,
                N.LOC_ADM_ID AS LOC_ADM_ID_6,
                N.LOC_DELEGATURE_NAME AS LOC_DELEGATURE_NAME_6,
                N.LOC_LOCALITY AS LOC_LOCALITY_6,
                N.LOC_SUBCITY_NAME AS LOC_SUBCITY_NAME_6,
                N.LOC_STREET AS LOC_STREET_6,
                N.LOC_ADDR_POINT AS LOC_ADDR_POINT_6,
                N.LOC_APARTMENT AS LOC_APARTMENT_6,
                N.LOC_FLOOR AS LOC_FLOOR_6,
                N.LOC_FLOOR_LEVEL AS LOC_FLOOR_LEVEL_6,
                N.LOC_OBJECT_ID AS LOC_OBJECT_ID_6,
                N.LOC_OBJECT_NAME AS LOC_OBJECT_NAME_6,
                N.LOC_LONGITUDE AS LOC_LONGITUDE_6,
                N.LOC_LATITUDE AS LOC_LATITUDE_6,
                N.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_6,
                N.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_6,
                N.DESCRIPTION AS DESCRIPTION_6,
                N.REC_VER_NO AS REC_VER_NO_6,
                N.CREATED AS CREATED_6,
                N.CREATOR_ID AS CREATOR_ID_6,
                N.MODIFIED AS MODIFIED_6,
                N.MODIFIER_ID AS MODIFIER_ID_6,
                N.F_DELETED AS F_DELETED_6,
                N.REC_OWNER AS REC_OWNER_6,
                N.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_6,
                N.EX_SIN_SN_1 AS EX_SIN_SN_1_6,
                N.EX_SIN_SN_2 AS EX_SIN_SN_2_6,
                N.EX_SIN_N_1 AS EX_SIN_N_1_6,
                N.EX_SIN_N_2 AS EX_SIN_N_2_6,
                N.EX_SIN_S_1 AS EX_SIN_S_1_6,
                N.EX_SIN_S_2 AS EX_SIN_S_2_6,
                N.DATA_VERSION AS DATA_VERSION_6,
                N.DATA_METADATA AS DATA_METADATA_6,
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 " +
@" FROM SWD_INC_INCIDENTS I
            LEFT JOIN SWD_INC_LOCAL_ATTRIBUTES LA ON LA.INCIDENT_ID = I.ID
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.INCIDENT_ID = I.ID AND I2N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_NOTICES N ON N.ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_LOCAL_GROUPINGS LG ON (LG.MASTER_INCIDENT_ID = I.ID OR LG.SLAVE_INCIDENT_ID = I.ID) AND LG.F_DELETED = 'N' " +
            @" JOIN SWD_INC_INCIDENT_NOTICES I2N2 ON I2N2.incident_id = I.id AND I2N2.notice_id = @id AND I2N2.f_deleted = 'N'
                    ORDER BY ID_1, ID_2, ID_4, ID_5, ID_6";
                // The SQL is a constant with no string formatting; the notice id reaches it only
                // through the bound @id parameter.
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                DBAccess.AddParameter("id", notice.Id, DbType.Int64, dbCommand);
                reader = DBAccess.GetReader(dbCommand);
                
                // ORDER BY ID_1, ID_2, ID_4, ID_5, ID_6 keeps each incident's repeated rows
                // together, in a fixed order, for this mapper. INFORMED_SERVICE_COUNT_6 counts the
                // non-deleted informed services of the link's notice only when that link is the
                // main one, and is 0 otherwise; the column-reading Read picks it up under the _6
                // suffix.
                return IncidentDAOImpl.GetIncidentListFromStandardFields(reader, DBAccess);
            }
            finally
            {
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Returns the non-deleted informed-service rows of one notice, with unsuffixed columns
        /// from SELECT *. Each row's Notice is set to the passed instance, and no rows gives an
        /// empty list.
        /// </summary>
        public List<NoticeInformedService> GetNoticeInformedServiceList(Notice notice)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"/* SWD:NoticeDAOImpl */ SELECT * FROM swd_inc_notice_inf_services WHERE notice_id = @id AND f_deleted = 'N'";
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                DBAccess.AddParameter("id", notice.Id, DbType.Int64, dbCommand);
                
                reader = DBAccess.GetReader(dbCommand);
                List<NoticeInformedService> lst = new List<NoticeInformedService>();
                while (reader.Read())
                {
                    NoticeInformedService o = new NoticeInformedService();
                    o.Read(reader);
                    o.Notice = notice;
                    lst.Add(o);
                }
                
                return lst;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Returns the recordings joined through the notice-recording link table. Only the link
        /// row's f_deleted flag filters the result, and only R.* is selected, so the link columns
        /// do not reach NoticeRecording.Read. Unlike the other list methods, the results get no
        /// back-reference to the notice.
        /// </summary>
        public List<NoticeRecording> GetNoticeRecordingList(Notice notice)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"/* SWD:NoticeDAOImpl */ SELECT R.* FROM swd_inc_recordings R
                    JOIN swd_inc_notice_recordings NR ON NR.recording_id = R.id
                    WHERE NR.notice_id = @id AND NR.f_deleted = 'N'";
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                DBAccess.AddParameter("id", notice.Id, DbType.Int64, dbCommand);
                
                reader = DBAccess.GetReader(dbCommand);
                List<NoticeRecording> lst = new List<NoticeRecording>();
                while (reader.Read())
                {
                    NoticeRecording o = new NoticeRecording();
                    o.Read(reader);
                    lst.Add(o);
                }
                
                return lst;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Returns the non-deleted link rows between this notice and its recordings, not the
        /// recordings themselves (GetNoticeRecordingList returns those). Each link's Notice is set
        /// to the passed instance.
        /// </summary>
        public List<Notice2NoticeRecording> GetNotice2NoticeRecordingList(Notice notice)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"/* SWD:NoticeDAOImpl */ SELECT * FROM swd_inc_notice_recordings WHERE notice_id = @id AND f_deleted = 'N'";
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                DBAccess.AddParameter("id", notice.Id, DbType.Int64, dbCommand);
                
                reader = DBAccess.GetReader(dbCommand);
                List<Notice2NoticeRecording> lst = new List<Notice2NoticeRecording>();
                while (reader.Read())
                {
                    Notice2NoticeRecording o = new Notice2NoticeRecording();
                    o.Read(reader);
                    o.Notice = notice;
                    lst.Add(o);
                }
                
                return lst;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }

        #endregion
        #region Read, write and delete

        /// <summary>
        /// Fills o by its Id with one joined query and returns false when no notice row matches,
        /// since res starts false and is only set by reading the first row. With two LEFT JOINs the
        /// children multiply: a notice with 2 informed services and 3 incident links comes back as
        /// 2 × 3 = 6 rows, each service appearing three times and each link twice. The notice
        /// columns are read from the first row only, and the child columns are looked at on every
        /// row.
        /// </summary>
        public override bool Read(Notice o)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand dbCommand = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"/* SWD:NoticeDAOImpl */ SELECT" + NoticeFields + @" FROM SWD_INC_NOTICES N
            LEFT JOIN SWD_INC_NOTICE_INF_SERVICES NIS ON NIS.NOTICE_ID = N.ID AND NIS.F_DELETED = 'N'
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.NOTICE_ID = N.ID AND I2N.F_DELETED = 'N' " +
                    @" WHERE N.ID = @id ORDER BY ID_1, ID_2, ID_3";
                dbCommand = DBAccess.GetCommand(dbConnection, sql);
                DBAccess.AddParameter("id", o.Id, DbType.Int64, dbCommand);
                
                reader = DBAccess.GetReader(dbCommand);
                bool res = false;
                // The ORDER BY ID_1, ID_2, ID_3 in the SQL means rows arrive sorted by service id
                // and then by link id.
                while (reader.Read()) {
                    if (!res)
                    {
                        // Both child lists are created after o.Read, so whatever that read leaves
                        // in them is replaced with empty lists before any joined row is added.
                        res = o.Read(reader, "_1");
                    // --- JOINed Lookup: NoticeInformedService
                    o.NoticeInformedServiceList = new List<NoticeInformedService>();
                    // --- JOINed Lookup: Incident2Notice
                    o.Incident2NoticeList = new List<Incident2Notice>();
                    }

                    // --- JOIN Lookup: NoticeInformedService
                    if (AbstractDAO<NoticeInformedService>.AddFromJoin(o.NoticeInformedServiceList, reader, "id_2", DBAccess))
                    {
                        NoticeInformedService n = new NoticeInformedService();
                        // The &= on res turns the whole result false if any child fails to read,
                        // while the loop still goes on reading the rest.
                        res &= n.Read(reader, "_2");
                        // Each child points back to o, the object being filled, rather than to a
                        // separately loaded notice.
                        n.Notice = o;
                        o.NoticeInformedServiceList.Add(n);
                    }
                    // --- JOIN Lookup: Incident2Notice
                    if (AbstractDAO<Incident2Notice>.AddFromJoin(o.Incident2NoticeList, reader, "id_3", DBAccess))
                    {
                        Incident2Notice n = new Incident2Notice();
                        res &= n.Read(reader, "_3");
                        n.Notice = o;
                        o.Incident2NoticeList.Add(n);
                    }

                }

                // The result is true only when a notice row was found and every child read
                // succeeded.
                return res;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                dbCommand.Dispose();
                dbConnection.Dispose();
            }
        }
        /// <summary>
        /// Maps one row into o, appending columnSuffix to every column name, so "_1" reads
        /// NOTICE_NO_1 and "_6" reads NOTICE_NO_6. When initialRead is true the method advances the
        /// reader itself and returns false if no row is left; when false it uses the row the caller
        /// is already on. Shared entity columns are read first by ReadEntityFromReader.
        /// </summary>
        public override bool Read(Notice o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.NoticeNo = DBAccess.GetColumnValue<string>(rdr, "notice_no" + columnSuffix);
                o.ParentNoticeId = DBAccess.GetColumnValue<long?>(rdr, "parent_notice_id" + columnSuffix);
                // "y" and "Y" both give true; null or any other value gives false.
                o.External = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_external" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.ExtIncidentNo = DBAccess.GetColumnValue<string>(rdr, "ext_incident_no" + columnSuffix);
                o.ExtIncidentType = DBAccess.GetColumnValue<string>(rdr, "ext_incident_type" + columnSuffix);
                // FromServiceId and SrcTime are read as non-nullable types, unlike most of the
                // neighbouring columns.
                o.FromServiceId = DBAccess.GetColumnValue<long>(rdr, "from_service_id" + columnSuffix);
                o.FromOuId = DBAccess.GetColumnValue<long?>(rdr, "from_ou_id" + columnSuffix);
                o.ExtOrigToOuId = DBAccess.GetColumnValue<long?>(rdr, "ext_orig_to_ou_id" + columnSuffix);
                o.ToOuId = DBAccess.GetColumnValue<long?>(rdr, "to_ou_id" + columnSuffix);
                o.RecipientName = DBAccess.GetColumnValue<string>(rdr, "recipient_name" + columnSuffix);
                // The stored short is cast straight to NoticeSourceKind, so an out-of-range number
                // still becomes an enum value without an error.
                o.SrcType = (NoticeSourceKind)DBAccess.GetColumnValue<short>(rdr, "src_type" + columnSuffix);
                o.SrcTime = DBAccess.GetColumnValue<DateTime>(rdr, "src_time" + columnSuffix);
                o.SrcName = DBAccess.GetColumnValue<string>(rdr, "src_name" + columnSuffix);
                o.SrcSurname = DBAccess.GetColumnValue<string>(rdr, "src_surname" + columnSuffix);
                o.SrcReliabilityCatId = DBAccess.GetColumnValue<long?>(rdr, "src_reliability_cat_id" + columnSuffix);
                o.SrcPhoneRaw = DBAccess.GetColumnValue<string>(rdr, "src_phone_raw" + columnSuffix);
                o.SrcPhoneCcode = DBAccess.GetColumnValue<string>(rdr, "src_phone_ccode" + columnSuffix);
                o.SrcPhoneCcodeId = DBAccess.GetColumnValue<long?>(rdr, "src_phone_ccode_id" + columnSuffix);
                o.SrcPhoneNo = DBAccess.GetColumnValue<string>(rdr, "src_phone_no" + columnSuffix);
                o.SrcPhoneExt = DBAccess.GetColumnValue<string>(rdr, "src_phone_ext" + columnSuffix);
                // The nullable short is cast to the nullable enum, so a NULL column gives a null
                // SrcPhoneKind.
                o.SrcPhoneKind = (NoticeSourcePhoneKind?)DBAccess.GetColumnValue<short?>(rdr, "src_phone_kind" + columnSuffix);
                o.SrcLinename = DBAccess.GetColumnValue<string>(rdr, "src_linename" + columnSuffix);
                o.SrcAdmId = DBAccess.GetColumnValue<long?>(rdr, "src_adm_id" + columnSuffix);
                o.SrcDelegature = DBAccess.GetColumnValue<string>(rdr, "src_delegature_name" + columnSuffix);
                o.SrcLocality = DBAccess.GetColumnValue<string>(rdr, "src_locality" + columnSuffix);
                o.SrcSubcity = DBAccess.GetColumnValue<string>(rdr, "src_subcity_name" + columnSuffix);
                o.SrcStreet = DBAccess.GetColumnValue<string>(rdr, "src_street" + columnSuffix);
                o.SrcAddrPoint = DBAccess.GetColumnValue<string>(rdr, "src_addr_point" + columnSuffix);
                o.SrcApartment = DBAccess.GetColumnValue<string>(rdr, "src_apartment" + columnSuffix);
                o.SrcFloor = DBAccess.GetColumnValue<string>(rdr, "src_floor" + columnSuffix);
                o.SrcFloorLevel = DBAccess.GetColumnValue<short?>(rdr, "src_floor_level" + columnSuffix);
                o.SrcContactId = DBAccess.GetColumnValue<long?>(rdr, "src_contact_id" + columnSuffix);
                o.SrcObjectId = DBAccess.GetColumnValue<long?>(rdr, "src_object_id" + columnSuffix);
                o.SrcObjectName = DBAccess.GetColumnValue<string>(rdr, "src_object_name" + columnSuffix);
                o.SrcLongitude = DBAccess.GetColumnValue<double?>(rdr, "src_longitude" + columnSuffix);
                o.SrcLatitude = DBAccess.GetColumnValue<double?>(rdr, "src_latitude" + columnSuffix);
                o.LocAdmId = DBAccess.GetColumnValue<long?>(rdr, "loc_adm_id" + columnSuffix);
                o.LocDelegature = DBAccess.GetColumnValue<string>(rdr, "loc_delegature_name" + columnSuffix);
                o.LocLocality = DBAccess.GetColumnValue<string>(rdr, "loc_locality" + columnSuffix);
                o.LocSubcity = DBAccess.GetColumnValue<string>(rdr, "loc_subcity_name" + columnSuffix);
                o.LocStreet = DBAccess.GetColumnValue<string>(rdr, "loc_street" + columnSuffix);
                o.LocAddrPoint = DBAccess.GetColumnValue<string>(rdr, "loc_addr_point" + columnSuffix);
                o.LocApartment = DBAccess.GetColumnValue<string>(rdr, "loc_apartment" + columnSuffix);
                o.LocFloor = DBAccess.GetColumnValue<string>(rdr, "loc_floor" + columnSuffix);
                o.LocFloorLevel = DBAccess.GetColumnValue<short?>(rdr, "loc_floor_level" + columnSuffix);
                o.LocObjectId = DBAccess.GetColumnValue<long?>(rdr, "loc_object_id" + columnSuffix);
                o.LocObjectName = DBAccess.GetColumnValue<string>(rdr, "loc_object_name" + columnSuffix);
                o.LocLongitude = DBAccess.GetColumnValue<double?>(rdr, "loc_longitude" + columnSuffix);
                o.LocLatitude = DBAccess.GetColumnValue<double?>(rdr, "loc_latitude" + columnSuffix);
                o.LocRoadNumber = DBAccess.GetColumnValue<string>(rdr, "loc_road_number" + columnSuffix);
                o.LocRoadChainage = DBAccess.GetColumnValue<double?>(rdr, "loc_road_chainage" + columnSuffix);
                o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
                // INFORMED_SERVICE_COUNT is selected only by GetIncidentList (as _6), not by
                // NoticeFields, so in the other queries the check fails and InformedServiceCount
                // keeps whatever value it had.
                if (CheckIfColumnExists(rdr, "informed_service_count" + columnSuffix))
                {
                    o.InformedServiceCount = DBAccess.GetColumnValue<int>(rdr, "informed_service_count" + columnSuffix);
                }
                o.ExSinN1 = DBAccess.GetColumnValue<long?>(rdr, "ex_sin_n_1" + columnSuffix);
                o.ExSinN2 = DBAccess.GetColumnValue<long?>(rdr, "ex_sin_n_2" + columnSuffix);
                o.ExSinS1 = DBAccess.GetColumnValue<string>(rdr, "ex_sin_s_1" + columnSuffix);
                o.ExSinS2 = DBAccess.GetColumnValue<string>(rdr, "ex_sin_s_2" + columnSuffix);
                o.ExSinSn1 = DBAccess.GetColumnValue<short?>(rdr, "ex_sin_sn_1" + columnSuffix);
                o.ExSinSn2 = DBAccess.GetColumnValue<short?>(rdr, "ex_sin_sn_2" + columnSuffix);
                o.DataVersion = DBAccess.GetColumnValue<int?>(rdr, "data_version" + columnSuffix);
                o.DataMetadata = DBAccess.GetColumnValue<string>(rdr, "data_metadata" + columnSuffix);

                // The references and child lists are cleared so that none of them carries data
                // from an earlier state of the object; Read(Notice) creates the two child lists
                // again right after this read.
                o.ParentNotice = null;
                o.SrcContact = null;
                o.Incident2NoticeList = null;
                o.IncidentList = null;
                o.NoticeInformedServiceList = null;

                // True means one row was mapped into o.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Saves the notice and its children inside the caller's transaction. The notice itself is
        /// written only when its state is esModified, but the child lists are saved even when the
        /// notice is unchanged.
        /// </summary>
        public override bool UpdateNet(Notice o, IDbTransaction transaction)
        {
            bool res = true;
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                res &= Update(o, transaction);
            }

            // Children are saved only when the list is reported as set. Because res &= x always
            // evaluates x, every child's SaveNet still runs after an earlier failure, and the
            // method then returns false.
            if (o.IsIncident2NoticeListSet())
            {
                foreach (Incident2Notice o2 in o.Incident2NoticeList)
                {
                    res &= o2.SaveNet(transaction);
                }
            }
            // Informed services are saved after the incident links, in the same transaction.
            if (o.IsNoticeInformedServiceListSet())
            {
                foreach (NoticeInformedService o2 in o.NoticeInformedServiceList)
                {
                    res &= o2.SaveNet(transaction);
                }
            }
    
            return res;
        }
        /// <summary>
        /// Deletes the notice through the base class first and then its children, all in the
        /// caller's transaction. Children still in the esNew state are skipped because they have no
        /// stored row to delete. Any false result makes the return value false, but every delete is
        /// still attempted.
        /// </summary>
        public override bool Delete(Notice o, IDbTransaction transaction)
        {
            bool res = base.Delete(o, transaction);
            foreach (Incident2Notice o2 in o.Incident2NoticeList)
            {
                if (o2.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    res &= o2.Delete(transaction);
                }
            }
            foreach (NoticeInformedService o2 in o.NoticeInformedServiceList)
            {
                if (o2.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    res &= o2.Delete(transaction);
                }
            }
    
            return res;
        }
        /// <summary>
        /// Returns a new NoticeDAOImpl that CloneDAO&lt;Notice&gt; fills from this instance.
        /// </summary>
        public override object Clone()
        {
            NoticeDAOImpl result = new NoticeDAOImpl();

            CloneDAO<Notice>(result);
            
            return result;
        }

        #endregion
        #region SetPreparedStatementParameters

        /// <summary>
        /// The value is the same as the table name SWD_INC_NOTICES that the queries in this class
        /// read.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_NOTICES";
        }

        /// <summary>
        /// Adds one parameter per notice column, named p_ plus the column name, after
        /// AddProcedureEntityParams adds the shared entity parameters. The columns listed here
        /// match those read by the column-reading Read override. Nullable properties are passed as
        /// they are, so a null value goes to DBAccess.AddParameter unchanged.
        /// </summary>
        protected override void AddProcedureParams(Notice o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_notice_no", o.NoticeNo, DbType.String, cmd);
            DBAccess.AddParameter("p_parent_notice_id", o.ParentNoticeId, DbType.Int64, cmd);
            // External is a bool and is passed without a DbType, so the type that reaches the
            // database is left to this DBAccess.AddParameter overload.
            DBAccess.AddParameter("p_f_external", o.External, cmd);
            DBAccess.AddParameter("p_ext_incident_no", o.ExtIncidentNo, DbType.String, cmd);
            DBAccess.AddParameter("p_ext_incident_type", o.ExtIncidentType, DbType.String, cmd);
            DBAccess.AddParameter("p_from_service_id", o.FromServiceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_from_ou_id", o.FromOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ext_orig_to_ou_id", o.ExtOrigToOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_to_ou_id", o.ToOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_recipient_name", o.RecipientName, DbType.String, cmd);
            // The enum is cast to short and bound as Int16, the reverse of the cast in the reader,
            // so the stored number is the enum's underlying value.
            DBAccess.AddParameter("p_src_type", (short)o.SrcType, DbType.Int16, cmd);
            DBAccess.AddParameter("p_src_time", o.SrcTime, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_src_name", o.SrcName, DbType.String, cmd);
            DBAccess.AddParameter("p_src_surname", o.SrcSurname, DbType.String, cmd);
            DBAccess.AddParameter("p_src_reliability_cat_id", o.SrcReliabilityCatId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_src_phone_raw", o.SrcPhoneRaw, DbType.String, cmd);
            DBAccess.AddParameter("p_src_phone_ccode", o.SrcPhoneCcode, DbType.String, cmd);
            DBAccess.AddParameter("p_src_phone_ccode_id", o.SrcPhoneCcodeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_src_phone_no", o.SrcPhoneNo, DbType.String, cmd);
            DBAccess.AddParameter("p_src_phone_ext", o.SrcPhoneExt, DbType.String, cmd);
            // The nullable cast keeps a null SrcPhoneKind as null instead of turning it into 0.
            DBAccess.AddParameter("p_src_phone_kind", (short?)o.SrcPhoneKind, DbType.Int16, cmd);
            DBAccess.AddParameter("p_src_linename", o.SrcLinename, DbType.String, cmd);
            DBAccess.AddParameter("p_src_adm_id", o.SrcAdmId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_src_delegature_name", o.SrcDelegature, DbType.String, cmd);
            DBAccess.AddParameter("p_src_locality", o.SrcLocality, DbType.String, cmd);
            DBAccess.AddParameter("p_src_subcity_name", o.SrcSubcity, DbType.String, cmd);
            DBAccess.AddParameter("p_src_street", o.SrcStreet, DbType.String, cmd);
            DBAccess.AddParameter("p_src_addr_point", o.SrcAddrPoint, DbType.String, cmd);
            DBAccess.AddParameter("p_src_apartment", o.SrcApartment, DbType.String, cmd);
            DBAccess.AddParameter("p_src_floor", o.SrcFloor, DbType.String, cmd);
            DBAccess.AddParameter("p_src_floor_level", o.SrcFloorLevel, DbType.Int16, cmd);
            DBAccess.AddParameter("p_src_contact_id", o.SrcContactId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_src_object_id", o.SrcObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_src_object_name", o.SrcObjectName, DbType.String, cmd);
            DBAccess.AddParameter("p_src_longitude", o.SrcLongitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_src_latitude", o.SrcLatitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_loc_adm_id", o.LocAdmId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_loc_delegature_name", o.LocDelegature, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_locality", o.LocLocality, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_subcity_name", o.LocSubcity, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_street", o.LocStreet, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_addr_point", o.LocAddrPoint, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_apartment", o.LocApartment, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_floor", o.LocFloor, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_floor_level", o.LocFloorLevel, DbType.Int16, cmd);
            DBAccess.AddParameter("p_loc_object_id", o.LocObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_loc_object_name", o.LocObjectName, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_longitude", o.LocLongitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_loc_latitude", o.LocLatitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_loc_road_number", o.LocRoadNumber, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_road_chainage", o.LocRoadChainage, DbType.Double, cmd);
            DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_sin_n_1", o.ExSinN1, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ex_sin_n_2", o.ExSinN2, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ex_sin_s_1", o.ExSinS1, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_sin_s_2", o.ExSinS2, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_sin_sn_1", o.ExSinSn1, DbType.Int16, cmd);
            DBAccess.AddParameter("p_ex_sin_sn_2", o.ExSinSn2, DbType.Int16, cmd);
            // DataVersion and DataMetadata are written with the other columns; the reader gets
            // them back under the data_version and data_metadata names plus the suffix.
            DBAccess.AddParameter("p_data_version", o.DataVersion, DbType.Int32, cmd);
            DBAccess.AddParameter("p_data_metadata", o.DataMetadata, DbType.String, cmd);
        }

        #endregion

    }
}
