/*
 * Loads map features from Oracle: OU positions and details, KOG objects, SIS units with a GPS or
 * OU-address position, reports and incidents. Each result row becomes a feature object through its
 * LoadData. Every query method takes a connection and fills the {AUX_…} slots of its SQL template
 * with a GetCoordsFilter condition and the conditions its filter object renders. It then passes
 * the final text to WriteSqlToFile, binds @ parameters, reads the rows and disposes reader,
 * command and connection in finally. Filter fields must get their columns through Set before
 * GetSqlCondition runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.ObraTix.Services.Implementation;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.Devices.Enums;

namespace Obvetor.ObraTix.ServicesOracle.Implementation
{
    /// <summary>
    /// Two kinds of placeholder appear in the templates. Brace tokens such as {AUX_WHERE_SECTION},
    /// {GPS} and {OU} are replaced in the SQL string before the command is created. Names after @
    /// stay in the text and are bound as command parameters afterwards. Changing a template
    /// therefore means keeping both the Replace calls and the AddParameter calls of that method in
    /// step with it.
    /// </summary>
    public class MapsServiceOracleImpl : MapsServiceImpl
    {
        #region Public methods implementing abstract members of MapsServiceImpl

        /// <summary>
        /// Returns the longitude and latitude of one OU's main address contact, or null when no row
        /// comes back. Every join except oupsp is inner, so the unit needs all of these: a
        /// non-deleted address link, an institution contact object and a main address contact of
        /// address type. A unit whose stored position fails GetCoordsFilter also gives null,
        /// because that condition sits in the same WHERE clause. Only the first row read is used;
        /// any further rows are ignored.
        /// </summary>
        public override GeoPoint GetOuCoords(long ouId)
        {
            // The connection is obtained before the try block, so finally can dispose it without a
            // null check. The command and reader start as null because an exception may occur
            // before either exists.
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT
                        con.longitude AS ou_longitude,
                        con.latitude AS ou_latitude
                    FROM swd_ou_organization_units ou
                        JOIN swd_ou_address ouadr
                            ON ouadr.ou_id = ou.id
                            AND ouadr.f_deleted = 'N'
                        JOIN swd_pd_contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        JOIN swd_pd_contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN swd_ou_psp oupsp
                            ON oupsp.ou_id = ou.id
                            AND oupsp.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND ou.f_deleted = 'N' 
                        {AUX_WHERE_SECTION} ";

                // Kryteria lokalizacji jednostek
                string auxWhereCondition = "AND " + GetCoordsFilter("con", "longitude", "latitude");

                // Kryteria jednostek
                SqlFieldInfo ouIdField = new SqlFieldInfo();
                // Binding the field to ou.id must come before GetSqlCondition. The condition is
                // then rendered for a one-element id array, so the id limits the query to the
                // requested unit.
                ouIdField.Set("ou.id");
                // The id condition is appended straight after the coordinate filter with only "AND
                // " between them. The coordinate fragment is never empty here.
                auxWhereCondition = auxWhereCondition + "AND " + ouIdField.GetSqlCondition(new long[] { ouId }, "AND");

                // After this replacement no brace token is left. The only remaining placeholders
                // are @con_obj_kind_institution and @con_type_address, and the next lines bind
                // both.
                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereCondition);

                WriteSqlToFile("psp_ora_ou_coords.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // Both enum values are cast to long to match DbType.Int64. The contact object must
                // be of institution kind and the contact of address type, or the inner joins drop
                // the row.
                DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, sqlCommand);
                
                sqlReader = DBAccess.GetReader(sqlCommand);
                // The reader is advanced once. With no row the method returns null instead of
                // throwing, so callers must handle a missing position.
                if (sqlReader.Read())
                {
                    // The values are read by the column aliases given in the select list. They are
                    // passed to GeoPoint longitude first, then latitude.
                    var longitude = DBAccess.GetColumnValue<double>(sqlReader, "ou_longitude");
                    var latitude = DBAccess.GetColumnValue<double>(sqlReader, "ou_latitude");

                    return new GeoPoint(longitude, latitude);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                // Disposal runs in reverse order of creation: reader, then command, then
                // connection. The null checks cover the case where an exception was thrown before
                // the command or reader was created.
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Always throws NotImplementedException. No BSIS id is ever returned from a dispatch id by
        /// this class.
        /// </summary>
        public override long? GetBsisIdByDispatchId(long dispatchId)
        {
            throw new NotImplementedException("3.0 ma mądrzejszy sposób na odświeżanie BSIS State...");
        }

        /// <summary>
        /// Always throws NotImplementedException, so no list of BSIS ids is built for an incident
        /// here.
        /// </summary>
        public override List<long> GetBsisIdsByIncidentId(long incidentId)
        {
            throw new NotImplementedException("3.0 ma mądrzejszy sposób na odświeżanie BSIS State...");
        }

        /// <summary>
        /// Lists active OUs with their main address position, cryptonym, channel and three optional
        /// phone or DSP contacts. An OU is active when it is not deleted and its date_to is null or
        /// later than the current UTC time. The address link, contact object and main address
        /// contact are inner joins, so units without them are left out. The three contact joins and
        /// oupsp are left joins that give nulls when absent. Without DISTINCT, two matching main
        /// contacts of one kind give two rows for the same unit.
        /// </summary>
        public override List<PspOuFeature> GetOuFeatures(OuFilter filter)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT *
                    FROM
                    (SELECT
                        ou.id AS ou_id,
                        ou.name AS ou_name,
                        ou.ou_nr AS ou_nr,
                        ou.type_id AS ou_type_id,
                        ou.f_ksrg AS ou_ksrg,
                        oupsp.cryptonym AS ou_cryptonym,
                        oupsp.rctcss_channel AS ou_channel,
                        con.longitude AS ou_longitude,
                        con.latitude AS ou_latitude,
                        management_con.value || CASE WHEN management_con.value_2 IS NULL THEN '' ELSE ' wew. ' || management_con.value_2 END AS ou_managament_station,
                        central_con.value || CASE WHEN central_con.value_2 IS NULL THEN '' ELSE ' wew. ' || central_con.value_2 END AS ou_central,
                        dsp_con.value AS ou_dsp
                    FROM swd_ou_organization_units ou
                        JOIN swd_ou_address ouadr
                            ON ouadr.ou_id = ou.id
                            AND ouadr.f_deleted = 'N'
                        JOIN swd_pd_contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        JOIN swd_pd_contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN swd_pd_contacts management_con
                            ON management_con.contact_object_id = conobj.id
                            AND management_con.f_deleted = 'N'
                            AND management_con.f_main_contact = 'Y'
                            AND management_con.contact_type_cat_id = @con_type_phone
                            AND management_con.contact_subtype_cat_id = @con_subtype_management_station
                        LEFT JOIN swd_pd_contacts central_con
                            ON central_con.contact_object_id = conobj.id
                            AND central_con.f_deleted = 'N'
                            AND central_con.f_main_contact = 'Y'
                            AND central_con.contact_type_cat_id = @con_type_phone
                            AND central_con.contact_subtype_cat_id = @con_subtype_central
                        LEFT JOIN swd_pd_contacts dsp_con
                            ON dsp_con.contact_object_id = conobj.id
                            AND dsp_con.f_deleted = 'N'
                            AND dsp_con.f_main_contact = 'Y'
                            AND dsp_con.contact_type_cat_id = @con_type_dsp
                            AND dsp_con.contact_subtype_cat_id = @con_subtype_dsp_alarm
                        LEFT JOIN swd_ou_psp oupsp
                            ON oupsp.ou_id = ou.id
                            AND oupsp.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND ou.f_deleted = 'N' AND (ou.date_to IS NULL OR ou.date_to > SYS_EXTRACT_UTC(CURRENT_TIMESTAMP))
                        {AUX_WHERE_SECTION}
                    ) tab 
                    WHERE rownum <= @max_rows ";

                // Kryteria lokalizacji OU
                string auxWhereCondition = "AND " + GetCoordsFilter("con", "longitude", "latitude");

                // Kryteria jednostek
                filter.IdField.Set("ou.id");
                // The filter's own id field and its OU section both point at ou.id, and the OU
                // section's type field points at ou.type_id. All criteria therefore render against
                // the same unit row of the inner query.
                filter.OuSection.IdField.Set("ou.id");
                filter.OuSection.TypeField.Set("ou.type_id");
                // GetSqlCondition renders every criterion set on the filter in Oracle syntax. An
                // empty result adds nothing. Otherwise it is joined to the coordinate filter with
                // "AND ", so unit criteria and position always both apply.
                string whereCondition = filter.GetSqlCondition(DbProviderKind.Oracle);
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    auxWhereCondition = auxWhereCondition + "AND " + whereCondition;
                }

                // This is the only brace token in the OU template. After this line the remaining
                // placeholders are @max_rows and the seven contact parameters bound below.
                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereCondition);

                WriteSqlToFile("psp_ora_ou.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // The limit is one more than MaxRows: with MaxRows 500 the outer query keeps
                // rownum <= 501, so the list can hold one row above the configured limit. rownum
                // is checked in the outer query, on rows the inner query has already produced. The
                // inner query has no ORDER BY, so which rows survive when there are more is not
                // fixed.
                DBAccess.AddParameter("max_rows", filter != null ? filter.GeneralSection.MaxRows + 1 : 10000, DbType.Int32, sqlCommand);
                DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, sqlCommand);
                // Each type and subtype used by the three left-joined contact aliases is bound
                // here. Every @ name in the template must get a value, or the command fails when
                // it runs.
                DBAccess.AddParameter("con_type_phone", (long)ContactType.Phone, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_type_dsp", (long)ContactType.DSP, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_subtype_management_station", (long)ContactSubType.ManagamentStation, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_subtype_central", (long)ContactSubType.Central, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_subtype_dsp_alarm", (long)ContactSubType.DSPAlarm, DbType.Int64, sqlCommand);

                // The list is created before reading and returned even when no row matches.
                // Callers get an empty list, never null, on a successful query.
                List<PspOuFeature> result = new List<PspOuFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new PspOuFeature();
                    // Each row goes to a fresh feature's LoadData together with DBAccess and the
                    // open reader. Features keep the order the database returns, which is not
                    // specified because there is no ORDER BY.
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Lists KOG objects with type name, supporting OU name and the names of four
        /// administrative ancestors. The ancestors come from SWD_GEO_GET_PARENT_ID_BY_LEVEL at
        /// levels 40, 50, 60 and 80. Those four joins are inner, so an object lacking a non-deleted
        /// ancestor at any of these levels is left out. The left join to kogcdv yields one row per
        /// linked dictionary value; none of its columns are selected, so DISTINCT folds those rows
        /// back to one per object before rownum counts them.
        /// </summary>
        public override List<PspKogFeature> GetKogFeatures(KogFilter filter)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT *
                    FROM
                    (SELECT DISTINCT
                        kog.id AS kog_id,
                        dv.name AS kog_type_name,
                        kog.object_name AS kog_name,
                        kog.building_number AS kog_building_number,
                        kog.apartment_number AS kog_apartment_number,
                        kog.longitude AS kog_longitude,
                        kog.latitude AS kog_latitude,
                        dsadm.name AS kog_district,
                        cmadm.name AS kog_commune,
                        ctadm.name AS kog_locality,
                        stadm.name AS kog_street,
                        ou.name AS kog_ou_name
                    FROM swd_geo_kog kog
                        LEFT JOIN swd_cat_dictionary_values dv
                            ON dv.id = kog.type_id
                            AND dv.f_deleted = 'N'
                        LEFT JOIN swd_ou_organization_units ou
                            ON ou.id = kog.supporting_ou_id
                            AND ou.f_deleted = 'N'
                        LEFT JOIN swd_geo_kog_2_cat_dict_values kogcdv
                            ON kogcdv.kog_id = kog.id
                            AND kogcdv.f_deleted = 'N'
                        JOIN swd_geo_adm dsadm
                            ON dsadm.id = SWD_GEO_GET_PARENT_ID_BY_LEVEL(kog.adm_id, 40)
                            AND dsadm.f_deleted = 'N'
                        JOIN swd_geo_adm cmadm
                            ON cmadm.id = SWD_GEO_GET_PARENT_ID_BY_LEVEL(kog.adm_id, 50)
                            AND cmadm.f_deleted = 'N'
                        JOIN swd_geo_adm ctadm
                            ON ctadm.id = SWD_GEO_GET_PARENT_ID_BY_LEVEL(kog.adm_id, 60)
                            AND ctadm.f_deleted = 'N'
                        JOIN swd_geo_adm stadm
                            ON stadm.id = SWD_GEO_GET_PARENT_ID_BY_LEVEL(kog.adm_id, 80)
                            AND stadm.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND kog.f_deleted = 'N'
                        {AUX_WHERE_SECTION}
                    ) tab
                    WHERE rownum <= @max_rows ";

                // Kryteria lokalizacji KOG
                string auxWhereCondition = "AND " + GetCoordsFilter("kog", "longitude", "latitude");

                // Kryteria KOG
                filter.IdField.Set("kog.id");
                // Name and description criteria bind to kog columns. The flag criterion binds to
                // kogcdv.dictionary_value_id, so an object passes when any one of its linked
                // values satisfies the rendered condition.
                filter.KogSection.NameField.Set("kog.object_name");
                filter.KogSection.DescriptionField.Set("kog.description");
                filter.KogSection.FlagField.Set("kogcdv.dictionary_value_id");
                // The same rendering rule as in the OU query applies: empty text adds nothing,
                // anything else is appended after the coordinate filter with "AND ".
                string whereCondition = filter.GetSqlCondition(DbProviderKind.Oracle);
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    auxWhereCondition = auxWhereCondition + "AND " + whereCondition;
                }

                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereCondition);

                WriteSqlToFile("psp_ora_kog.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // Only max_rows is bound because neither the KOG template nor the conditions this
                // method appends carry another @ name. The limit follows the same MaxRows + 1
                // rule.
                DBAccess.AddParameter("max_rows", filter != null ? filter.GeneralSection.MaxRows + 1 : 10000, DbType.Int32, sqlCommand);

                List<PspKogFeature> result = new List<PspKogFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new PspKogFeature();
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Lists SIS units with their owning OU and state counters. Each row also carries vehicle
        /// crew capacity, the number of in-use crews and the incident of the state's dispatch.
        /// Position columns and several joins depend on the filter and are spliced into five
        /// {AUX_…} slots. GROUP BY must list every non-aggregate select expression, so each
        /// expression added to the select slot is repeated verbatim in the group slot. Units count
        /// when sis.f_deleted is 'N' or null.
        /// </summary>
        public override List<GalneniaSisFeature> GetSisFeatures(SisFilter filter)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT *
                    FROM
                    (SELECT
                        sis.id AS sis_id,
                        sis.eq_name AS sis_name,
                        sis.cryptonym AS sis_cryptonym,
                        sis.operative_no AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        ou.id AS sis_ou_id,
                        ou.ou_nr AS sis_ou_nr,
                        ou.name AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.crew_count AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                        {AUX_SELECT_SECTION}
                    FROM swd_bsis_bsis sis
                        JOIN swd_ou_organization_units ou
                            ON ou.id = sis.user_ou_id
                            AND ou.f_deleted = 'N'
                        LEFT JOIN swd_bsis_states sisst
                            ON sisst.bsis_id = sis.id
                            AND sisst.f_deleted = 'N'
                        LEFT JOIN swd_inc_dispatches dsp
                            ON dsp.id = sisst.dispatch_id
                            AND dsp.f_deleted = 'N'
                        LEFT JOIN swd_inc_incidents inc
                            ON inc.id = dsp.incident_id
                            AND inc.f_deleted = 'N'
                        LEFT JOIN swd_cat_dictionary_values dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        LEFT JOIN swd_ou_organization_units outmp
                            ON outmp.id = sisst.tmp_user_ou_id
                            AND outmp.f_deleted = 'N'
                        LEFT JOIN swd_ou_address ouadr
                            ON ouadr.ou_id = outmp.id
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN swd_bsis_vehicles sisvh
                            ON sisvh.bsis_id = sis.ID
                            AND sisvh.f_deleted = 'N'
                        LEFT JOIN swd_bsis_eq_crews siscr
                            ON siscr.bsis_vehicle_id = sis.id
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                        {AUX_FROM_SECTION}
                    WHERE (1 = 1)
                        AND (sis.f_deleted = 'N' OR sis.f_deleted IS NULL)
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.eq_name,
                        sis.cryptonym,
                        sis.operative_no,
                        dv.name,
                        ou.id,
                        ou.ou_nr,
                        ou.name,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.crew_count,
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description
                        {AUX_GROUP_SECTION}
                    {AUX_HAVING_SECTION} 
                    ) tab
                    WHERE rownum <= @max_rows ";

                // All five slots start empty. A slot that no branch fills is replaced with an
                // empty string, and the fixed template stays valid SQL.
                string auxSelectSection = string.Empty;
                string auxFromSection = string.Empty;
                string auxWhereSection = string.Empty;
                string auxGroupSection = string.Empty;
                string auxHavingSection = string.Empty;

                // Sekcja uzupełniająca select
                if ((filter.Mode == SwdFilterMode.Identifiers || filter.SisSection.PositionSource == SisPositionSource.Both))
                {
                    // The three flag combinations add identical device joins and differ only in
                    // the owner condition. When ChildSisEnabled and OtherSisEnabled are both true,
                    // none of them runs, so no device join or owner condition is added. devc and
                    // dev are left joins, so a unit with no enabled, configured GPS device has a
                    // null dev.rec_owner and passes all three conditions.
                    if (!filter.SisSection.ChildSisEnabled && !filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                            LEFT JOIN swd_dev_device_capabilities devc
                                ON devc.entity_id = sis.id
                                AND devc.f_deleted = 'N'
                                AND devc.cap_kind = @cap_kind_gps
                            LEFT JOIN swd_dev_devices dev
                                ON dev.id = devc.device_id
                                AND dev.f_deleted = 'N'
                                AND dev.f_enabled = 'Y'
                                AND dev.f_configured = 'Y' ";
                        // Only devices whose rec_owner is null or equals @db_prod, taken from
                        // DataFramework.DBProd, are admitted.
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod) ";
                    }
                    else if (filter.SisSection.ChildSisEnabled && !filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                            LEFT JOIN swd_dev_device_capabilities devc
                                ON devc.entity_id = sis.id
                                AND devc.f_deleted = 'N'
                                AND devc.cap_kind = @cap_kind_gps
                            LEFT JOIN swd_dev_devices dev
                                ON dev.id = devc.device_id
                                AND dev.f_deleted = 'N'
                                AND dev.f_enabled = 'Y'
                                AND dev.f_configured = 'Y' ";
                        // Other owners are admitted too when swd_ou_parent lists @ou_id, the
                        // logged-in user's OU, as a parent of the unit's owning OU.
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod OR EXISTS(SELECT 1 FROM swd_ou_parent oupar WHERE oupar.ou_id = ou.id AND oupar.ou_parent_id = @ou_id)) ";
                    }
                    else if (!filter.SisSection.ChildSisEnabled && filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                            LEFT JOIN swd_dev_device_capabilities devc
                                ON devc.entity_id = sis.id
                                AND devc.f_deleted = 'N'
                                AND devc.cap_kind = @cap_kind_gps
                            LEFT JOIN swd_dev_devices dev
                                ON dev.id = devc.device_id
                                AND dev.f_deleted = 'N'
                                AND dev.f_enabled = 'Y'
                                AND dev.f_configured = 'Y' ";
                        // The reverse case: other owners are admitted when swd_ou_parent has no
                        // row linking the unit's owning OU to the logged-in user's OU.
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod OR NOT EXISTS(SELECT 1 FROM swd_ou_parent oupar WHERE oupar.ou_id = ou.id AND oupar.ou_parent_id = @ou_id)) ";
                    }

                        // Longitude and latitude are each taken from geopos when its longitude or
                        // latitude is set, otherwise from the address contact. gps_outdated is 'Y'
                        // only when valid_to is earlier than the current UTC time. A null
                        // valid_to, including the case of no geopos row, gives 'N'.
                        auxSelectSection = auxSelectSection + @",
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time, 
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data";

                        // These joins follow the device joins at the end of the fixed FROM list,
                        // so ouadr is already in scope for conobj. The geopos join is left, which
                        // keeps units without GPS so that the address can stand in for them.
                        auxFromSection = auxFromSection + @"LEFT JOIN swd_dev_geopos_local gpos
                              ON gpos.object_id = sis.id
                              AND gpos.f_deleted = 'N'
                          LEFT JOIN swd_pd_contact_objects conobj
                              ON conobj.id = ouadr.contact_object_id
                              AND conobj.f_deleted = 'N'
                              AND conobj.contact_object_kind = @con_obj_kind_institution
                          LEFT JOIN swd_pd_contacts con
                              ON con.contact_object_id = conobj.id
                              AND con.f_deleted = 'N'
                              AND con.f_main_contact = 'Y'
                              AND con.contact_type_cat_id = @con_type_address ";

                        // A row passes when either the GPS position or the OU address fits
                        // GetCoordsFilter. The parentheses keep the OR from mixing with the
                        // surrounding ANDs. Example: GPS outside the filter but address inside
                        // keeps the row, and the position shown is still the GPS one, because
                        // COALESCE prefers it.
                        auxWhereSection = auxWhereSection + "AND (" + GetCoordsFilter("gpos", "longitude", "latitude") + " OR " + GetCoordsFilter("con", "longitude", "latitude") + ") ";

                        // This slot mirrors the select list expression for expression, including
                        // both CASE expressions, so the grouping accepts every selected column. A
                        // change to one list needs the same change in the other.
                        auxGroupSection = auxGroupSection + @",
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time, 
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END, 
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data";
                }
                else if (filter.SisSection.PositionSource == SisPositionSource.GPS)
                {
                    // The GPS branch picks its device joins and owner condition by the same three
                    // flag combinations as the branch above.
                    if (!filter.SisSection.ChildSisEnabled && !filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                                LEFT JOIN swd_dev_device_capabilities devc
                                    ON devc.entity_id = sis.id
                                    AND devc.f_deleted = 'N'
                                    AND devc.cap_kind = @cap_kind_gps
                                LEFT JOIN swd_dev_devices dev
                                    ON dev.id = devc.device_id
                                    AND dev.f_deleted = 'N'
                                    AND dev.f_enabled = 'Y'
                                    AND dev.f_configured = 'Y' ";
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod) ";
                    }
                    else if (filter.SisSection.ChildSisEnabled && !filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                                LEFT JOIN swd_dev_device_capabilities devc
                                    ON devc.entity_id = sis.id
                                    AND devc.f_deleted = 'N'
                                    AND devc.cap_kind = @cap_kind_gps
                                LEFT JOIN swd_dev_devices dev
                                    ON dev.id = devc.device_id
                                    AND dev.f_deleted = 'N'
                                    AND dev.f_enabled = 'Y'
                                    AND dev.f_configured = 'Y' ";
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod OR EXISTS(SELECT 1 FROM swd_ou_parent oupar WHERE oupar.ou_id = ou.id AND oupar.ou_parent_id = @ou_id)) ";
                    }
                    else if (!filter.SisSection.ChildSisEnabled && filter.SisSection.OtherSisEnabled)
                    {
                        auxFromSection = @"
                                LEFT JOIN swd_dev_device_capabilities devc
                                    ON devc.entity_id = sis.id
                                    AND devc.f_deleted = 'N'
                                    AND devc.cap_kind = @cap_kind_gps
                                LEFT JOIN swd_dev_devices dev
                                    ON dev.id = devc.device_id
                                    AND dev.f_deleted = 'N'
                                    AND dev.f_enabled = 'Y'
                                    AND dev.f_configured = 'Y' ";
                        auxWhereSection = auxWhereSection + "AND (dev.rec_owner IS NULL OR dev.rec_owner = @db_prod OR NOT EXISTS(SELECT 1 FROM swd_ou_parent oupar WHERE oupar.ou_id = ou.id AND oupar.ou_parent_id = @ou_id)) ";
                    }

                        // The source column is the constant '{GPS}' here, since only rows with a
                        // geopos position can reach the result in this branch.
                        auxSelectSection = auxSelectSection + @",
                            gpos.longitude AS sis_longitude,
                            gpos.latitude AS sis_latitude,
                            '{GPS}' AS sis_pos_source,
                            gpos.speed AS gps_speed,
                            gpos.course AS gps_course,
                            gpos.loc_accuracy AS gps_accuracy,
                            gpos.gps_time AS gps_time, 
                            CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END AS gps_outdated, 
                            gpos.object_id AS gps_sis_id, 
                            gpos.object_name AS gps_sis_name, 
                            gpos.object_data AS gps_sis_data";

                        // The geopos join is inner, so units without a non-deleted local GPS row
                        // drop out. No address joins are added, and no con alias exists in this
                        // branch.
                        auxFromSection = auxFromSection + @"JOIN swd_dev_geopos_local gpos
                                  ON gpos.object_id = sis.id
                                  AND gpos.f_deleted = 'N' ";

                        // Only the GPS coordinates are filtered. The address is not consulted at
                        // all in this branch.
                        auxWhereSection = auxWhereSection + "AND " + GetCoordsFilter("gpos", "longitude", "latitude");

                        // This list matches the GPS select slot above so that every non-aggregate
                        // expression is grouped.
                        auxGroupSection = auxGroupSection + @",
                            gpos.longitude,
                            gpos.latitude,
                            '{GPS}',
                            gpos.speed,
                            gpos.course,
                            gpos.loc_accuracy,
                            gpos.gps_time,
                            CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END, 
                            gpos.object_id, 
                            gpos.object_name,
                            gpos.object_data";
                }
                else if (filter.SisSection.PositionSource == SisPositionSource.OU)
                {
                        // The GPS columns are selected as NULL so that the column set matches the
                        // other branches for LoadData. No device join is added, so this branch has
                        // no owner condition and no @cap_kind_gps, @db_prod or @ou_id.
                        auxSelectSection = auxSelectSection + @",
                            con.longitude AS sis_longitude,
                            con.latitude AS sis_latitude,
                            '{OU}' AS sis_pos_source,
                            NULL AS gps_speed,
                            NULL AS gps_course,
                            NULL AS gps_accuracy,
                            NULL AS gps_time, 
                            NULL AS gps_outdated, 
                            NULL AS gps_sis_id, 
                            NULL AS gps_sis_name, 
                            NULL AS gps_sis_data";

                        // The contact-object and contact joins are inner. outmp and ouadr are left
                        // joins in the fixed FROM, so a unit with no temporary OU has a null
                        // ouadr.contact_object_id and is dropped here. A unit whose temporary OU
                        // lacks a main address contact is dropped as well.
                        auxFromSection = auxFromSection + @"JOIN swd_pd_contact_objects conobj
                                  ON conobj.id = ouadr.contact_object_id
                                  AND conobj.f_deleted = 'N'
                                  AND conobj.contact_object_kind = @con_obj_kind_institution
                              JOIN swd_pd_contacts con
                                  ON con.contact_object_id = conobj.id
                                  AND con.f_deleted = 'N'
                                  AND con.f_main_contact = 'Y'
                                  AND con.contact_type_cat_id = @con_type_address ";

                        // NOT IN removes every unit that has any non-deleted geopos row. The OU
                        // source therefore lists only units without a GPS position, and the two
                        // single-source modes never return the same unit.
                        auxWhereSection = auxWhereSection + "AND " + GetCoordsFilter("con", "longitude", "latitude") + "AND sis.id NOT IN (SELECT object_id FROM swd_dev_geopos_local WHERE f_deleted = 'N') ";

                        // Only three expressions are added: the NULL columns are constants and
                        // need no grouping.
                        auxGroupSection = auxGroupSection + @",
                            con.longitude,
                            con.latitude,
                            '{OU}'";
                }
                
                // Kryteria jednostek
                if(filter != null) {
                    // The fields are bound to sis.id, sis.bsis_cat_id, ou.id and ou.type_id before
                    // GetSqlCondition renders them. The OU criteria therefore test the owning OU,
                    // not the temporary one.
                    filter.IdField.Set("sis.id");
                    filter.SisSection.CategoryField.Set("sis.bsis_cat_id");
                    filter.OuSection.IdField.Set("ou.id");
                    filter.OuSection.TypeField.Set("ou.type_id");
                }
                string whereCondition = filter.GetSqlCondition(DbProviderKind.Oracle);
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    auxWhereSection = auxWhereSection + "AND " + whereCondition;
                }

                // These state criteria apply only in Filter mode. sisst is a left join, so a unit
                // with no state row has null counters and fails every comparison below. Such units
                // drop out as soon as any action or withdraw state is chosen. Enum values not
                // listed in a switch add nothing.
                if (filter.Mode == SwdFilterMode.Filter)
                {
                    switch (filter.SisSection.ActionState)
                    {
                        case SisActionState.InBase:
                            auxWhereSection = auxWhereSection + "AND sisst.no_action = 0 ";
                            break;
                        case SisActionState.InAction:
                            auxWhereSection = auxWhereSection + "AND sisst.no_action > 0 ";
                            break;
                    }

                    switch (filter.SisSection.WithdrawState)
                    {
                        case SisWithdrawState.Operational:
                            auxWhereSection = auxWhereSection + "AND sisst.no_available > 0 ";
                            break;
                        case SisWithdrawState.Withdrawn:
                            auxWhereSection = auxWhereSection + "AND sisst.no_available = 0 ";
                            break;
                    }

                    // The staff test counts in-use crews, and that count exists only after
                    // grouping, so it goes into the HAVING slot after the GROUP BY list rather
                    // than into WHERE.
                    switch (filter.SisSection.StaffState)
                    {
                        case SisStaffState.Staffed:
                            auxHavingSection = auxHavingSection + "HAVING COUNT(siscr.id) > 0 ";
                            break;
                        case SisStaffState.NotStaffed:
                            auxHavingSection = auxHavingSection + "HAVING COUNT(siscr.id) = 0 ";
                            break;
                    }
                }

                // The slots are filled before the tokens are replaced, because the spliced select
                // and group text itself contains {GPS} and {OU}. Reversing the order would leave
                // those tokens in the SQL.
                sql = sql.Replace("{AUX_SELECT_SECTION}", auxSelectSection);
                sql = sql.Replace("{AUX_FROM_SECTION}", auxFromSection);
                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereSection);
                sql = sql.Replace("{AUX_GROUP_SECTION}", auxGroupSection);
                sql = sql.Replace("{AUX_HAVING_SECTION}", auxHavingSection);

                // ToName output lands between the single quotes already in the templates, so each
                // source becomes a string literal in both the select and the group list.
                sql = sql.Replace("{GPS}", SisPositionSource.GPS.ToName());
                sql = sql.Replace("{OU}", SisPositionSource.OU.ToName());
                sql = sql.Replace("{NONE}", "None");

                WriteSqlToFile("psp_ora_sis.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // The limit follows the MaxRows + 1 rule. Because the text varies with the filter,
                // each parameter below is bound only when its @ name survives in the final SQL. In
                // the OU branch, for example, @cap_kind_gps is absent and is not bound.
                DBAccess.AddParameter("max_rows", filter != null ? filter.GeneralSection.MaxRows + 1 : 10000, DbType.Int32, sqlCommand);

                if (sql.Contains("@con_obj_kind_institution"))
                {
                    DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, sqlCommand);
                }

                if (sql.Contains("@con_type_address"))
                {
                    DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, sqlCommand);
                }

                if (sql.Contains("@cap_kind_gps"))
                {
                    DBAccess.AddParameter("cap_kind_gps", (long)DeviceCapabilityKind.GPS, DbType.Int64, sqlCommand);
                }

                if (sql.Contains("@db_prod"))
                {
                    // db_prod is bound as Int32, unlike the Int64 ids around it, and must match
                    // DataFramework.DBProd's value.
                    DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, sqlCommand);
                }

                if (sql.Contains("@ou_id"))
                {
                    // The logged-in user's OU id is bound only for the child and other modes, the
                    // only text that contains @ou_id.
                    DBAccess.AddParameter("ou_id", DataFramework.LoggedUser.OUId, DbType.Int64, sqlCommand);
                }
                List<GalneniaSisFeature> result = new List<GalneniaSisFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new GalneniaSisFeature();
                    // One GalneniaSisFeature is built per grouped row. Rows come back in database
                    // order, as there is no ORDER BY.
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Always throws NotImplementedException; no features are returned.
        /// </summary>
        public override List<GalneniaSisFeature> GetOtherSisFeatures(SisFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        /// <summary>
        /// Lists the vehicle units dispatched to one incident. These are the top-level vehicle
        /// entries (dispatched_bsis_parent null) of its non-deleted dispatches. Unit, vehicle,
        /// category, owning OU and state are all inner joins, so each must exist and not be
        /// deleted. The position uses the same GPS-or-temporary-OU-address rule as the Both mode,
        /// and no rownum limit applies, so every matching unit is returned.
        /// </summary>
        public override List<GalneniaSisFeature> GetSisFeaturesByIncId(string incId)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT
                        sis.id AS sis_id,
                        sis.eq_name AS sis_name,
                        sis.cryptonym AS sis_cryptonym,
                        sis.operative_no AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        ou.id AS sis_ou_id,
                        ou.ou_nr AS sis_ou_nr,
                        ou.name AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.crew_count AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data,						
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                    FROM swd_inc_incidents inc
                        JOIN swd_inc_dispatches dsp
                            ON dsp.incident_id = inc.id
                            AND dsp.f_deleted = 'N'
                        JOIN swd_inc_dispatched_bsis dspsis
                            ON dspsis.dispatch_id = dsp.id
                            AND dspsis.f_deleted = 'N'
                            AND dspsis.bsis_type = @sis_type_vehicles
                            AND dspsis.dispatched_bsis_parent IS NULL
                        JOIN swd_bsis_bsis sis
                            ON sis.id = dspsis.bsis_id
                            AND sis.f_deleted = 'N'
                            AND sis.bsis_type = @sis_type_vehicles
                        JOIN swd_bsis_vehicles sisvh
                            ON sisvh.bsis_id = sis.id
                            AND sisvh.f_deleted = 'N'
                        JOIN SWD_CAT_DICTIONARY_VALUES dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        JOIN swd_ou_organization_units ou
                            ON ou.id = sis.user_ou_id
                            AND ou.f_deleted = 'N'
                        JOIN swd_bsis_states sisst
                            ON sisst.bsis_id = sis.id
                            AND sisst.f_deleted = 'N'
                        LEFT JOIN swd_dev_geopos_local gpos
                            ON gpos.object_id = sis.id
                            AND gpos.f_deleted = 'N'
                        LEFT JOIN swd_ou_organization_units outmp
                            ON outmp.id = sisst.tmp_user_ou_id
                            AND outmp.f_deleted = 'N'
                        LEFT JOIN swd_ou_address ouadr
                            ON ouadr.ou_id = outmp.id
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN swd_pd_contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        LEFT JOIN swd_pd_contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN swd_bsis_eq_crews siscr
                            ON siscr.bsis_vehicle_id = sis.id
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                    WHERE (1 = 1)
                        AND inc.id = @inc_id
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.eq_name,
                        sis.cryptonym,
                        sis.operative_no,
                        dv.name,
                        ou.id,
                        ou.ou_nr,
                        ou.name,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.crew_count,
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END,
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data,						
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description";

                // Wynikowe kryteria wybierania zasobow
                string whereCondition = "AND (" + GetCoordsFilter("gpos", "longitude", "latitude")  + " OR " + GetCoordsFilter("con", "longitude", "latitude") +  ") ";

                // The coordinate condition follows inc.id = @inc_id. A row stays when either its
                // GPS position or the temporary OU's address fits GetCoordsFilter.
                sql = sql.Replace("{AUX_WHERE_SECTION}", whereCondition);

                // In this query the tokens occur only in the fixed template, in both the select
                // list and the GROUP BY list.
                sql = sql.Replace("{GPS}", SisPositionSource.GPS.ToName());
                sql = sql.Replace("{OU}", SisPositionSource.OU.ToName());

                WriteSqlToFile("psp_ora_sis_by_inc.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // Convert.ToInt64 turns the string id into a number. Non-numeric text throws
                // FormatException, a value beyond the long range throws OverflowException, and
                // null gives 0.
                DBAccess.AddParameter("inc_id", Convert.ToInt64(incId), DbType.Int64, sqlCommand);
                // The vehicles kind is bound once and checked twice, on the dispatched entry and
                // on the unit itself.
                DBAccess.AddParameter("sis_type_vehicles", (long)BSISElementKind.Vehicles, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, sqlCommand);

                List<GalneniaSisFeature> result = new List<GalneniaSisFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new GalneniaSisFeature();
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Lists the vehicle units whose state names the given OU as temporary OU. The owning OU,
        /// ou, comes from sis.user_ou_id and can differ from it. Incident columns come through left
        /// joins from the state's dispatch and are null when there is none. Because ouadr hangs off
        /// outmp, the fallback position is always the given OU's own address.
        /// </summary>
        public override List<GalneniaSisFeature> GetSisFeaturesByOuId(string ouId)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT
                        sis.id AS sis_id,
                        sis.eq_name AS sis_name,
                        sis.cryptonym AS sis_cryptonym,
                        sis.operative_no AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        ou.id AS sis_ou_id,
                        ou.ou_nr AS sis_ou_nr,
                        ou.name AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.crew_count AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data,						
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                    FROM swd_ou_organization_units outmp
                        JOIN swd_bsis_states sisst
                            ON sisst.tmp_user_ou_id = outmp.id
                            AND sisst.f_deleted = 'N'
                        JOIN swd_bsis_bsis sis
                            ON sis.id = sisst.bsis_id
                            AND sis.f_deleted = 'N'
                            AND sis.bsis_type = @sis_type_vehicles
                        JOIN swd_bsis_vehicles sisvh
                            ON sisvh.bsis_id = sis.id
                            AND sisvh.f_deleted = 'N'
                        JOIN SWD_CAT_DICTIONARY_VALUES dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        JOIN swd_ou_organization_units ou
                            ON ou.id = sis.user_ou_id
                            AND ou.f_deleted = 'N'
                        LEFT JOIN swd_inc_dispatches dsp
                            ON dsp.id = sisst.dispatch_id
                            AND dsp.f_deleted = 'N'
                        LEFT JOIN swd_inc_incidents inc
                            ON inc.id = dsp.incident_id
                            AND inc.f_deleted = 'N'
                        LEFT JOIN swd_dev_geopos_local gpos
                            ON gpos.object_id = sis.id
                            AND gpos.f_deleted = 'N'
                        LEFT JOIN swd_ou_address ouadr
                            ON ouadr.ou_id = outmp.id
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN swd_pd_contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        LEFT JOIN swd_pd_contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN swd_bsis_eq_crews siscr
                            ON siscr.bsis_vehicle_id = sis.id
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                    WHERE (1 = 1)
                        AND outmp.id = @ou_id
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.eq_name,
                        sis.cryptonym,
                        sis.operative_no,
                        dv.name,
                        ou.id,
                        ou.ou_nr,
                        ou.name,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.crew_count,
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < SYS_EXTRACT_UTC(CURRENT_TIMESTAMP) THEN 'Y' ELSE 'N' END,
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data,						
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description";

                // Wynikowe kryteria wybierania zasobow
                string whereCondition = "AND (" + GetCoordsFilter("gpos", "longitude", "latitude") + " OR " + GetCoordsFilter("con", "longitude", "latitude") + ") ";

                // The same either-position condition as the incident query is appended after
                // outmp.id = @ou_id.
                sql = sql.Replace("{AUX_WHERE_SECTION}", whereCondition);

                sql = sql.Replace("{GPS}", SisPositionSource.GPS.ToName());
                sql = sql.Replace("{OU}", SisPositionSource.OU.ToName());

                WriteSqlToFile("psp_ora_sis_by_ou.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // The OU id string goes through Convert.ToInt64, with the same FormatException,
                // OverflowException and null-to-0 behaviour as the incident id.
                DBAccess.AddParameter("ou_id", Convert.ToInt64(ouId), DbType.Int64, sqlCommand);
                DBAccess.AddParameter("sis_type_vehicles", (long)BSISElementKind.Vehicles, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, sqlCommand);
                DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, sqlCommand);

                List<GalneniaSisFeature> result = new List<GalneniaSisFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new GalneniaSisFeature();
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Lists reports from swd_rep_meldunek that are neither deleted nor sketches, together with
        /// the name of their non-deleted OU, which is an inner join. The report columns get English
        /// aliases in the select list. The coordinates are stored in dl_geogr and sz_geogr and come
        /// out as rep_longitude and rep_latitude.
        /// </summary>
        public override List<PspRepFeature> GetRepFeatures(RepFilter filter)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT *
                    FROM
                    (SELECT
                        rep.id AS rep_id,
                        rep.nr_meld AS rep_nr,
                        rep.nr_jrg AS rep_ou_nr,
                        rep.rodzaj AS rep_kind,
                        rep.miejscowosc AS rep_locality,
                        rep.ulica AS rep_street,
                        rep.dom AS rep_building_number,
                        rep.lokal AS rep_apartment_numer,
                        rep.obiekt AS rep_object_name,
                        rep.wlasciciel AS rep_owner,
                        rep.opis_prz AS rep_reason_description,
                        rep.data AS rep_time,
                        rep.dl_geogr AS rep_longitude,
                        rep.sz_geogr AS rep_latitude,
                        ou.name AS ou_name
                    FROM swd_rep_meldunek rep
                        JOIN swd_ou_organization_units ou
                            ON ou.id = rep.ou_id
                            AND ou.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND rep.f_deleted = 'N'
                        AND rep.f_sketch = 'N'
                        {AUX_WHERE_SECTION} 
                    ) tab
                    WHERE rownum <= @max_rows ";

                // Kryteria lokalizacji meldunków
                string auxWhereCondition = "AND " + GetCoordsFilter("rep", "dl_geogr", "sz_geogr");

                // Kryteria REP
                filter.IdField.Set("rep.id");
                // The kind criterion binds to rep.rodzaj and the OU criteria to the report's OU,
                // so the OU filter applies to the unit the report belongs to.
                filter.RepSection.KindField.Set("rep.rodzaj");
                filter.OuSection.IdField.Set("ou.id");
                filter.OuSection.TypeField.Set("ou.type_id");
                string whereCondition = filter.GetSqlCondition(DbProviderKind.Oracle);
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    auxWhereCondition = auxWhereCondition + "AND " + whereCondition;
                }

                // Kryteria czasu
                if (filter.Mode == SwdFilterMode.Filter)
                {
                    // In Filter mode the report time must lie in the range, with BETWEEN including
                    // both ends. Identifiers mode adds no time condition, so identified reports
                    // appear whatever their date.
                    auxWhereCondition = auxWhereCondition + "AND rep.data BETWEEN @date_from AND @date_to ";
                }

                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereCondition);

                WriteSqlToFile("psp_ora_rep.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                DBAccess.AddParameter("max_rows", filter != null ? filter.GeneralSection.MaxRows + 1 : 10000, DbType.Int32, sqlCommand);
                // The two dates are bound only when the time condition was added, so Identifiers
                // mode never reads TimeSection here.
                if (sql.Contains("@date_from"))
                {
                    DBAccess.AddParameter("date_from", filter.TimeSection.DateTimeRange.Begin, DbType.DateTime, sqlCommand);
                    DBAccess.AddParameter("date_to", filter.TimeSection.DateTimeRange.End, DbType.DateTime, sqlCommand);
                }
                
                List<PspRepFeature> result = new List<PspRepFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new PspRepFeature();
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Lists top-level incidents (related_inc_id null) that are not deleted and have a
        /// non-deleted handling OU, which is an inner join. Everything else is left-joined.
        /// inc_unit_dispatched comes from a correlated subquery over all non-deleted dispatches, so
        /// flag or notice rows cannot inflate it. inc_unit_in_action counts distinct vehicle
        /// entries of dispatches whose event_90 is null. Example: 2 set flags and 3 such entries
        /// give 6 joined rows but a count of 3.
        /// </summary>
        public override List<PspIncFeature> GetIncFeatures(IncFilter filter)
        {
            IDbConnection sqlConnection = DBAccess.GetConnection();
            IDbCommand sqlCommand = null;
            IDataReader sqlReader = null;
            try
            {
                // Oracle SQL
                string sql = @"SELECT *
                    FROM
                    (SELECT
                        inc.id AS inc_id,
                        inc.incident_no AS inc_no,
                        inc.incident_type AS inc_type_id,
                        inc.inception AS inc_inception,
                        inc.planned AS inc_planned,
                        inc.localized AS inc_localized,
                        inc.finished AS inc_finished,
                        inc.loc_locality AS inc_loc_locality,
                        inc.loc_street AS inc_loc_street,
                        inc.loc_addr_point AS inc_loc_addr_point,
                        inc.loc_apartment AS inc_loc_apartment,
                        inc.loc_object_name AS inc_loc_object_name,
                        inc.description AS inc_description,
                        inc.ewid_no AS inc_ewid_no,
                        inc.loc_longitude AS inc_loc_longitude,
                        inc.loc_latitude AS inc_loc_latitude,
                        NULL AS inc_loc_accuracy,
                        dsadm.name AS inc_loc_district,
                        cmadm.name AS inc_loc_commune,
                        atr.f_buffer AS inc_buffer,
                        atr.f_mwd AS inc_mwd,
                        atr.f_archive AS inc_archive,
                        itcdv.name AS inc_type_name,
                        iscdv.name AS inc_subtype_name,
                        ntc.src_name AS inc_src_name,
                        ntc.src_surname AS inc_src_surname,
                        COALESCE(ntc.src_phone_no, ntc.src_phone_raw) AS inc_src_phone,
                        ntc.src_locality AS inc_src_locality,
                        ntc.src_street AS inc_src_street,
                        ntc.src_addr_point AS inc_src_addr_point,
                        ntc.src_apartment AS inc_src_apartment,
                        ntc.src_linename AS inc_src_linename,
                        ou.id AS inc_handling_ou_id,
                        ou.name AS inc_handling_ou_name,
                        ou.ou_nr AS inc_handling_ou_nr,
                        aou.id AS inc_area_ou_id,
                        aou.name AS inc_area_ou_name,
                        aou.ou_nr AS inc_area_ou_nr,
                        (
                            SELECT COUNT(dspsis.id)
                            FROM swd_inc_dispatches idsp
                                LEFT JOIN swd_inc_dispatched_bsis dspsis
                                    ON dspsis.dispatch_id = idsp.id
                                    AND dspsis.f_deleted = 'N'
                                    AND dspsis.bsis_type = @sis_type_vehicles
                                    AND dspsis.dispatched_bsis_parent IS NULL
                            WHERE idsp.incident_id = inc.id
                                AND idsp.f_deleted = 'N'
                        ) AS inc_unit_dispatched,
                        COUNT(DISTINCT dspsisact.id) AS inc_unit_in_action
                    FROM swd_inc_incidents inc
                        LEFT JOIN swd_geo_adm dsadm
                            ON dsadm.id = swd_geo_get_parent_id_by_level(inc.loc_adm_id, 40)
                            AND dsadm.f_deleted = 'N'
                        LEFT JOIN swd_geo_adm cmadm
                            ON cmadm.id = swd_geo_get_parent_id_by_level(inc.loc_adm_id, 50)
                            AND cmadm.f_deleted = 'N'
                        LEFT JOIN swd_inc_local_attributes atr
                            ON atr.incident_id = inc.id
                            AND atr.f_deleted = 'N'
                        LEFT JOIN swd_cat_dictionary_values itcdv
                            ON itcdv.id = inc.incident_type
                            AND itcdv.f_deleted = 'N'
                        LEFT JOIN swd_cat_dictionary_values iscdv
                            ON iscdv.id = inc.incident_subtype
                            AND iscdv.f_deleted = 'N'
                        LEFT JOIN swd_inc_incident_notices incntc
                            ON incntc.incident_id = inc.id
                            AND incntc.f_deleted = 'N'
                            AND incntc.f_main = 'Y'
                        LEFT JOIN swd_inc_notices ntc
                            ON ntc.id = incntc.notice_id
                            AND ntc.f_deleted = 'N'
                        JOIN swd_ou_organization_units ou
                            ON ou.id = inc.handling_ou_id
                            AND ou.f_deleted = 'N'
                        LEFT JOIN swd_ou_organization_units aou
                            ON aou.id = inc.area_ou_id
                            AND aou.f_deleted = 'N'
                        LEFT JOIN swd_inc_dispatches dsp
                            ON dsp.incident_id = inc.id
                            AND dsp.f_deleted = 'N'
                            AND dsp.event_90 IS NULL
                        LEFT JOIN swd_inc_dispatched_bsis dspsisact
                            ON dspsisact.dispatch_id = dsp.id
                            AND dspsisact.f_deleted = 'N'
                            AND dspsisact.bsis_type = @sis_type_vehicles
                            AND dspsisact.dispatched_bsis_parent IS NULL
                        LEFT JOIN swd_inc_flags incflg
                            ON incflg.incident_id = inc.id
                            AND incflg.f_deleted = 'N'
                            AND incflg.f_set = 'Y'
                    WHERE (1 = 1)
                        AND inc.f_deleted = 'N'
                        AND inc.related_inc_id IS NULL
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        inc.id,
                        inc.incident_no,
                        inc.incident_type,
                        inc.inception,
                        inc.planned,
                        inc.localized,
                        inc.finished,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.loc_object_name,
                        inc.description,
                        inc.ewid_no,
                        inc.loc_longitude,
                        inc.loc_latitude,
                        dsadm.name,
                        cmadm.name,
                        atr.f_buffer,
                        atr.f_mwd,
                        atr.f_archive,
                        itcdv.name,
                        iscdv.name,
                        ntc.src_name,
                        ntc.src_surname,
                        ntc.src_phone_raw,
                        ntc.src_phone_no,
                        ntc.src_locality,
                        ntc.src_street,
                        ntc.src_addr_point,
                        ntc.src_apartment,
                        ntc.src_linename,
                        ou.id,
                        ou.name,
                        ou.ou_nr,
                        aou.id,
                        aou.name,
                        aou.ou_nr
                    {AUX_HAVING_SECTION}
                    ) tab
                    WHERE rownum <= @max_rows ";

                // Kryteria lokalizacji (zdarzeniaI)
                string auxWhereCondition = "AND " + GetCoordsFilter("inc", "loc_longitude", "loc_latitude");
                // Only the vehicles-state criterion below writes this slot; when it stays empty
                // the template carries no HAVING.
                string auxHavingSection = string.Empty;

                // Kryteria zdarzenia
                filter.IdField.Set("inc.id");
                // The flag criterion binds to incflg.flag_id over set flags only, so an incident
                // passes when any one of its set flags satisfies the rendered condition.
                filter.IncSection.TypeField.Set("inc.incident_type");
                filter.IncSection.SubtypeField.Set("inc.incident_subtype");
                filter.IncSection.FlagField.Set("incflg.flag_id");
                filter.OuSection.IdField.Set("ou.id");
                filter.OuSection.TypeField.Set("ou.type_id");
                string whereCondition = filter.GetSqlCondition(DbProviderKind.Oracle);
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    auxWhereCondition = auxWhereCondition + "AND " + whereCondition;
                }
                
                // Kryteria czasu
                if (filter.Mode == SwdFilterMode.Filter)
                {
                    // A null TimeSection adds no time condition. No @date_from then appears in the
                    // SQL, so the date parameters below are skipped as well.
                    if (filter.TimeSection != null) {
                        if(filter.TimeSection.DateTimeRangeKind == DateTimeRangeKind.Manual) {
                            // With an explicit range, an incident matches in three cases. Its
                            // start falls in the range, where start is inception or, when it never
                            // began, planned. Or it started before the range and is still open or
                            // finished after it. Or it finished inside the range. Example for a
                            // range of 10:00–12:00: started 08:00 and still open, or finished
                            // 13:00, matches; started 08:00 and finished 09:00 does not.
                            auxWhereCondition = auxWhereCondition + "AND ((CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) BETWEEN @date_from AND @date_to ";
                            auxWhereCondition = auxWhereCondition + "OR ((CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) < @date_from AND (inc.finished IS NULL OR inc.finished > @date_to)) ";
                            auxWhereCondition = auxWhereCondition + "OR inc.finished BETWEEN @date_from AND @date_to) ";
                        } else {
                            // For every range kind other than Manual, only the start matters,
                            // taken as inception or, when that is null, planned. Example for
                            // 10:00–12:00: an incident started at 08:00 and still open is excluded
                            // here, though the manual rule would include it.
                            auxWhereCondition = auxWhereCondition + "AND (CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) BETWEEN @date_from AND @date_to ";
                        }
                    }

                    // Ongoing keeps incidents with no finished time and Finished keeps those with
                    // one. Any other value adds no condition.
                    switch (filter.IncSection.OngoingState)
                    {
                        case IncOngoingState.Ongoing:
                            auxWhereCondition = auxWhereCondition + " AND inc.finished IS NULL ";
                            break;
                        case IncOngoingState.Finished:
                            auxWhereCondition = auxWhereCondition + " AND inc.finished IS NOT NULL ";
                            break;
                    }

                    // Planned keeps incidents that have not begun (inception null) and Ongoing
                    // keeps those that have. This combines with the time rule, which falls back to
                    // planned only when inception is missing.
                    switch (filter.IncSection.PlannedState)
                    {
                        case IncPlannedState.Planned:
                            auxWhereCondition = auxWhereCondition + " AND inc.inception IS NULL ";
                            break;
                        case IncPlannedState.Ongoing:
                            auxWhereCondition = auxWhereCondition + " AND inc.inception IS NOT NULL ";
                            break;
                    }

                    // COUNT here lacks DISTINCT, so joined duplicates can inflate it. The tests
                    // are only = 0 and > 0, which give the same answer whether or not the count is
                    // inflated.
                    switch (filter.IncSection.VehiclesState)
                    {
                        case IncVehiclesState.NoVehiclesInAction:
                            auxHavingSection = auxHavingSection + "HAVING COUNT(dspsisact.id) = 0 ";
                            break;
                        case IncVehiclesState.WithVehiclesInAction:
                            auxHavingSection = auxHavingSection + "HAVING COUNT(dspsisact.id) > 0 ";
                            break;
                    }
                }

                sql = sql.Replace("{AUX_WHERE_SECTION}", auxWhereCondition);
                sql = sql.Replace("{AUX_HAVING_SECTION}", auxHavingSection);

                WriteSqlToFile("psp_ora_inc.sql", sql);

                sqlCommand = DBAccess.GetCommand(sqlConnection, sql);
                // The null-conditional access falls back to 10000 when either the filter or its
                // GeneralSection is null. Otherwise the limit is MaxRows + 1, as in the other
                // queries.
                DBAccess.AddParameter("max_rows", filter?.GeneralSection != null ? filter.GeneralSection.MaxRows + 1 : 10000, DbType.Int32, sqlCommand);
                // This single binding serves both the correlated subquery and the dspsisact join,
                // since both use @sis_type_vehicles.
                DBAccess.AddParameter("sis_type_vehicles", (long)BSISElementKind.Vehicles, DbType.Int64, sqlCommand);
                if (sql.Contains("@date_from"))
                {
                    // Begin and End of the range fill both placeholders, which the manual rule
                    // uses several times each.
                    DBAccess.AddParameter("date_from", filter.TimeSection.DateTimeRange.Begin, DbType.DateTime, sqlCommand);
                    DBAccess.AddParameter("date_to", filter.TimeSection.DateTimeRange.End, DbType.DateTime, sqlCommand);
                }
                
                List<PspIncFeature> result = new List<PspIncFeature>();
                sqlReader = DBAccess.GetReader(sqlCommand);
                while (sqlReader.Read())
                {
                    var feature = new PspIncFeature();
                    feature.LoadData(DBAccess, sqlReader);

                    result.Add(feature);
                }

                return result;
            }
            finally
            {
                if (sqlReader != null) sqlReader.Dispose();
                if (sqlCommand != null) sqlCommand.Dispose();
                sqlConnection.Dispose();
            }
        }
        #endregion
    }
}
