/*
 * Loads incidents and their related records from the SWD_INC tables and writes them back through
 * stored procedures. Joined queries give each column a per-table suffix.
 * GetIncidentListFromStandardFields, the Read overrides and the list loaders fold the repeated
 * flat rows into object graphs with back references. Each query method takes a connection, command
 * and reader from DBAccess and disposes them in a finally block. GetDispatchRequestList builds
 * pending dispatch requests from message attribute rows. UpdateNet and Delete cascade to loaded
 * child collections in the caller's transaction, and child lists are assigned after the entity
 * Read, which clears navigation properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using Obvetor.DBAccess.Facade;

using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
  /// <summary>
  /// DAO implementation for Incident
  /// </summary>
  public class IncidentDAOImpl : AbstractDAO<Incident>, IIncidentDAO
  {
    #region SQL command constants
    /// <summary>
    /// The column list is the same as IncidentSELECT with IncidentFROM appended. Each alias ends in
    /// a suffix (_1 incident, _2 local attributes, _4 incident-notice link, _5 local grouping, _6
    /// main notice), and the entity Read methods use that suffix to pick their columns. If a column
    /// is renamed here, the matching Read method must change with it.
    /// </summary>
    public const string IncidentSQL = @"/* SWD:IncidentDAOImpl */ SELECT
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
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 " + IncidentFROM;
    public const string IncidentSELECT = @"/* SWD:IncidentDAOImpl */ SELECT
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
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 ";
    /// <summary>
    /// Joins the incident with its local attributes, non-deleted notice links, main notice and
    /// non-deleted local groupings. The link join and the grouping join can each match several
    /// rows, so one incident spans links times groupings rows, with a missing side counted as one.
    /// Example: 2 links and 3 groupings give 6 rows, while no links and no groupings give 1 row of
    /// null child columns. There is no WHERE or ORDER BY, so callers add them. The local attributes
    /// join has no f_deleted condition.
    /// </summary>
    public const string IncidentFROM = @" FROM SWD_INC_INCIDENTS I
            LEFT JOIN SWD_INC_LOCAL_ATTRIBUTES LA ON LA.INCIDENT_ID = I.ID
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.INCIDENT_ID = I.ID AND I2N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_NOTICES N ON N.ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_LOCAL_GROUPINGS LG ON (LG.MASTER_INCIDENT_ID = I.ID OR LG.SLAVE_INCIDENT_ID = I.ID) AND LG.F_DELETED = 'N' ";
    #endregion

    /// <summary>
    /// Turns the flat rows of the standard incident join into Incident objects with their local
    /// attributes, notice links, local groupings and main notice attached. One incident spans
    /// several rows, because each notice link and each grouping adds a row. The reader must
    /// therefore be ordered by incident id (ID_1 first), or the rows of one incident would be split
    /// into several Incident objects.
    /// </summary>
    public static List<Incident> GetIncidentListFromStandardFields(IDataReader rdr, IGenericDBAccess dbAccess)
    {
      // Incidents are added in the order their first row appears in the reader. An empty reader
      // gives an empty list, never null.
      List<Incident> lstResult = new List<Incident>();

      // These three hold the entity built from the latest row. AddFromJoin compares against them
      // to decide whether the current row starts a new entity or repeats one already built.
      Incident incident = null;
      IncidentLocalAttributes localAttributes = null;
      Notice mainNotice = null;

      // The reader is read to the end but not disposed here. The callers shown dispose it in their
      // own finally blocks.
      while (rdr.Read())
      {
        // Incident.Read clears all navigation properties. That is why the lists are created after
        // the Read call and not before it.
        if (AddFromJoin(incident, rdr, "id_1", dbAccess))
        {
          // The incident object is created and added to the result before its child rows are
          // attached. Later rows of the same incident change this same instance through the
          // incident variable.
          incident = new Incident();
          incident.Read(rdr, "_1");
          lstResult.Add(incident);
          incident.Incident2NoticeList = new List<Incident2Notice>();
          incident.IncidentLocalGroupingList = new List<IncidentLocalGrouping>();
          // Reset per incident so the local attributes or main notice of the previous incident is
          // never taken as the current one.
          localAttributes = null;
          mainNotice = null;
        }
        // LEFT JOIN: an incident with no local attributes row yields null id_2 columns and keeps
        // LocalAttributes unset.
        if (AddFromJoin(localAttributes, rdr, "id_2", dbAccess))
        {
          // Built at most once per incident. The LEFT JOIN on INCIDENT_ID repeats the same LA row
          // on every link and grouping row, and those repeats carry the same id_2 as the object
          // already held in localAttributes.
          localAttributes = new IncidentLocalAttributes();
          localAttributes.Read(rdr, "_2");
          // Sets the back reference from the attributes to the incident, and the next assignment
          // stores the attributes on the incident, so each side points at the other.
          localAttributes.Incident = incident;
          incident.LocalAttributes = localAttributes;
        }
        // The current list goes to AddFromJoin, not a single object. The link rows repeat once per
        // grouping row, and the list lets a repeated link be recognised instead of added again.
        if (AddFromJoin(incident.Incident2NoticeList, rdr, "id_4", dbAccess))
        {
          // Example: an incident with links 41 and 42 and groupings 51 and 52, ordered by ID_4
          // then ID_5 as the callers do, arrives as (41,51), (41,52), (42,51), (42,52). Link 41 is
          // added on the first row and found in the list on the second. Link 42 is added on the
          // third row. The list ends with two links.
          Incident2Notice x2n = new Incident2Notice();
          x2n.Read(rdr, "_4");
          // Each link gets the incident back reference, but its Notice stays unset. Only the main
          // notice object is built, through the N join, and it is stored on the incident's
          // MainNotice rather than on the link.
          x2n.Incident = incident;
          incident.Incident2NoticeList.Add(x2n);
        }
        // Groupings are joined on either master or slave id. Only the side that matches this
        // incident gets the object reference; the other side keeps just its id.
        if (AddFromJoin(incident.IncidentLocalGroupingList, rdr, "id_5", dbAccess))
        {
          // In the example above, grouping 51 is added on the first row and grouping 52 on the
          // second. Both are recognised again on the third and fourth rows, because the whole list
          // is checked, not just the last entry.
          IncidentLocalGrouping ilg = new IncidentLocalGrouping();
          ilg.Read(rdr, "_5");
          // Example: for incident 10, a grouping with master 10 and slave 11 gets MasterIncident
          // set, and SlaveIncident stays unset with only SlaveIncidentId 11. A grouping with
          // master 9 and slave 10 gets SlaveIncident set instead.
          if (ilg.MasterIncidentId == incident.Id)
          {
            ilg.MasterIncident = incident;
          }
          else if (ilg.SlaveIncidentId == incident.Id)
          {
            ilg.SlaveIncident = incident;
          }
          // Each grouping is added once, even though its row repeats once per notice link of the
          // incident.
          incident.IncidentLocalGroupingList.Add(ilg);
        }
        // N is joined only through the link flagged F_MAIN = 'Y', so id_6 is null on every other
        // link row. At most one main notice is set per incident.
        if (AddFromJoin(mainNotice, rdr, "id_6", dbAccess))
        {
          // mainNotice was reset to null when this incident started, so the first row with a
          // non-null id_6 builds a fresh Notice. The same notice repeats on each grouping row and
          // is not rebuilt there.
          mainNotice = new Notice();
          mainNotice.Read(rdr, "_6");
          // MainNotice is assigned without any back reference from the notice to the incident.
          // Notice.Incident2NoticeList is not filled here either.
          incident.MainNotice = mainNotice;
        }
      }
      return lstResult;
    }

    /// <summary>
    /// Marks the message of a dispatch request as handled through a stored procedure; only the
    /// message id is sent. P_ATTR_NO is registered as an output parameter, and its value is not
    /// read back here.
    /// </summary>
    public void SetDispatchRequestHandled(DispatchRequest request)
    {
      // The connection is taken before the try block. The finally block below therefore disposes
      // it together with the command, both on the normal path and after an exception from the
      // procedure call.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // A stored procedure name, not SQL text. The same GetCommand call that the query methods
        // use receives it, and the CommandType set next tells the provider to call it as a
        // procedure.
        string cmdText = "SWD_MSG_REQ_HNDLD_4_MSG_PRC";
        // Only the starting value of the output parameter. attrNo is a local long passed by value,
        // so whatever the procedure returns stays on the command parameter and never reaches this
        // variable.
        long attrNo = 0L;
        cmd = DBAccess.GetCommand(connection, cmdText);
        cmd.CommandType = CommandType.StoredProcedure;

        // request.MessageId is the only value the procedure receives. The request's unit, reserve
        // and catalogue ids are not sent, so the procedure works from the message id alone.
        DBAccess.AddParameter("P_MESSAGE_ID", request.MessageId, System.Data.DbType.Int64, cmd);
        DBAccess.AddParameter("P_ATTR_NO", attrNo, System.Data.DbType.Int64, ParameterDirection.Output, cmd);
        // No transaction argument is given to GetCommand here. The row count that ExecuteNonQuery
        // returns is ignored, so the method gives nothing back to the caller.
        cmd.ExecuteNonQuery();
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets the IncidentLocalAttributes for an Incident
    /// </summary>
    /// <param name="incident">Owning incident</param>
    /// <returns>IncidentLocalAttributes</returns>
    public IncidentLocalAttributes GetLocalAttributes(Obvetor.ObraTix.Model.Entities.Incidents.Incident incident)
    {
      // Returns null, not an empty object, when the incident has no local attributes row. Callers
      // must check for null.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // SELECT * returns unsuffixed column names, and the result is read below with the Read
        // overload that takes no suffix.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_local_attributes WHERE incident_id = @id";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        IncidentLocalAttributes res = new IncidentLocalAttributes();
        // Only the first row is read. If several local attribute rows existed for one incident,
        // the others would be ignored, and the query has no ORDER BY to decide which one comes
        // first.
        if (rdr.Read())
        {
          // Unlike the list loaders, this method sets no back reference from the result to the
          // incident.
          res.Read(rdr);
        }
        else
        {
          res = null;
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Builds the dispatch requests that are still pending for this incident in the logged-in
    /// user's organisational unit. The query returns one row per relevant message attribute. The
    /// rows are grouped by message id, and each message becomes at most one DispatchRequest.
    /// </summary>
    public List<DispatchRequest> GetDispatchRequestList(Incident incident)
    {
      // The reader is drained completely into dictRequest before any DispatchRequest is built.
      // Every request therefore comes from the full set of rows for its message.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Each message is kept only if all of these hold. It carries an originalReqId attribute,
        // through the inner join on ma_req. It references this incident through an incidentId
        // attribute. No dispatch of this incident already holds the requested unit, which is the
        // d.id IS NULL test. The unit either sent it as an original message, or received it while
        // no other unit operates the requested unit. For requests whose dispatchSubType is not 1,
        // a reply message to the original request removes them. For subtype 1, a requestHandled =
        // 'Y' attribute on the original request removes them instead.
        string cmdText = @"SELECT
                        m.id message_id,
                        mr.recipient_ou_id,
                        ma.attr_name,
                        ma.attr_numeric_value,
                        b.eq_name,
                        b.bsis_type,
                        b.cryptonym,
                        b.user_ou_id,
                        bs.tmp_user_ou_id,
                        r.reserve_name,
                        swd_cat_get_path_fnc(dv.id) as ksis_name
                      FROM swd_msg_messages m
                      JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                      JOIN swd_msg_message_attributes ma ON ma.message_id = m.id
                      JOIN swd_msg_message_attributes ma_req ON ma_req.message_id = m.id AND ma_req.attr_name = 'originalReqId'
                      LEFT JOIN swd_bsis_bsis b ON b.id = ma.attr_numeric_value AND ma.attr_name = 'bsisId'
                      LEFT JOIN swd_bsis_states bs ON bs.bsis_id = b.id
                      LEFT JOIN swd_inc_dispatches d ON d.id = bs.dispatch_id AND d.incident_id = @incident_id
                      LEFT JOIN swd_cat_dictionary_values dv ON dv.id = ma.attr_numeric_value AND ma.attr_name = 'katSsId'
                      LEFT JOIN swd_bsis_reserves r ON r.id = ma.attr_numeric_value AND ma.attr_name = 'reserveId'
                      WHERE m.f_deleted = 'N' AND m.message_type = @dispatch_req_id AND d.id IS NULL
                        AND ((m.sender_ou = @ou_id AND m.original_message_id IS NULL)
                          OR (mr.recipient_ou_id = @ou_id AND (bs.operator_ou_id = @ou_id OR bs.operator_ou_id IS NULL)))
                        AND (ma.attr_name = 'dispatchSubType' OR ma.attr_name = 'bsisId' OR ma.attr_name = 'katSsId' OR ma.attr_name = 'reserveId')
                        AND EXISTS(
                          SELECT ma_inc.id
                          FROM swd_msg_message_attributes ma_inc
                          WHERE ma_inc.message_id = m.id AND ma_inc.attr_name = 'incidentId' AND ma_inc.attr_numeric_value = @incident_id)
                        AND NOT EXISTS(
                          SELECT m_rep.id
                          FROM swd_msg_messages m_rep
                          JOIN swd_msg_message_attributes ma_rep ON ma_rep.message_id = m_rep.id
                          WHERE m_rep.message_type = @dispatch_req_reply_id AND ma_rep.attr_name = 'originalReqId'
                            AND ma_rep.attr_numeric_value = ma_req.attr_numeric_value
                          AND EXISTS(
                            SELECT ma_rep_check.id
                            FROM swd_msg_message_attributes ma_rep_check
                            WHERE ma_rep_check.attr_name = 'dispatchSubType' AND ma_rep_check.attr_numeric_value != 1
                              AND ma_rep_check.message_id = ma_req.attr_numeric_value))
                        AND NOT EXISTS(
                          SELECT ma_rep.id
                          FROM swd_msg_message_attributes ma_rep
                          WHERE ma_rep.attr_name = 'requestHandled' AND ma_rep.attr_bool_value = 'Y'
                            AND ma_rep.message_id = ma_req.attr_numeric_value
                          AND EXISTS(
                            SELECT ma_rep_check.id
                            FROM swd_msg_message_attributes ma_rep_check
                            WHERE ma_rep_check.attr_name = 'dispatchSubType' AND ma_rep_check.attr_numeric_value = 1
                                AND ma_rep_check.message_id = ma_req.attr_numeric_value))
                      ORDER BY message_id";
        // Rows multiply by recipient as well as by attribute. A message with two recipients and
        // three matching attributes yields six rows, all under one message_id. The lookups below
        // take the first row whose attribute name matches, so OuId comes from whichever recipient
        // row the database returns first for that attribute.
        cmd = DBAccess.GetCommand(connection, cmdText);
        // The incident id is used twice in the query. It appears once in the join to
        // swd_inc_dispatches for the d.id IS NULL test, and once in the EXISTS filter on the
        // incidentId attribute.
        DBAccess.AddParameter("incident_id", incident.Id, System.Data.DbType.Int64, cmd);
        // The operator's unit comes from the logged-in user. The same query therefore returns
        // different requests for different units.
        DBAccess.AddParameter("ou_id", DataFramework.LoggedUser.OUId, System.Data.DbType.Int64, cmd);
        // Message type ids for a dispatch request and for its reply. They must match the message
        // type values stored in swd_msg_messages.
        DBAccess.AddParameter("dispatch_req_id", (long)MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ, System.Data.DbType.Int64, cmd);
        // With this second type, the first NOT EXISTS block finds reply messages whose
        // originalReqId value equals the originalReqId value of the request being tested.
        DBAccess.AddParameter("dispatch_req_reply_id", (long)MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ_REPLY, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // The result stays empty, never null, when no row qualifies or no message has a usable
        // subtype.
        List<DispatchRequest> result = new List<DispatchRequest>();
        // Each value holds one attribute row per message, as a positional list. Index 0 is
        // attr_numeric_value, 1 recipient_ou_id, 2 eq_name, 3 bsis kind, 4 cryptonym, 5
        // user_ou_id, 6 tmp_user_ou_id, 7 ksis_name, 8 reserve_name and 9 attr_name. The switch
        // below reads by these indexes, so the order of the Add calls must not change.
        Dictionary<long, List<List<object>>> dictRequest = new Dictionary<long, List<List<object>>>();

        // Every row is kept, including rows repeated by the recipient join. Grouping is by message
        // id only.
        while (rdr.Read())
        {
          long messageId = DBAccess.GetColumnValue<long>(rdr, "message_id");
          // Rows arrive sorted by message_id, but they are grouped through the dictionary. The
          // reader order therefore only decides the order of rows inside each message's group.
          if (!dictRequest.ContainsKey(messageId))
          {
            dictRequest.Add(messageId, new List<List<object>>());
          }
          // The per-row list is untyped, so the casts in the switch below must match the types
          // stored here. Indexes 0 and 1 hold long, 2, 4, 7, 8 and 9 hold string, 3 holds the
          // enum, and 5 and 6 hold long?.
          List<object> dispatchObject = new List<object>();
          // attr_numeric_value holds the subtype for a dispatchSubType row and the referenced id
          // for bsisId, katSsId and reserveId rows. Only the matching LEFT JOIN fills the name
          // columns of that row.
          dispatchObject.Add(DBAccess.GetColumnValue<long>(rdr, "attr_numeric_value"));
          dispatchObject.Add(DBAccess.GetColumnValue<long>(rdr, "recipient_ou_id"));
          dispatchObject.Add(DBAccess.GetColumnValue<string>(rdr, "eq_name"));
          // bsis_type comes from the LEFT JOIN on swd_bsis_bsis, which matches only on the bsisId
          // row. The short value is turned into the BSIS element kind here, so index 3 later needs
          // only unboxing.
          dispatchObject.Add((Obvetor.ObraTix.Model.Entities.BSIS.BSISElementKind)DBAccess.GetColumnValue<short>(rdr, "bsis_type"));
          dispatchObject.Add(DBAccess.GetColumnValue<string>(rdr, "cryptonym"));
          dispatchObject.Add(DBAccess.GetColumnValue<long?>(rdr, "user_ou_id"));
          dispatchObject.Add(DBAccess.GetColumnValue<long?>(rdr, "tmp_user_ou_id"));
          dispatchObject.Add(DBAccess.GetColumnValue<string>(rdr, "ksis_name"));
          dispatchObject.Add(DBAccess.GetColumnValue<string>(rdr, "reserve_name"));
          dispatchObject.Add(DBAccess.GetColumnValue<string>(rdr, "attr_name"));
          dictRequest[messageId].Add(dispatchObject);
        }

        // Keys were first added in ascending message_id because of the ORDER BY. The order of the
        // result follows the enumeration order of dictRequest.Keys.
        foreach (long messageId in dictRequest.Keys)
        {
          // The row holding the attribute is found by searching the list for the attribute name
          // string stored at index 9. A message without a dispatchSubType row produces no request.
          List<object> rec = dictRequest[messageId].FirstOrDefault<List<object>>(new Func<List<object>, bool>(o => o.Contains("dispatchSubType")));
          if (rec != null)
          {
            // The subtype is read as a long and then narrowed to short before the enum cast.
            // Subtype values must fit in a short.
            DispatchRequestKind reqType = (DispatchRequestKind)((short)((long)rec[0]));
            List<object> bsisRec, reserveRec, catSSRec;
            DispatchRequest req;
            // Kinds not named in a case fall through the switch with nothing added. This includes
            // values that name no enum member.
            switch (reqType)
            {
              case DispatchRequestKind.BsisRequest:
                // A unit request needs its bsisId row. Without one the message is skipped.
                bsisRec = dictRequest[messageId].FirstOrDefault<List<object>>(new Func<List<object>, bool>(o => o.Contains("bsisId")));
                // continue here applies to the enclosing foreach, so the whole message is skipped
                // and the loop moves to the next message id.
                if (bsisRec == null) continue;
                // This local is named request, not req, and the duplicate test below compares each
                // existing result against its BsisId.
                DispatchRequest request = new DispatchRequest();
                request.MessageId = messageId;
                request.RequestKind = reqType;
                request.IncidentId = incident.Id;
                request.Incident = incident;
                // Index 0 of a bsisId row is the unit id from attr_numeric_value. The same value
                // is the key of the LEFT JOIN to swd_bsis_bsis that filled indexes 2 to 6 of that
                // row.
                request.BsisId = (long)bsisRec[0];
                // OuId is the recipient unit of the bsisId row that matched first, not the sender
                // of the message.
                request.OuId = (long)bsisRec[1];
                request.Name = (string)bsisRec[2];
                // Index 3 already holds the enum value, so this cast only unboxes it.
                request.BsisKind = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElementKind)bsisRec[3];
                request.BsisCryptonym = (string)bsisRec[4];
                // Indexes 5 and 6 were stored as long?, so a null user unit or temporary user unit
                // stays null after the cast.
                request.BsisUserOuId = (long?)bsisRec[5];
                request.BsisTmpUserOuId = (long?)bsisRec[6];
                reserveRec = dictRequest[messageId].FirstOrDefault<List<object>>(new Func<List<object>, bool>(o => o.Contains("reserveId")));
                // The reserve name is optional on a unit request and comes from index 8 of the
                // reserveId row.
                if (reserveRec != null) request.ReserveName = (string)reserveRec[8];
                // Only one request per unit is kept. Messages are walked in dictionary order, and
                // a later message for a unit already in the result is dropped.
                if (result.FirstOrDefault<DispatchRequest>(new Func<DispatchRequest, bool>(o => o.BsisId == request.BsisId)) != null) continue;
                // Example: messages 100 and 105 both request unit 7. Message 100 is walked first
                // and added. Message 105 then finds BsisId 7 already in result and is skipped by
                // the continue above.
                result.Add(request);
                break;
              // Unlike the unit case, catalogue requests have no duplicate check. Two messages for
              // the same catalogue entry both appear in the result.
              case DispatchRequestKind.CatSSRequest:
                // A katSsId request takes its name from the catalogue path at index 7. Without a
                // katSsId row the message is skipped.
                catSSRec = dictRequest[messageId].FirstOrDefault<List<object>>(new Func<List<object>, bool>(o => o.Contains("katSsId")));
                if (catSSRec == null) continue;
                req = new DispatchRequest();
                req.MessageId = messageId;
                req.RequestKind = reqType;
                req.IncidentId = incident.Id;
                req.Incident = incident;
                // Index 0 of the katSsId row is the dictionary value id, the same id the LEFT JOIN
                // to swd_cat_dictionary_values uses to compute ksis_name.
                req.CatSSId = (long)catSSRec[0];
                req.OuId = (long)catSSRec[1];
                req.Name = (string)catSSRec[7];
                result.Add(req);
                break;
              // A missing reserveId row leaves the message out without a continue. The break ends
              // the switch, and the loop moves on to the next message.
              case DispatchRequestKind.OOGSRequest:
                // A reserve request is added only when a reserveId row exists. Its name comes from
                // index 8.
                reserveRec = dictRequest[messageId].FirstOrDefault<List<object>>(new Func<List<object>, bool>(o => o.Contains("reserveId")));
                if (reserveRec != null)
                {
                  req = new DispatchRequest();
                  req.MessageId = messageId;
                  req.RequestKind = reqType;
                  req.IncidentId = incident.Id;
                  req.Incident = incident;
                  // The reserve id comes from attr_numeric_value of the reserveId row. The name at
                  // index 8 comes from the LEFT JOIN on swd_bsis_reserves for that same row.
                  req.ReserveId = (long)reserveRec[0];
                  req.OuId = (long)reserveRec[1];
                  req.Name = (string)reserveRec[8];
                  result.Add(req);
                }
                break;
            }
          }
        }
        // The whole dictionary is walked before returning, so every qualifying message has been
        // turned into a request or skipped by this point.
        return result;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets the Incident2Notices for an Incident
    /// </summary>
    /// <param name="incident">Owning incident</param>
    /// <returns>List of Incident2Notice</returns>
    public List<Incident2Notice> GetIncident2NoticeList(Incident incident)
    {
      // Returns only the links that are not soft-deleted. Each link's Incident is set to the given
      // object, and Notice is left unset.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Non-deleted links only. There is no ORDER BY, so the list order is whatever the database
        // returns.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_incident_notices WHERE incident_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<Incident2Notice> res = new List<Incident2Notice>();
        while (rdr.Read())
        {
          Incident2Notice r = new Incident2Notice();
          // The plain column names from SELECT * go to the Read overload without a suffix.
          r.Read(rdr);
          r.Incident = incident;
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets the notices attaching to an Incident
    /// </summary>
    /// <param name="incident">Owning incident</param>
    /// <returns>List of Notice</returns>
    public List<Notice> GetNoticeList(Incident incident)
    {
      // Loads every notice linked to the incident, with its informed services and all of its
      // incident links. Rows repeat per informed service times link, so the ORDER BY on ID_1,
      // ID_2, ID_3 keeps each notice's rows together.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // In this query _1 is the notice, _2 its informed service and _3 its incident link, unlike
        // the incident queries where _1 is the incident. The Read calls below pass these suffixes,
        // so the aliases and the calls must change together.
        string cmdText = @"/* SWD:NoticeDAOImpl */ SELECT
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
        // I2N2 restricts the notices to those linked to this incident. I2N is joined separately,
        // so each notice also brings its links to other incidents.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_NOTICES N
            LEFT JOIN SWD_INC_NOTICE_INF_SERVICES NIS ON NIS.NOTICE_ID = N.ID AND NIS.F_DELETED = 'N'
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.NOTICE_ID = N.ID AND I2N.F_DELETED = 'N' " +
          @" JOIN SWD_INC_INCIDENT_NOTICES I2N2 ON I2N2.incident_id = @id AND I2N2.notice_id = N.id AND I2N2.f_deleted = 'N'
                     ORDER BY ID_1, ID_2, ID_3");
        // The id parameter feeds only the I2N2 join, which limits the notices to those linked to
        // this incident by a non-deleted link.
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<Notice> nl = new List<Notice>();
        // n holds the notice of the current group of rows. It is compared with the next row's id_1
        // to tell when the next notice starts.
        Notice n = null;
        while (rdr.Read())
        {
          // On the first row n is still null, so a notice is started from that row.
          if (AddFromJoin(n, rdr, "id_1", DBAccess))
          {
            n = new Notice();
            n.Read(rdr, "_1");
            nl.Add(n);
            // Both child lists are created right after Read. A notice whose rows add no children
            // still ends with empty lists rather than null.
            n.NoticeInformedServiceList = new List<NoticeInformedService>();
            n.Incident2NoticeList = new List<Incident2Notice>();
          }
          // Example: a notice with services 21 and 22 and links 31, 32 and 33 arrives as six rows.
          // Each service and each link is added once, giving two services and three links.
          if (AddFromJoin(n.NoticeInformedServiceList, rdr, "id_2", DBAccess))
          {
            NoticeInformedService nis = new NoticeInformedService();
            nis.Read(rdr, "_2");
            nis.Notice = n;
            n.NoticeInformedServiceList.Add(nis);
          }
          // The links include this incident's own link and the notice's links to other incidents.
          // Each gets the Notice back reference but no Incident object.
          if (AddFromJoin(n.Incident2NoticeList, rdr, "id_3", DBAccess))
          {
            Incident2Notice x2n = new Incident2Notice();
            x2n.Read(rdr, "_3");
            x2n.Notice = n;
            n.Incident2NoticeList.Add(x2n);
          }
        }
        // Notices come out in ascending notice id because of the ORDER BY.
        return nl;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Same load as GetNoticeList but restricted to the link flagged f_main = 'Y'. Returns the
    /// first notice found, or null when the incident has no main link.
    /// </summary>
    public Notice GetMainNotice(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Same aliases and the same folding as GetNoticeList. Only the I2N2 join adds the f_main =
        // 'Y' condition.
        string cmdText = @"/* SWD:NoticeDAOImpl */ SELECT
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
        // The f_main = 'Y' condition on I2N2 restricts which notices are chosen. I2N still brings
        // every non-deleted link of the chosen notice, main or not.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_NOTICES N
            LEFT JOIN SWD_INC_NOTICE_INF_SERVICES NIS ON NIS.NOTICE_ID = N.ID AND NIS.F_DELETED = 'N'
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.NOTICE_ID = N.ID AND I2N.F_DELETED = 'N' " +
          @" JOIN SWD_INC_INCIDENT_NOTICES I2N2 ON I2N2.incident_id = @id AND I2N2.notice_id = N.id
                         AND I2N2.f_deleted = 'N' AND I2N2.f_main = 'Y'
                       ORDER BY ID_1, ID_2, ID_3");
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<Notice> nl = new List<Notice>();
        Notice n = null;
        while (rdr.Read())
        {
          // Folding works as in GetNoticeList. The ORDER BY on ID_1 keeps each notice's rows
          // adjacent, so one notice is never split into two objects.
          if (AddFromJoin(n, rdr, "id_1", DBAccess))
          {
            n = new Notice();
            n.Read(rdr, "_1");
            nl.Add(n);
            n.NoticeInformedServiceList = new List<NoticeInformedService>();
            n.Incident2NoticeList = new List<Incident2Notice>();
          }
          if (AddFromJoin(n.NoticeInformedServiceList, rdr, "id_2", DBAccess))
          {
            NoticeInformedService nis = new NoticeInformedService();
            nis.Read(rdr, "_2");
            nis.Notice = n;
            n.NoticeInformedServiceList.Add(nis);
          }
          if (AddFromJoin(n.Incident2NoticeList, rdr, "id_3", DBAccess))
          {
            Incident2Notice x2n = new Incident2Notice();
            x2n.Read(rdr, "_3");
            x2n.Notice = n;
            n.Incident2NoticeList.Add(x2n);
          }
        }
        // Only the first notice is returned. Any further main-linked notices would be loaded and
        // then discarded.
        return nl.Count > 0 ? nl[0] : null;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets the incident flags attaching to an Incident
    /// </summary>
    /// <param name="incident">Owning incident</param>
    /// <returns>List of IncidentFlag</returns>
    public List<IncidentFlag> GetIncidentFlagList(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Returns every non-deleted flag, whether f_set is 'Y' or not. The list can therefore hold
        // flags that the HAS_FLAGS_1 column of the incident queries does not count.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_flags WHERE incident_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<IncidentFlag> res = new List<IncidentFlag>();
        while (rdr.Read())
        {
          IncidentFlag r = new IncidentFlag();
          r.Read(rdr);
          // Each flag gets the passed incident object as its Incident, so all flags share that one
          // instance.
          r.Incident = incident;
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Get all dispatches that belong to an incident
    /// </summary>
    /// <param name="incident">Owning incident</param>
    /// <returns>List of Dispatch</returns>
    public List<Dispatch> GetDispatchList(Incident incident)
    {
      // Loads the non-deleted dispatches with their non-deleted dispatched units and their
      // reserve. Rows repeat once per dispatched unit, and the ORDER BY keeps each dispatch's rows
      // adjacent.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      // DISPATCH_STATE_1 is a scalar subquery, so the query expects at most one non-deleted
      // top-level unit per dispatch. A dispatch with none gives null rather than 0. NO_ALL_CREW_1
      // counts the non-deleted crew rows of the dispatch.
      try
      {
        // DISPATCH_STATE is computed from the top-level dispatched unit. It is 0 when the unit has
        // no state row, 1 when the unit's state points to this dispatch, and 2 when it points to
        // another dispatch.
        string cmdText = @"/* SWD:DispatchDAOImpl */ SELECT
                D.ID AS ID_1,
                D.INCIDENT_ID AS INCIDENT_ID_1,
                D.OPERATOR_OU_ID AS OPERATOR_OU_ID_1,
                D.RETURN_2_OU_ID AS RETURN_2_OU_ID_1,
                D.BSIS_USER_OU_ID AS BSIS_USER_OU_ID_1,
                D.BSIS_TMP_USER_OU_ID AS BSIS_TMP_USER_OU_ID_1,
                D.RESERVE_ID AS RESERVE_ID_1,
                D.NO_CREW AS NO_CREW_1,
                (SELECT COUNT (DB_CREW.ID)
                 FROM SWD_INC_DISPATCHED_CREW DB_CREW
                 WHERE DB_CREW.F_DELETED = 'N'
                   AND DB_CREW.DISPATCH_ID = D.ID) NO_ALL_CREW_1,
                D.EVENT_00 AS EVENT_00_1,
                D.EVENT_10 AS EVENT_10_1,
                D.EVENT_20 AS EVENT_20_1,
                D.EVENT_22 AS EVENT_22_1,
                D.EVENT_25 AS EVENT_25_1,
                D.EVENT_27 AS EVENT_27_1,
                D.EVENT_30 AS EVENT_30_1,
                D.EVENT_40 AS EVENT_40_1,
                D.EVENT_45 AS EVENT_45_1,
                D.EVENT_50 AS EVENT_50_1,
                D.EVENT_90 AS EVENT_90_1,
                D.EVENT_SET AS EVENT_SET_1,
                D.F_EVENTS_OK AS F_EVENTS_OK_1,
                D.TRANSPORT AS TRANSPORT_1,
                D.F_NO_CALL AS F_NO_CALL_1,
                D.F_OPERATIONAL_GROUP AS F_OPERATIONAL_GROUP_1,
                D.F_CREW_EXCHANGE AS F_CREW_EXCHANGE_1,
                D.F_LITE AS F_LITE_1,
                D.SOURCE_INCIDENT_ID AS SOURCE_INCIDENT_ID_1,
                D.REC_VER_NO AS REC_VER_NO_1,
                D.CREATED AS CREATED_1,
                D.CREATOR_ID AS CREATOR_ID_1,
                D.MODIFIED AS MODIFIED_1,
                D.MODIFIER_ID AS MODIFIER_ID_1,
                D.F_DELETED AS F_DELETED_1,
                D.REC_OWNER AS REC_OWNER_1,
                D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                D.RESERVE_DIRECTION AS RESERVE_DIRECTION_1,
                D.RESERVE_CHECK_IN_SPOT AS RESERVE_CHECK_IN_SPOT_1,
                D.RESERVE_DELAY AS RESERVE_DELAY_1,
                D.RESERVE_LATITUDE AS RESERVE_LATITUDE_1,
                D.RESERVE_LONGITUDE AS RESERVE_LONGITUDE_1,
                D.FROM_SERVICE_ID AS FROM_SERVICE_ID_1,
                D.BSIS_SERVICE_ID AS BSIS_SERVICE_ID_1,
                D.MESSAGE_ID AS MESSAGE_ID_1,
                D.OUTCOME AS OUTCOME_1,
                D.OUTCOME_NOTE AS OUTCOME_NOTE_1,
                D.IN_PROTECTED_AREA AS IN_PROTECTED_AREA_1,
                D.IN_PROTECTED_REGION AS IN_PROTECTED_REGION_1,
                D.REDIRECTED_FROM_ID AS REDIRECTED_FROM_ID_1,
                (SELECT CASE WHEN BS.BSIS_ID IS NULL THEN 0
                             WHEN BS.DISPATCH_ID = DB_MAIN.DISPATCH_ID THEN 1
                             ELSE 2 END
                 FROM SWD_INC_DISPATCHED_BSIS DB_MAIN
                 LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = DB_MAIN.BSIS_ID
                 WHERE DB_MAIN.DISPATCHED_BSIS_PARENT IS NULL
                   AND DB_MAIN.F_DELETED = 'N'
                   AND DB_MAIN.DISPATCH_ID = D.ID) DISPATCH_STATE_1,
                D.EX_SID_N_1 AS EX_SID_N_1_1,
                D.EX_SID_N_2 AS EX_SID_N_2_1,
                D.EX_SID_S_1 AS EX_SID_S_1_1,
                D.EX_SID_S_2 AS EX_SID_S_2_1,
                D.DATA_VERSION AS DATA_VERSION_1,
                D.DATA_METADATA AS DATA_METADATA_1,
                DB.ID AS ID_2,
                DB.DISPATCH_ID AS DISPATCH_ID_2,
                DB.BSIS_ID AS BSIS_ID_2,
                DB.BSIS_REC_VER_NO AS BSIS_REC_VER_NO_2,
                DB.DISPATCHED_BSIS_PARENT AS DISPATCHED_BSIS_PARENT_2,
                DB.OU_NAME AS OU_NAME_2,
                DB.OU_NUMBER AS OU_NUMBER_2,
                DB.BSIS_TYPE AS BSIS_TYPE_2,
                DB.BSIS_NAME AS BSIS_NAME_2,
                DB.BSIS_OPERATIVE_NO AS BSIS_OPERATIVE_NO_2,
                DB.BSIS_CRYPTONYM AS BSIS_CRYPTONYM_2,
                DB.BSIS_USER_INDEX AS BSIS_USER_INDEX_2,
                DB.BSIS_CAT_ID AS BSIS_CAT_ID_2,
                DB.BSIS_NO_TOTAL AS BSIS_NO_TOTAL_2,
                DB.BSIS_NO_AVAILABLE AS BSIS_NO_AVAILABLE_2,
                DB.BSIS_NO_ACTION AS BSIS_NO_ACTION_2,
                DB.REC_VER_NO AS REC_VER_NO_2,
                DB.CREATED AS CREATED_2,
                DB.CREATOR_ID AS CREATOR_ID_2,
                DB.MODIFIED AS MODIFIED_2,
                DB.MODIFIER_ID AS MODIFIER_ID_2,
                DB.F_DELETED AS F_DELETED_2,
                DB.REC_OWNER AS REC_OWNER_2,
                DB.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                R.ID AS ID_3,
                R.PARENT_ID AS PARENT_ID_3,
                R.RESERVE_TYPE AS RESERVE_TYPE_3,
                R.ADMINISTRATOR_OU_ID AS ADMINISTRATOR_OU_ID_3,
                R.RESPONSIBLE_OU_ID AS RESPONSIBLE_OU_ID_3,
                R.RESERVE_NAME AS RESERVE_NAME_3,
                R.VARIATION AS VARIATION_3,
                R.CRYPTONYM AS CRYPTONYM_3,
                R.F_GS_MAIN_AVAILABLE AS F_GS_MAIN_AVAILABLE_3,
                R.ORDER_NO AS ORDER_NO_3,
                R.F_INHERIT_PERMISSIONS AS F_INHERIT_PERMISSIONS_3,
                R.REC_VER_NO AS REC_VER_NO_3,
                R.DOC_LINK_ID AS DOC_LINK_ID_3,
                R.CREATED AS CREATED_3,
                R.CREATOR_ID AS CREATOR_ID_3,
                R.MODIFIED AS MODIFIED_3,
                R.MODIFIER_ID AS MODIFIER_ID_3,
                R.F_DELETED AS F_DELETED_3,
                R.REC_OWNER AS REC_OWNER_3,
                R.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                R.COO_KW_OU_ID AS COO_KW_OU_ID_3,
                R.RESERVE_USERID AS RESERVE_USERID_3,
                R.SORT_KEY AS SORT_KEY_3 ";
        // The reserve join uses D.RESERVE_ID with no f_deleted condition. A dispatch without a
        // reserve gets null id_3 columns. Sorting by ID_1 keeps each dispatch's unit rows together
        // for the folding below.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_DISPATCHES D
            LEFT JOIN SWD_INC_DISPATCHED_BSIS DB ON DB.DISPATCH_ID = D.ID AND DB.F_DELETED = 'N'
            LEFT JOIN SWD_BSIS_RESERVES R ON R.ID = D.RESERVE_ID " +
          " WHERE D.incident_id = @id AND D.f_deleted = 'N' ORDER BY ID_1, ID_2, ID_3");
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<Dispatch> res = new List<Dispatch>();
        // d is the dispatch of the current group of rows. A new one is started when id_1 changes.
        Dispatch d = null;
        while (rdr.Read())
        {
          if (AddFromJoin(d, rdr, "id_1", DBAccess))
          {
            // Each dispatch gets the passed incident as back reference. DispatchedCrewList is not
            // filled by this query, only the crew count column is read.
            d = new Dispatch();
            d.Read(rdr, "_1");
            d.Incident = incident;
            res.Add(d);
            d.DispatchedBSISList = new List<DispatchedBSIS>();
          }
          // LEFT JOIN: a dispatch without units yields null id_2 and keeps an empty list.
          if (AddFromJoin(d.DispatchedBSISList, rdr, "id_2", DBAccess))
          {
            // Units, including child units with a DISPATCHED_BSIS_PARENT, go into one flat list in
            // ID_2 order. No parent and child nesting is built here.
            DispatchedBSIS db = new DispatchedBSIS();
            db.Read(rdr, "_2");
            db.Dispatch = d;
            d.DispatchedBSISList.Add(db);
          }
          // The reserve is looked up per row, not per dispatch. It is set again on every row of
          // the same dispatch with the same values.
          if (AddFromJoin(null, rdr, "id_3", DBAccess))
          {
            // A dispatch whose RESERVE_ID is null has null id_3 on all its rows, so no Reserve is
            // built and Reserve stays as d.Read left it.
            Obvetor.ObraTix.Model.Entities.Reserves.Reserve reserve = new Obvetor.ObraTix.Model.Entities.Reserves.Reserve();
            reserve.Read(rdr, "_3");
            d.Reserve = reserve;
          }
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Get all dispatched vehicles belonging to an Incident
    /// </summary>
    /// <param name="incident">Owning Incident</param>
    public List<DispatchedBSIS> GetDispatchedBSISList(Incident incident)
    {
      // Issues no query. It flattens incident.DispatchList, so the dispatches must be loaded
      // first, and each dispatch must carry its DispatchedBSISList.
      List<DispatchedBSIS> result = new List<DispatchedBSIS>();
      foreach (var dispatch in incident.DispatchList)
      {
        // The units come out grouped by dispatch, in the order of DispatchList and then of each
        // DispatchedBSISList. A dispatch with an empty list adds nothing.
        result.AddRange(dispatch.DispatchedBSISList);
      }
      return result;
    }

    /// <summary>
    /// Get all dispatched main vehicles belonging to an Incident
    /// </summary>
    /// <param name="incident">Owning Incident</param>
    public List<DispatchedBSIS> GetDispatchedMainBSISList(Incident incident)
    {
      // Returns only top-level dispatched units (DISPATCHED_BSIS_PARENT IS NULL). The inner join
      // drops dispatches that have none.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Here the state subquery uses an inner join with nvl. A unit without a state row gives 0,
        // the same value the LEFT JOIN version gives.
        string cmdText = @"SELECT
                D.ID AS ID_1,
                D.INCIDENT_ID AS INCIDENT_ID_1,
                D.OPERATOR_OU_ID AS OPERATOR_OU_ID_1,
                D.RETURN_2_OU_ID AS RETURN_2_OU_ID_1,
                D.BSIS_USER_OU_ID AS BSIS_USER_OU_ID_1,
                D.BSIS_TMP_USER_OU_ID AS BSIS_TMP_USER_OU_ID_1,
                D.RESERVE_ID AS RESERVE_ID_1,
                D.NO_CREW AS NO_CREW_1,
                (SELECT COUNT (DB_CREW.ID)
                 FROM SWD_INC_DISPATCHED_CREW DB_CREW
                 WHERE DB_CREW.F_DELETED = 'N'
                   AND DB_CREW.DISPATCH_ID = D.ID) NO_ALL_CREW_1,
                D.EVENT_00 AS EVENT_00_1,
                D.EVENT_10 AS EVENT_10_1,
                D.EVENT_20 AS EVENT_20_1,
                D.EVENT_22 AS EVENT_22_1,
                D.EVENT_25 AS EVENT_25_1,
                D.EVENT_27 AS EVENT_27_1,
                D.EVENT_30 AS EVENT_30_1,
                D.EVENT_40 AS EVENT_40_1,
                D.EVENT_45 AS EVENT_45_1,
                D.EVENT_50 AS EVENT_50_1,
                D.EVENT_90 AS EVENT_90_1,
                D.EVENT_SET AS EVENT_SET_1,
                D.F_EVENTS_OK AS F_EVENTS_OK_1,
                D.TRANSPORT AS TRANSPORT_1,
                D.F_NO_CALL AS F_NO_CALL_1,
                D.F_OPERATIONAL_GROUP AS F_OPERATIONAL_GROUP_1,
                D.F_CREW_EXCHANGE AS F_CREW_EXCHANGE_1,
                D.F_LITE AS F_LITE_1,
                D.SOURCE_INCIDENT_ID AS SOURCE_INCIDENT_ID_1,
                D.REC_VER_NO AS REC_VER_NO_1,
                D.CREATED AS CREATED_1,
                D.CREATOR_ID AS CREATOR_ID_1,
                D.MODIFIED AS MODIFIED_1,
                D.MODIFIER_ID AS MODIFIER_ID_1,
                D.F_DELETED AS F_DELETED_1,
                D.REC_OWNER AS REC_OWNER_1,
                D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                D.RESERVE_DIRECTION AS RESERVE_DIRECTION_1,
                D.RESERVE_CHECK_IN_SPOT AS RESERVE_CHECK_IN_SPOT_1,
                D.RESERVE_DELAY AS RESERVE_DELAY_1,
                D.RESERVE_LATITUDE AS RESERVE_LATITUDE_1,
                D.RESERVE_LONGITUDE AS RESERVE_LONGITUDE_1,
                D.FROM_SERVICE_ID AS FROM_SERVICE_ID_1,
                D.BSIS_SERVICE_ID AS BSIS_SERVICE_ID_1,
                D.MESSAGE_ID AS MESSAGE_ID_1,
                D.OUTCOME AS OUTCOME_1,
                D.OUTCOME_NOTE AS OUTCOME_NOTE_1,
                D.IN_PROTECTED_AREA AS IN_PROTECTED_AREA_1,
                D.IN_PROTECTED_REGION AS IN_PROTECTED_REGION_1,
                D.REDIRECTED_FROM_ID AS REDIRECTED_FROM_ID_1,
                nvl((SELECT CASE WHEN BS.BSIS_ID IS NULL THEN 0
                             WHEN BS.DISPATCH_ID = DB_MAIN.DISPATCH_ID THEN 1
                             ELSE 2 END
                    FROM SWD_INC_DISPATCHED_BSIS DB_MAIN
                    JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = DB_MAIN.BSIS_ID
                    WHERE DB_MAIN.DISPATCHED_BSIS_PARENT IS NULL AND DB_MAIN.F_DELETED = 'N' AND DB_MAIN.DISPATCH_ID = D.ID), 0) DISPATCH_STATE_1,
                D.EX_SID_N_1 AS EX_SID_N_1_1,
                D.EX_SID_N_2 AS EX_SID_N_2_1,
                D.EX_SID_S_1 AS EX_SID_S_1_1,
                D.EX_SID_S_2 AS EX_SID_S_2_1,
                D.DATA_VERSION AS DATA_VERSION_1,
                D.DATA_METADATA AS DATA_METADATA_1,
                DB.ID AS ID_2,
                DB.DISPATCH_ID AS DISPATCH_ID_2,
                DB.BSIS_ID AS BSIS_ID_2,
                DB.BSIS_REC_VER_NO AS BSIS_REC_VER_NO_2,
                DB.DISPATCHED_BSIS_PARENT AS DISPATCHED_BSIS_PARENT_2,
                DB.OU_NAME AS OU_NAME_2,
                DB.OU_NUMBER AS OU_NUMBER_2,
                DB.BSIS_TYPE AS BSIS_TYPE_2,
                DB.BSIS_NAME AS BSIS_NAME_2,
                DB.BSIS_OPERATIVE_NO AS BSIS_OPERATIVE_NO_2,
                DB.BSIS_CRYPTONYM AS BSIS_CRYPTONYM_2,
                DB.BSIS_USER_INDEX AS BSIS_USER_INDEX_2,
                DB.BSIS_CAT_ID AS BSIS_CAT_ID_2,
                DB.BSIS_NO_TOTAL AS BSIS_NO_TOTAL_2,
                DB.BSIS_NO_AVAILABLE AS BSIS_NO_AVAILABLE_2,
                DB.BSIS_NO_ACTION AS BSIS_NO_ACTION_2,
                DB.REC_VER_NO AS REC_VER_NO_2,
                DB.CREATED AS CREATED_2,
                DB.CREATOR_ID AS CREATOR_ID_2,
                DB.MODIFIED AS MODIFIED_2,
                DB.MODIFIER_ID AS MODIFIER_ID_2,
                DB.F_DELETED AS F_DELETED_2,
                DB.REC_OWNER AS REC_OWNER_2,
                DB.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                R.ID AS ID_3,
                R.PARENT_ID AS PARENT_ID_3,
                R.RESERVE_TYPE AS RESERVE_TYPE_3,
                R.ADMINISTRATOR_OU_ID AS ADMINISTRATOR_OU_ID_3,
                R.RESPONSIBLE_OU_ID AS RESPONSIBLE_OU_ID_3,
                R.RESERVE_NAME AS RESERVE_NAME_3,
                R.VARIATION AS VARIATION_3,
                R.CRYPTONYM AS CRYPTONYM_3,
                R.F_GS_MAIN_AVAILABLE AS F_GS_MAIN_AVAILABLE_3,
                R.ORDER_NO AS ORDER_NO_3,
                R.F_INHERIT_PERMISSIONS AS F_INHERIT_PERMISSIONS_3,
                R.REC_VER_NO AS REC_VER_NO_3,
                R.DOC_LINK_ID AS DOC_LINK_ID_3,
                R.CREATED AS CREATED_3,
                R.CREATOR_ID AS CREATOR_ID_3,
                R.MODIFIED AS MODIFIED_3,
                R.MODIFIER_ID AS MODIFIER_ID_3,
                R.F_DELETED AS F_DELETED_3,
                R.REC_OWNER AS REC_OWNER_3,
                R.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                R.COO_KW_OU_ID AS COO_KW_OU_ID_3,
                R.RESERVE_USERID AS RESERVE_USERID_3,
                R.SORT_KEY AS SORT_KEY_3 " +
          @" FROM SWD_INC_DISPATCHES D
            JOIN SWD_INC_DISPATCHED_BSIS DB ON DB.DISPATCH_ID = D.ID AND DB.F_DELETED = 'N' AND DB.DISPATCHED_BSIS_PARENT IS NULL
            LEFT JOIN SWD_BSIS_RESERVES R ON R.ID = D.RESERVE_ID " +
          @" WHERE D.incident_id = @id AND D.f_deleted = 'N' 
            ORDER BY ID_1, ID_2, ID_3";
        // The inner join with DISPATCHED_BSIS_PARENT IS NULL gives one row per top-level unit, as
        // long as the reserve join matches at most one row. No AddFromJoin folding is needed for
        // id_1 or id_2.
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // The result holds units, not dispatches. Each unit reaches its dispatch through the
        // Dispatch back reference set below.
        List<DispatchedBSIS> result = new List<DispatchedBSIS>();
        while (rdr.Read())
        {
          // A new Dispatch is built for every row. Two top-level units of one dispatch get
          // separate Dispatch objects, each holding only its own unit.
          Dispatch d = new Dispatch();
          d.Read(rdr, "_1");
          d.Incident = incident;
          d.DispatchedBSISList = new List<DispatchedBSIS>();
          DispatchedBSIS db = new DispatchedBSIS();
          db.Read(rdr, "_2");
          db.Dispatch = d;
          d.DispatchedBSISList.Add(db);
          // With null as the current object, a Reserve is built on every row that has a non-null
          // id_3. That fits here, because each row already has its own Dispatch.
          if (AddFromJoin(null, rdr, "id_3", DBAccess))
          {
            Obvetor.ObraTix.Model.Entities.Reserves.Reserve reserve = new Obvetor.ObraTix.Model.Entities.Reserves.Reserve();
            reserve.Read(rdr, "_3");
            d.Reserve = reserve;
          }
          // Example: dispatch 5 with top-level units 71 and 72 returns two units. Each points to
          // its own Dispatch object with id 5 and a one-item DispatchedBSISList.
          result.Add(db);
        }
        return result;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }

    }

    /// <summary>
    /// Get all dispatched crew members belonging to an Incident
    /// </summary>
    /// <param name="incident">Owning Incident</param>
    public List<DispatchedCrew> GetDispatchedCrewList(Incident incident)
    {
      // Issues no query. Requires DispatchList, and each dispatch's DispatchedCrewList, to be
      // loaded already.
      List<DispatchedCrew> result = new List<DispatchedCrew>();
      foreach (var dispatch in incident.DispatchList)
      {
        // GetDispatchList does not fill DispatchedCrewList, so the dispatches reached here must
        // have it set by other means before this call.
        result.AddRange(dispatch.DispatchedCrewList);
      }
      return result;
    }

    /// <summary>
    /// Get the incident diary.
    /// </summary>
    /// <param name="incident">Owning incident</param>
    public List<IncidentDiary> GetIncidentDiaryList(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Non-deleted diary entries of this incident, with no ORDER BY. The list order is
        // therefore not fixed by this query.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_diary WHERE incident_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<IncidentDiary> res = new List<IncidentDiary>();
        while (rdr.Read())
        {
          IncidentDiary r = new IncidentDiary();
          r.Read(rdr);
          r.Incident = incident;
          // SourceIncident is linked only when the entry comes from this incident itself. Entries
          // from other incidents keep just the id.
          if (r.SourceIncidentId.Equals(r.IncidentId)) r.SourceIncident = incident;
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets local grouping for an incident
    /// </summary>
    /// <param name="incident">Master or slave incident</param>
    public List<IncidentLocalGrouping> GetIncidentLocalGroupingList(Incident incident)
    {
      // Returns groupings where the incident is either master or slave. Only the matching side
      // gets the object reference.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // The same id parameter is referenced twice in the WHERE clause, once for each side of the
        // grouping.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_local_groupings WHERE (master_incident_id = @id OR slave_incident_id = @id) AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<IncidentLocalGrouping> res = new List<IncidentLocalGrouping>();
        while (rdr.Read())
        {
          IncidentLocalGrouping r = new IncidentLocalGrouping();
          r.Read(rdr);
          // If both ids equalled the incident, only MasterIncident would be set, because the slave
          // test sits in the else branch.
          if (r.MasterIncidentId == incident.Id)
          {
            r.MasterIncident = incident;
          } else if (r.SlaveIncidentId == incident.Id)
          {
            r.SlaveIncident = incident;
          }
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Gets grouped incidents for an incident
    /// </summary>
    /// <param name="incident">Master incident</param>
    public List<Incident> GetGroupedIncidentList(Incident incident)
    {
      // Returns the slave incidents of groupings whose master is the given incident. LG2 does the
      // filtering, while LG still brings all of each slave's own groupings. The ORDER BY starts
      // with ID_1 because GetIncidentListFromStandardFields needs each incident's rows adjacent.
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // The column list equals IncidentSELECT, so the rows fit GetIncidentListFromStandardFields
        // and its suffix-based Read calls.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT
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
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 ";
        // LG2 is an inner join: an incident is returned only if a non-deleted grouping names the
        // given incident as master and it as slave. LG stays a LEFT JOIN, so each returned slave
        // keeps every grouping it takes part in, including ones with other masters.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_INCIDENTS I
            LEFT JOIN SWD_INC_LOCAL_ATTRIBUTES LA ON LA.INCIDENT_ID = I.ID
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.INCIDENT_ID = I.ID AND I2N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_NOTICES N ON N.ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_LOCAL_GROUPINGS LG ON (LG.MASTER_INCIDENT_ID = I.ID OR LG.SLAVE_INCIDENT_ID = I.ID) AND LG.F_DELETED = 'N' " +
          @" JOIN SWD_INC_LOCAL_GROUPINGS LG2 ON LG2.master_incident_id = @id AND LG2.slave_incident_id = I.id AND LG2.f_deleted = 'N'
                    ORDER BY ID_1, ID_2, ID_4, ID_5, ID_6");
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // The list is fully built before return runs. Only then does the finally block dispose the
        // reader, command and connection.
        return GetIncidentListFromStandardFields(rdr, DBAccess);
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Visibility rows are read without an f_deleted filter, unlike the other child lists.
    /// </summary>
    public List<IncidentVisibility> GetIncidentVisibilityList(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_visibility WHERE incident_id = @id";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<IncidentVisibility> res = new List<IncidentVisibility>();
        while (rdr.Read())
        {
          IncidentVisibility r = new IncidentVisibility();
          r.Read(rdr);
          // Each row gets the passed incident object as back reference.
          r.Incident = incident;
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Loads the non-deleted swd_inc_links rows of the incident as IncidentLink objects, each with
    /// the passed incident set as Incident. GetURILinksList reads the link records behind the same
    /// rows.
    /// </summary>
    public List<IncidentLink> GetIncidentLinkList(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT * FROM swd_inc_links WHERE incident_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<IncidentLink> res = new List<IncidentLink>();
        while (rdr.Read())
        {
          IncidentLink r = new IncidentLink();
          r.Read(rdr);
          r.Incident = incident;
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Returns the non-deleted incidents whose related_inc_id points to the given incident. Each
    /// one's RelatedIncident is set to that object.
    /// </summary>
    public List<Incident> GetCombinedIncidents(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT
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
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 ";
        // The WHERE clause keeps non-deleted incidents whose related_inc_id is the given id. The
        // joins are the same as IncidentFROM, so each match spans links times groupings rows.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_INCIDENTS I
            LEFT JOIN SWD_INC_LOCAL_ATTRIBUTES LA ON LA.INCIDENT_ID = I.ID
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.INCIDENT_ID = I.ID AND I2N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_NOTICES N ON N.ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_LOCAL_GROUPINGS LG ON (LG.MASTER_INCIDENT_ID = I.ID OR LG.SLAVE_INCIDENT_ID = I.ID) AND LG.F_DELETED = 'N' " +
          @" WHERE I.related_inc_id = @id AND I.f_deleted = 'N' ORDER BY ID_1, ID_2, ID_4, ID_5, ID_6");
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // Folding is shared with GetGroupedIncidentList through GetIncidentListFromStandardFields.
        var res = GetIncidentListFromStandardFields(rdr, DBAccess);
        foreach (var r in res)
        {
          // RelatedIncident is set after folding, because the incident Read inside the folder sets
          // it to null.
          r.RelatedIncident = incident;
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// Loads the link records referenced from the incident's non-deleted swd_inc_links rows. The
    /// URILink objects get no back reference to the incident.
    /// </summary>
    public List<Obvetor.ObraTix.Model.Entities.Main.URILink> GetURILinksList(Incident incident)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // An inner join, so a link row whose link_id has no SWD_MAIN_LINKS record is dropped. Only
        // ml.* is selected, so each URILink is read from the main link columns alone.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT ml.* FROM swd_inc_links il
                    JOIN SWD_MAIN_LINKS ml ON ml.id = il.link_id
                    WHERE il.incident_id = @id AND il.f_deleted = 'N'";
        cmd = DBAccess.GetCommand(connection, cmdText);
        DBAccess.AddParameter("id", incident.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<Obvetor.ObraTix.Model.Entities.Main.URILink> res = new List<Obvetor.ObraTix.Model.Entities.Main.URILink>();
        while (rdr.Read())
        {
          Obvetor.ObraTix.Model.Entities.Main.URILink r = new Obvetor.ObraTix.Model.Entities.Main.URILink();
          r.Read(rdr);
          res.Add(r);
        }
        return res;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    #region IDAO Members
    /// <summary>
    /// Loads one incident by o.Id with local attributes, notice links, groupings and main notice
    /// into o itself. Returns false when no row exists, leaving o unread. A failed Read on any
    /// child also makes the result false.
    /// </summary>
    public override bool Read(Incident o)
    {
      IDbConnection connection = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Same column list as IncidentSELECT. The WHERE on I.ID below limits the rows to one
        // incident.
        string cmdText = @"/* SWD:IncidentDAOImpl */ SELECT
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
                (SELECT COUNT(NIS.ID) FROM SWD_INC_NOTICE_INF_SERVICES NIS WHERE NIS.NOTICE_ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND NIS.F_DELETED = 'N') AS INFORMED_SERVICE_COUNT_6 ";
        // With one incident ID_1 is constant. The ORDER BY then puts ID_2, ID_4, ID_5 and ID_6 in
        // sequence, so repeated child rows arrive in a fixed order.
        cmd = DBAccess.GetCommand(connection, cmdText + @" FROM SWD_INC_INCIDENTS I
            LEFT JOIN SWD_INC_LOCAL_ATTRIBUTES LA ON LA.INCIDENT_ID = I.ID
            LEFT JOIN SWD_INC_INCIDENT_NOTICES I2N ON I2N.INCIDENT_ID = I.ID AND I2N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_NOTICES N ON N.ID = I2N.NOTICE_ID AND I2N.F_MAIN = 'Y' AND N.F_DELETED = 'N'
            LEFT JOIN SWD_INC_LOCAL_GROUPINGS LG ON (LG.MASTER_INCIDENT_ID = I.ID OR LG.SLAVE_INCIDENT_ID = I.ID) AND LG.F_DELETED = 'N' " +
          " WHERE I.ID = @id ORDER BY ID_1, ID_2, ID_4, ID_5, ID_6");
        // o.Id must be set before the call. It is the only value taken from o to build the query.
        DBAccess.AddParameter("id", o.Id, System.Data.DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        // result also marks that the incident has been read. It stays false until a row has been
        // read into o.
        bool result = false;
        IncidentLocalAttributes localAttributes = null;
        Notice mainNotice = null;

        while (rdr.Read())
        {
          // Only the first row carries new incident data. Later rows repeat the same incident
          // columns and add only child rows.
          if (!result)
          {
            // If the incident read on a row returns false, result stays false, and the next row
            // reads o again through this same branch.
            result = o.Read(rdr, "_1");
            // These lists are created after o.Read, which clears them.
            o.Incident2NoticeList = new List<Incident2Notice>();
            o.IncidentLocalGroupingList = new List<IncidentLocalGrouping>();
            localAttributes = null;
            mainNotice = null;
          }
          if (AddFromJoin(localAttributes, rdr, "id_2", DBAccess))
          {
            localAttributes = new IncidentLocalAttributes();
            // &= evaluates the Read call even when result is already false, so every child is
            // still read. One false Read makes the final result false. Example: true & true &
            // false gives false.
            result &= localAttributes.Read(rdr, "_2");
            localAttributes.Incident = o;
            o.LocalAttributes = localAttributes;
          }
          if (AddFromJoin(o.Incident2NoticeList, rdr, "id_4", DBAccess))
          {
            Incident2Notice x2n = new Incident2Notice();
            result &= x2n.Read(rdr, "_4");
            x2n.Incident = o;
            o.Incident2NoticeList.Add(x2n);
          }
          if (AddFromJoin(o.IncidentLocalGroupingList, rdr, "id_5", DBAccess))
          {
            IncidentLocalGrouping ilg = new IncidentLocalGrouping();
            result &= ilg.Read(rdr, "_5");
            if (ilg.MasterIncidentId == o.Id)
            {
              ilg.MasterIncident = o;
            }
            else if (ilg.SlaveIncidentId == o.Id)
            {
              ilg.SlaveIncident = o;
            }
            o.IncidentLocalGroupingList.Add(ilg);
          }
          if (AddFromJoin(mainNotice, rdr, "id_6", DBAccess))
          {
            mainNotice = new Notice();
            result &= mainNotice.Read(rdr, "_6");
            o.MainNotice = mainNotice;
          }
        }
        // With no rows the loop never runs and false is returned. o is then left as it was.
        return result;
      }
      finally
      {
        if (rdr != null)
        {
          rdr.Dispose();
        }
        cmd.Dispose();
        connection.Dispose();
      }
    }

    /// <summary>
    /// With initialRead true the reader is advanced first, and false is returned when no row
    /// remains. With false the caller has already positioned the reader. columnSuffix selects the
    /// aliased columns, for example "_1" for the standard incident join.
    /// </summary>
    public override bool Read(Incident o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // Example: Read(o, rdr, true, "_1") calls rdr.Read() and returns false at the end of the
      // data. Read(o, rdr, false, "_1") skips that call and reads the current row, so the caller
      // must have called rdr.Read() itself.
      if ((!initialRead) || (rdr.Read()))
      {
        // Receives the same suffix as the columns below, which are each looked up as name plus
        // suffix, such as incident_no_1 for "_1".
        ReadEntityFromReader(o, rdr, columnSuffix);
        // Columns read as long rather than long? are expected to be non-null in every row.
        o.IncidentNo = DBAccess.GetColumnValue<string>(rdr, "incident_no" + columnSuffix);
        o.RelatedIncId = DBAccess.GetColumnValue<long?>(rdr, "related_inc_id" + columnSuffix);
        o.SrcOuId = DBAccess.GetColumnValue<long>(rdr, "src_ou_id" + columnSuffix);
        o.HandlingOuId = DBAccess.GetColumnValue<long>(rdr, "handling_ou_id" + columnSuffix);
        o.AreaOuId = DBAccess.GetColumnValue<long?>(rdr, "area_ou_id" + columnSuffix);
        o.IncidentTypeId = DBAccess.GetColumnValue<long>(rdr, "incident_type" + columnSuffix);
        o.IncidentSubtypeId = DBAccess.GetColumnValue<long>(rdr, "incident_subtype" + columnSuffix);
        // Date columns are read as DateTime?, so a null LOCALIZED or FINISHED becomes null on the
        // entity.
        o.Localized = DBAccess.GetColumnValue<DateTime?>(rdr, "localized" + columnSuffix);
        o.Finished = DBAccess.GetColumnValue<DateTime?>(rdr, "finished" + columnSuffix);
        o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
        o.LocAdmId = DBAccess.GetColumnValue<long?>(rdr, "loc_adm_id" + columnSuffix);
        o.LocDelegature = DBAccess.GetColumnValue<string>(rdr, "loc_delegature_name" + columnSuffix);
        o.LocLocality = DBAccess.GetColumnValue<string>(rdr, "loc_locality" + columnSuffix);
        o.LocSubcity = DBAccess.GetColumnValue<string>(rdr, "loc_subcity_name" + columnSuffix);
        o.LocStreet = DBAccess.GetColumnValue<string>(rdr, "loc_street" + columnSuffix);
        o.LocAddrPoint = DBAccess.GetColumnValue<string>(rdr, "loc_addr_point" + columnSuffix);
        o.LocApartment = DBAccess.GetColumnValue<string>(rdr, "loc_apartment" + columnSuffix);
        o.LocObjectId = DBAccess.GetColumnValue<long?>(rdr, "loc_object_id" + columnSuffix);
        o.LocObjectName = DBAccess.GetColumnValue<string>(rdr, "loc_object_name" + columnSuffix);
        o.LocFloor = DBAccess.GetColumnValue<string>(rdr, "loc_floor" + columnSuffix);
        // The floor level is read as short?, and the coordinates and chainage as double?. This
        // matches the DbType.Int16 and DbType.Double parameters used when saving.
        o.LocFloorLevel = DBAccess.GetColumnValue<short?>(rdr, "loc_floor_level" + columnSuffix);
        o.LocLongitude = DBAccess.GetColumnValue<double?>(rdr, "loc_longitude" + columnSuffix);
        o.LocLatitude = DBAccess.GetColumnValue<double?>(rdr, "loc_latitude" + columnSuffix);
        o.LocRoadNumber = DBAccess.GetColumnValue<string>(rdr, "loc_road_number" + columnSuffix);
        o.LocRoadChainage = DBAccess.GetColumnValue<double?>(rdr, "loc_road_chainage" + columnSuffix);
        o.EwidNo = DBAccess.GetColumnValue<string>(rdr, "ewid_no" + columnSuffix);
        o.Inception = DBAccess.GetColumnValue<DateTime?>(rdr, "inception" + columnSuffix);
        o.Planned = DBAccess.GetColumnValue<DateTime?>(rdr, "planned" + columnSuffix);
        // Flag columns are 'Y'/'N'. Comparing without case sensitivity treats 'y' as true, and
        // anything else, including null, as false.
        o.Combined = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_combined" + columnSuffix), StringComparison.OrdinalIgnoreCase);
        o.RegroupToOuId = DBAccess.GetColumnValue<long?>(rdr, "regroup_to_ou_id" + columnSuffix);
        // The counts come from the COUNT subqueries, which give 0, not null, for an incident
        // without dispatches.
        o.DispatchesCount = DBAccess.GetColumnValue<int>(rdr, "dispatches_count" + columnSuffix);
        o.DispatchedVehiclesCount = DBAccess.GetColumnValue<int>(rdr, "dispatched_vehicles_count" + columnSuffix);
        o.Migrated = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_migration" + columnSuffix), StringComparison.OrdinalIgnoreCase);
        o.MeldunekId = DBAccess.GetColumnValue<long?>(rdr, "meldunek_id" + columnSuffix);
        o.ExSiiN1 = DBAccess.GetColumnValue<long?>(rdr, "ex_sii_n_1" + columnSuffix);
        o.ExSiiN2 = DBAccess.GetColumnValue<long?>(rdr, "ex_sii_n_2" + columnSuffix);
        o.ExSiiS1 = DBAccess.GetColumnValue<string>(rdr, "ex_sii_s_1" + columnSuffix);
        o.ExSiiS2 = DBAccess.GetColumnValue<string>(rdr, "ex_sii_s_2" + columnSuffix);
        o.ExSiiSn1 = DBAccess.GetColumnValue<short?>(rdr, "ex_sii_sn_1" + columnSuffix);
        o.ExSiiSn2 = DBAccess.GetColumnValue<short?>(rdr, "ex_sii_sn_2" + columnSuffix);
        o.DataVersion = DBAccess.GetColumnValue<int?>(rdr, "data_version" + columnSuffix);
        o.DataMetadata = DBAccess.GetColumnValue<string>(rdr, "data_metadata" + columnSuffix);
        o.CprEventId = DBAccess.GetColumnValue<string>(rdr, "cpr_event_id" + columnSuffix);
        o.CprEndpointOuId = DBAccess.GetColumnValue<long?>(rdr, "cpr_endpoint_ou_id" + columnSuffix);
        // These come from the CASE expressions, which always yield 'Y' or 'N'.
        o.HasFlags = DBAccess.GetColumnValue<Char>(rdr, "has_flags" + columnSuffix) == 'Y';
        o.KgInterest = DBAccess.GetColumnValue<Char>(rdr, "kg_interest" + columnSuffix) == 'Y';
        o.KwInterest = DBAccess.GetColumnValue<Char>(rdr, "kw_interest" + columnSuffix) == 'Y';

        // Clear extra navigation props
        o.RelatedIncident = null;
        // LocalAttributes, MainNotice and the two lists cleared here are what the joined loaders
        // rebuild right after this call returns.
        o.LocalAttributes = null;
        o.Meldunek = null;
        o.MainNotice = null;
        o.Incident2NoticeList = null;
        o.NoticeList = null;
        o.IncidentFlagList = null;
        o.DispatchList = null;
        o.DispatchRequestList = null;
        o.DispatchedBSISList = null;
        o.DispatchedMainBSISList = null;
        o.DispatchedCrewList = null;
        o.IncidentDiaryList = null;
        o.GroupedIncidentList = null;
        o.IncidentLocalGroupingList = null;
        o.IncidentVisibilityList = null;
        o.IncidentLinkList = null;
        o.URILinksList = null;
        // Returns true once a row was available, whatever the column values were.
        return true;
      }
      return false;
    }

    /// <summary>
    /// Writes the incident only when it is modified. Each child collection is saved only if it has
    /// been set on the object, so unloaded collections are left alone. All saves share the given
    /// transaction, and the result is false if any save reports false.
    /// </summary>
    public override bool UpdateNet(Incident o, IDbTransaction transaction)
    {
      // Starts true, so an unmodified incident with no child collections set reports success
      // without any database call.
      bool result = true;
      // Only the esModified state makes this method write the incident row itself. Other states
      // skip the Update call but still save the child collections below.
      if (o.State == Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esModified)
      {
        // Update is the base-class write, and it receives the same transaction as every child save
        // below.
        result &= Update(o, transaction);
      }
      // Local attributes are saved after the incident itself.
      if (o.IsLocalAttributesSet())
      {
        // & does not short-circuit, so every later save still runs after a failure. The caller
        // sees false, but the other saves have already gone into the transaction.
        result &= o.LocalAttributes.SaveNet(transaction);
      }
      if (o.IsIncident2NoticeListSet())
      {
        foreach (Incident2Notice x2n in o.Incident2NoticeList)
        {
          result &= x2n.SaveNet(transaction);
        }
      }
      // Only the collections checked in this method are saved. NoticeList, IncidentFlagList,
      // IncidentVisibilityList and IncidentLinkList are not written here.
      if (o.IsDispatchListSet())
      {
        foreach (Dispatch d in o.DispatchList)
        {
          result &= d.SaveNet(transaction);
        }
      }
      if (o.IsIncidentDiaryListSet())
      {
        foreach (IncidentDiary id in o.IncidentDiaryList)
        {
          result &= id.SaveNet(transaction);
        }
      }
      if (o.IsIncidentLocalGroupingListSet())
      {
        foreach (IncidentLocalGrouping ilg in o.IncidentLocalGroupingList)
        {
          result &= ilg.SaveNet(transaction);
        }
      }
      return result;
    }

    /// <summary>
    /// Deletes the incident through the base class and then its loaded children in the same
    /// transaction. Incident2NoticeList, DispatchList, IncidentDiaryList and
    /// IncidentLocalGroupingList must be non-null, or the foreach loops throw.
    /// </summary>
    public override bool Delete(Incident o, IDbTransaction transaction)
    {
      // The incident row is deleted first through the base class, and its result seeds the
      // combined result that the child deletes then AND into.
      bool result = base.Delete(o, transaction);
      // Children never saved (esNew) are skipped. The same rule applies to each loop below.
      if ((o.LocalAttributes != null) && (o.LocalAttributes.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew))
      {
        // The result of this delete is not included in the returned value.
        o.LocalAttributes.Delete(transaction);
      }
      // Example: with three loaded links of which one is esNew, two Delete calls are made. A false
      // from either makes result false.
      foreach (Incident2Notice x2n in o.Incident2NoticeList)
      {
        if (x2n.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          result &= x2n.Delete(transaction);
        }
      }
      // Dispatches are deleted after the notice links, each through its own Delete with the same
      // transaction.
      foreach (Dispatch d in o.DispatchList)
      {
        if (d.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          result &= d.Delete(transaction);
        }
      }
      foreach (IncidentDiary id in o.IncidentDiaryList)
      {
        if (id.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          result &= id.Delete(transaction);
        }
      }
      foreach (IncidentLocalGrouping ilg in o.IncidentLocalGroupingList)
      {
        if (ilg.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          result &= ilg.Delete(transaction);
        }
      }
      return result;
    }

    /// <summary>
    /// Returns a new IncidentDAOImpl, typed as object. CloneDAO receives the new instance as its
    /// target.
    /// </summary>
    public override object Clone()
    {
      // Copies the DAO configuration into a new instance of the same type.
      IncidentDAOImpl result = new IncidentDAOImpl();
      CloneDAO<Obvetor.ObraTix.Model.Entities.Incidents.Incident>(result);
      return result;
    }
    #endregion

    #region virtual IDAOWithIOUProcedures Members
    /// <summary>
    /// Prefix of the stored procedures the base class uses to insert, update and delete incidents.
    /// </summary>
    protected override string GetIOUProcedurePrefix()
    {
      // Must match the stored procedure names in the database, since the base class builds its
      // insert, update and delete calls from this prefix.
      return "SWD_INC_INCIDENTS";
    }

    /// <summary>
    /// Parameter names must match the stored procedure signature. The entity's common columns are
    /// added first by AddProcedureEntityParams.
    /// </summary>
    protected override void AddProcedureParams(Incident o, IDbCommand cmd)
    {
      // Every field that Read loads from SWD_INC_INCIDENTS has a parameter here, except the
      // computed columns. The two counts, HAS_FLAGS, KG_INTEREST and KW_INTEREST come from
      // subqueries and are not written.
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_incident_no", o.IncidentNo, DbType.String, cmd);
      DBAccess.AddParameter("p_related_inc_id", o.RelatedIncId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_src_ou_id", o.SrcOuId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_handling_ou_id", o.HandlingOuId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_area_ou_id", o.AreaOuId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_incident_type", o.IncidentTypeId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_incident_subtype", o.IncidentSubtypeId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_localized", o.Localized, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_finished", o.Finished, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_adm_id", o.LocAdmId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_loc_delegature_name", o.LocDelegature, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_locality", o.LocLocality, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_subcity_name", o.LocSubcity, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_street", o.LocStreet, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_addr_point", o.LocAddrPoint, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_apartment", o.LocApartment, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_object_id", o.LocObjectId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_loc_object_name", o.LocObjectName, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_floor", o.LocFloor, DbType.String, cmd);
      // LocFloorLevel, and ExSiiSn1 and ExSiiSn2 further down, are short? on the entity, matching
      // DbType.Int16 here.
      DBAccess.AddParameter("p_loc_floor_level", o.LocFloorLevel, DbType.Int16, cmd);
      DBAccess.AddParameter("p_loc_longitude", o.LocLongitude, DbType.Double, cmd);
      DBAccess.AddParameter("p_loc_latitude", o.LocLatitude, DbType.Double, cmd);
      DBAccess.AddParameter("p_loc_road_number", o.LocRoadNumber, DbType.String, cmd);
      DBAccess.AddParameter("p_loc_road_chainage", o.LocRoadChainage, DbType.Double, cmd);
      DBAccess.AddParameter("p_ewid_no", o.EwidNo, DbType.String, cmd);
      DBAccess.AddParameter("p_inception", o.Inception, DbType.DateTime, cmd);
      // Boolean flags are passed without a DbType. The helper overload converts them, matching the
      // 'Y'/'N' columns that Read compares against.
      DBAccess.AddParameter("p_f_combined", o.Combined, cmd);
      DBAccess.AddParameter("p_regroup_to_ou_id", o.RegroupToOuId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_planned", o.Planned, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_meldunek_id", o.MeldunekId, DbType.Int64, cmd);

      DBAccess.AddParameter("p_f_migration", o.Migrated, cmd);
      DBAccess.AddParameter("p_ex_sii_n_1", o.ExSiiN1, DbType.Int64, cmd);
      DBAccess.AddParameter("p_ex_sii_n_2", o.ExSiiN2, DbType.Int64, cmd);
      DBAccess.AddParameter("p_ex_sii_s_1", o.ExSiiS1, DbType.String, cmd);
      DBAccess.AddParameter("p_ex_sii_s_2", o.ExSiiS2, DbType.String, cmd);
      DBAccess.AddParameter("p_ex_sii_sn_1", o.ExSiiSn1, DbType.Int16, cmd);
      DBAccess.AddParameter("p_ex_sii_sn_2", o.ExSiiSn2, DbType.Int16, cmd);
      // DataVersion is int? on the entity and is sent as Int32.
      DBAccess.AddParameter("p_data_version", o.DataVersion, DbType.Int32, cmd);
      DBAccess.AddParameter("p_data_metadata", o.DataMetadata, DbType.String, cmd);
      DBAccess.AddParameter("p_cpr_event_id", o.CprEventId, DbType.String, cmd);
      DBAccess.AddParameter("p_cpr_endpoint_ou_id", o.CprEndpointOuId, DbType.Int64, cmd);

    }
    #endregion

  }
}
