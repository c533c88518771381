/*
 * Reads map data from a Firebird database: unit coordinates; unit, object, resource, report and
 * incident features; terminal logs; and tracking lists. Every method follows the same path: it
 * opens a connection from DBAccess and builds SQL text, splicing optional WHERE, FROM, GROUP BY
 * and HAVING text into {AUX_...} placeholders. It then hands the final text to WriteSqlToFile,
 * binds named parameters and turns each reader row into a feature through that feature's LoadData.
 * Filters are told which SQL columns hold their fields before GetSqlCondition is asked for a
 * condition, so that mapping must come first. No state is kept between calls, and each call
 * disposes its own connection, command and reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.ServicesFirebird.Implementation;
using static Obvetor.ObraTix.DataFramework;
using GpsTerminalKind = Obvetor.XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation
{
  /// <summary>
  /// Overrides the map service's queries with SQL for the tables used here. Combined identifiers
  /// are split with IdHelper into a root and a prod part for column pairs such as id and id_prod.
  /// The geopos_local and JEDN_PARENT conditions instead compare against id * 1000000 + id_prod, so
  /// id 42 with id_prod 7 becomes 42000007.
  /// </summary>
  public class MapsServiceFirebird25Impl : MapsServiceFirebirdImpl
  {
    #region brak geometrii w v25
    /// <summary>
    /// Returns the main address coordinates of one non-deleted unit, taken from a non-deleted
    /// institution contact flagged as main that also passes GetCoordsFilter. Returns null when no
    /// such row exists. Only the first row is read, and with no ORDER BY the database decides which
    /// row that is when several match.
    /// </summary>
    public override GeoPoint GetOuCoords(long ouId)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        // Declared outside try so that finally can dispose whatever was created; either one stays
        // null if an earlier step throws, which is why finally checks for null.
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // WHERE (1 = 1) lets every spliced clause begin with AND without checking whether it is
          // the first one.
          string sqlText =
          @"SELECT
                        con.longitude AS ou_longitude,
                        con.latitude AS ou_latitude 
                    FROM jednostki ou
                        JOIN ou_address ouadr
                            ON ouadr.id_jedn = ou.id
                            AND ouadr.id_prod_jedn = ou.id_prod
                            AND ouadr.f_deleted = 'N'
                        JOIN contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        JOIN contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN jedn_psp oupsp
                            ON oupsp.id = ou.id
                            AND oupsp.id_prod = ou.id_prod
                            AND oupsp.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND ou.f_deleted = 'N'
                        {AUX_WHERE_SECTION} ";

          // The coordinate condition from GetCoordsFilter is applied to con.longitude and
          // con.latitude and always comes first in the spliced section; only rows that satisfy it
          // are returned.
          string auxWhereSection = @"AND " + GetCoordsFilter("con", "longitude", "latitude");

          // SqlFieldInfo maps the two parts of an identifier to ou.id and ou.id_prod;
          // GetSqlCondition then builds the comparison from the pairs it is given, joined with
          // AND.
          SqlFieldInfo ouIdField = new SqlFieldInfo();
          ouIdField.Set("ou.id", "ou.id_prod");

          // The single long ouId is split into its root and prod parts, giving the one pair in the
          // array passed to GetSqlCondition.
          long[] nrs = new[] { IdHelper.GetIdRoot(ouId), IdHelper.GetIdProd(ouId) };
          auxWhereSection += @"AND " + ouIdField.GetSqlCondition(new[] { nrs }, "AND");

          // Replace runs once, on the fully built section; a placeholder left unreplaced would
          // reach the database as literal text.
          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          // The final SQL text goes to WriteSqlToFile under a per-query name before the command is
          // created, so the text passed there is the text that runs.
          WriteSqlToFile("psp_fb_ou_coords.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // Parameter names omit the @ used in the SQL, and the enum values are cast to long to
          // match the Int64 type given.
          DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, command);
          DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, command);

          reader = DBAccess.GetReader(command);

          // A matching row yields a GeoPoint built with longitude first and latitude second, read
          // from the two aliased columns.
          if (reader.Read())
          {
            double longitude = DBAccess.GetColumnValue<double>(reader, "ou_longitude");
            double latitude = DBAccess.GetColumnValue<double>(reader, "ou_latitude");

            return new GeoPoint(longitude, latitude);
          }

          return null;
        }

        finally
        {
          // Reader first, then command, and the using block closes the connection last; this also
          // runs on both early returns and on exceptions.
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    #endregion

    /// <summary>
    /// Returns the full_id, converted by convert_old_id_to_new, of the top-level resource sent in
    /// one dispatch, or null when there is none. Rows with a non-null dispatched_bsis_parent are
    /// skipped, so resources nested under another dispatched resource are not considered. When
    /// several top-level resources exist, only the first row read is returned.
    /// </summary>
    public override long? GetBsisIdByDispatchId(long dispatchId)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT
                        (SELECT full_id FROM convert_old_id_to_new(disp_bsis.bsis_id, disp_bsis.bsis_id_prod)) AS bsis_id
                    FROM inc_dispatches disp
                        JOIN inc_dispatched_bsis disp_bsis
                            ON disp_bsis.dispatch_id = disp.id
                            AND disp_bsis.dispatched_bsis_parent IS NULL
                    WHERE (1 = 1)
                        AND disp.id = @disp_id";

          WriteSqlToFile("psp_fb_bsis_id_by_dispatch_id.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // dispatchId is bound whole because inc_dispatches is matched on disp.id alone, unlike
          // the incident query below, which splits its identifier.
          DBAccess.AddParameter("disp_id", dispatchId, DbType.Int64, command);

          reader = DBAccess.GetReader(command);

          if (reader.Read())
          {
            // Read as long?, the same nullable type this method returns.
            return DBAccess.GetColumnValue<long?>(reader, "bsis_id");
          }

          return null;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Collects the top-level resources of all dispatches of one incident, in reading order and
    /// without duplicates. A resource sent in two dispatches yields two rows, and the Contains
    /// check keeps only the first, so rows 5, 7, 5 give [5, 7]. An incident with no dispatches
    /// gives an empty list, never null.
    /// </summary>
    public override List<long> GetBsisIdsByIncidentId(long incidentId)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT
                        (SELECT full_id FROM convert_old_id_to_new(disp_bsis.bsis_id, disp_bsis.bsis_id_prod)) AS bsis_id
                    FROM inc_incidents inc
                        JOIN inc_dispatches disp
                            ON disp.incident_id = inc.id
                            AND disp.incident_id_prod = inc.id_prod
                        JOIN inc_dispatched_bsis disp_bsis
                            ON disp_bsis.dispatch_id = disp.id
                            AND disp_bsis.dispatched_bsis_parent IS NULL
                    WHERE (1 = 1)
                        AND inc.id = @inc_id
                        AND inc.id_prod = @inc_id_prod";

          WriteSqlToFile("psp_fb_bsis_ids_by_incident_id.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // The incident identifier is split into root and prod because inc_incidents is matched
          // on id together with id_prod.
          DBAccess.AddParameter("inc_id", IdHelper.GetIdRoot(incidentId), DbType.Int64, command);
          DBAccess.AddParameter("inc_id_prod", IdHelper.GetIdProd(incidentId), DbType.Int64, command);

          List<long> bsisIds = new List<long>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            long bsisId = DBAccess.GetColumnValue<long>(reader, "bsis_id");

            if (!bsisIds.Contains(bsisId))
              bsisIds.Add(bsisId);
          }

          return bsisIds;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }

    /// <summary>
    /// Lists units that are not deleted and whose date_to is unset or still in the future, each
    /// with main address coordinates and optional phone contacts. The address joins are inner, so a
    /// unit without a main institution address contact drops out. The three other contacts and
    /// jedn_psp are LEFT JOINs and come back as NULL when missing.
    /// </summary>
    public override List<PspOuFeature> GetOuFeatures(OuFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // In SQL, concatenating NULL yields NULL. The CASE therefore turns a missing value_2
          // into '' so the number itself survives, and when value_2 is set it follows the fixed
          // separator text. A missing contact row still makes the whole column NULL.
          string sqlText =
          @"SELECT FIRST @max_rows
                        (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS ou_id,
                        ou.nazwa AS ou_name,
                        ou.nr_jrg AS ou_nr,
                        ou.type_id AS ou_type_id,
                        ou.ksrg AS ou_ksrg,
                        oupsp.kryptonim AS ou_cryptonym,
                        oupsp.kanal AS ou_channel,
                        con.longitude AS ou_longitude,
                        con.latitude AS ou_latitude,
                        management_con.""VALUE"" || CASE WHEN management_con.value_2 IS NULL THEN '' ELSE ' wew. ' || management_con.value_2 END AS ou_managament_station,
                        central_con.""VALUE"" || CASE WHEN central_con.value_2 IS NULL THEN '' ELSE ' wew. ' || central_con.value_2 END AS ou_central,
                        dsp_con.""VALUE"" AS ou_dsp
                    FROM jednostki ou
                        JOIN ou_address ouadr
                            ON ouadr.id_jedn = ou.id
                            AND ouadr.id_prod_jedn = ou.id_prod
                            AND ouadr.f_deleted = 'N'
                        JOIN contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        JOIN contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN contacts management_con
                            ON management_con.contact_object_id = conobj.id
                            AND management_con.f_deleted = 'N'
                            AND management_con.f_main_contact = 'Y'
                            AND management_con.contact_type_cat_id = @con_type_phone
                            AND management_con.contact_subtype_cat_id = @con_subtype_management_station
                        LEFT JOIN contacts central_con
                            ON central_con.contact_object_id = conobj.id
                            AND central_con.f_deleted = 'N'
                            AND central_con.f_main_contact = 'Y'
                            AND central_con.contact_type_cat_id = @con_type_phone
                            AND central_con.contact_subtype_cat_id = @con_subtype_central
                        LEFT JOIN contacts dsp_con
                            ON dsp_con.contact_object_id = conobj.id
                            AND dsp_con.f_deleted = 'N'
                            AND dsp_con.f_main_contact = 'Y'
                            AND dsp_con.contact_type_cat_id = @con_type_dsp
                            AND dsp_con.contact_subtype_cat_id = @con_subtype_dsp_alarm
                        LEFT JOIN jedn_psp oupsp
                            ON oupsp.id = ou.id
                            AND oupsp.id_prod = ou.id_prod
                            AND oupsp.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND ou.f_deleted = 'N' AND (ou.date_to IS NULL OR ou.date_to > current_timestamp)
                        {AUX_WHERE_SECTION} ";

          // The coordinate filter is always the first spliced clause, and any filter condition is
          // appended after it.
          string auxWhereSection = @"AND " + GetCoordsFilter("con", "longitude", "latitude");

          // These Set calls tell the filter which columns hold the identifier and the unit type;
          // they must run before GetSqlCondition, which builds its text from these column names.
          filter.IdField.Set("ou.id", "ou.id_prod");

          filter.OuSection.IdField.Set("ou.id", "ou.id_prod");
          filter.OuSection.TypeField.Set("ou.type_id");

          // A null or empty condition means the filter restricts nothing, and then no dangling AND
          // is written.
          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          WriteSqlToFile("psp_fb_ou.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // FIRST takes MaxRows + 1, one more than the caller's limit. With MaxRows 500 the
          // database returns up to 501 rows, so getting 501 back shows that more rows matched than
          // were requested.
          DBAccess.AddParameter("max_rows", filter == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);
          // Every parameter named in this SQL is bound unconditionally, each enum cast to long for
          // Int64; the text always uses all of them.
          DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, command);
          DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, command);
          DBAccess.AddParameter("con_type_phone", (long)ContactType.Phone, DbType.Int64, command);
          DBAccess.AddParameter("con_type_dsp", (long)ContactType.DSP, DbType.Int64, command);
          DBAccess.AddParameter("con_subtype_management_station", (long)ContactSubType.ManagamentStation, DbType.Int64, command);
          DBAccess.AddParameter("con_subtype_central", (long)ContactSubType.Central, DbType.Int64, command);
          DBAccess.AddParameter("con_subtype_dsp_alarm", (long)ContactSubType.DSPAlarm, DbType.Int64, command);

          List<PspOuFeature> features = new List<PspOuFeature>();

          reader = DBAccess.GetReader(command);

          // Each row becomes a new PspOuFeature, and LoadData reads the aliased columns at the
          // reader's current position.
          while (reader.Read())
          {
            PspOuFeature feature = new PspOuFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists non-deleted objects from ko_obiekt positioned by wsp_x and wsp_y, each with the name
    /// of a linked unit and an address built through street, locality, commune and district. Every
    /// join is a LEFT JOIN, so an object without a link or address still appears, with NULLs. An
    /// object linked to several units appears once per link.
    /// </summary>
    public override List<PspKogFeature> GetKogFeatures(KogFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // stkog.nazwa || ' ' || stkog.nazwa2 is NULL when either part is NULL.
          // kog_apartment_number is always an empty string. The district row is found as the adm
          // parent of the commune row.
          string sqlText =
          @"SELECT FIRST @max_rows
                        (SELECT full_id FROM convert_old_id_to_new(kog.id, kog.id_prod)) AS kog_id,
                        kog.typ AS kog_type_name,
                        kog.nazwa AS kog_name,
                        kog.lokal AS kog_building_number,
                        '' AS kog_apartment_number,
                        kog.wsp_x AS kog_longitude,
                        kog.wsp_y AS kog_latitude,
                        dsadm.name AS kog_district,
                        cmadm.name AS kog_commune,
                        ctkog.nazwa AS kog_locality,
                        stkog.nazwa || ' ' || stkog.nazwa2 AS kog_street,
                        ou.nazwa AS kog_ou_name
                    FROM ko_obiekt kog
                        LEFT JOIN ko_2jedn kog2ou
                            ON kog2ou.id = kog.id
                            AND kog2ou.id_prod = kog.id_prod
                            AND kog2ou.f_deleted = 'N'
                        LEFT JOIN jednostki ou
                            ON ou.id = kog2ou.id_jedn
                            AND ou.id_prod = kog2ou.id_prod_jedn
                            AND ou.f_deleted = 'N'
                        LEFT JOIN ko_ulica stkog
                            ON stkog.id = kog.id_u
                            AND stkog.id_prod = kog.id_prod_u
                            AND stkog.f_deleted = 'N'
                        LEFT JOIN ko_miasto ctkog
                            ON ctkog.id = stkog.id_m
                            AND ctkog.id_prod = stkog.id_prod_m
                            AND ctkog.f_deleted = 'N'
                        LEFT JOIN adm AS cmadm
                            ON cmadm.id = ctkog.id_gminy
                            AND cmadm.f_deleted = 'N'
                        LEFT JOIN adm AS dsadm
                            ON dsadm.id = cmadm.parent_id
                            AND dsadm.f_deleted = 'N'
                    WHERE (1 = 1)
                        AND kog.f_deleted = 'N'
                        {AUX_WHERE_SECTION} ";

          // The coordinates live in wsp_x and wsp_y, which the query aliases as longitude and
          // latitude.
          string auxWhereSection = @"AND " + GetCoordsFilter("kog", "wsp_x", "wsp_y");

          filter.IdField.Set("kog.id", "kog.id_prod");

          // Name and description conditions work on kog.nazwa and kog.opis; kog.opis is reached
          // only through the filter and is not selected.
          filter.KogSection.NameField.Set("kog.nazwa");
          filter.KogSection.DescriptionField.Set("kog.opis");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          WriteSqlToFile("psp_fb_kog.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // Only max_rows is bound, as this SQL text names no other parameter.
          DBAccess.AddParameter("max_rows", filter == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);

          List<PspKogFeature> features = new List<PspKogFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            PspKogFeature feature = new PspKogFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists resources owned by this database (rec_owner equal to GetDBProd) with their unit,
    /// state, category, in-use crew count and, when present, the incident of the current dispatch.
    /// Position columns depend on the mode: Identifiers mode and PositionSource Both prefer GPS and
    /// fall back to the address, GPS uses geopos_local only, and OU uses the address only. Filter
    /// mode adds state conditions in WHERE and HAVING.
    /// </summary>
    public override List<GalneniaSisFeature> GetSisFeatures(SisFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // COUNT(siscr.id) aggregates per resource, so every other selected column is listed in
          // GROUP BY; whatever AUX_SELECT adds, AUX_GROUP must repeat. The fallback address
          // belongs to the temporary user unit, reached through sisst.tmp_user_ou_id, outmp and
          // ouadr, not to the owning unit ou.
          string sqlText =
          @"SELECT FIRST @max_rows
                        (SELECT full_id FROM convert_old_id_to_new(sis.id, sis.id_prod)) AS sis_id,
                        sis.nazwa AS sis_name,
                        sis.kryptonim AS sis_cryptonym,
                        sis.nr_oper AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS sis_ou_id,
                        ou.nr_jrg AS sis_ou_nr,
                        ou.nazwa AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.zaloga AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                        {AUX_SELECT_SECTION}
                    FROM bazasis sis
                        JOIN jednostki ou
                            ON ou.id = sis.id_jedn_u
                            AND ou.id_prod = sis.id_prod_jedn_u
                            AND ou.f_deleted = 'N'
                        LEFT JOIN sis_states sisst
                            ON sisst.bsis_id = sis.id
                            AND sisst.bsis_id_prod = sis.id_prod
                            AND sisst.f_deleted = 'N'
                        LEFT JOIN inc_dispatches dsp
                            ON dsp.id = SISST.dispatch_id
                            AND dsp.f_deleted = 'N'
                        LEFT JOIN inc_incidents inc
                            ON inc.id = dsp.incident_id
                            AND inc.id_prod = dsp.incident_id_prod
                            AND inc.f_deleted = 'N'
                        LEFT JOIN dictionary_values dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        LEFT JOIN jednostki outmp
                            ON outmp.id = sisst.tmp_user_ou_id
                            AND outmp.id_prod = sisst.tmp_user_ou_id_prod
                            AND outmp.f_deleted = 'N'
                        LEFT JOIN ou_address ouadr
                            ON ouadr.id_jedn = outmp.id
                            AND ouadr.id_prod_jedn = outmp.id_prod
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN sis_sam sisvh
                            ON sisvh.bsis_id = sis.id
                            AND sisvh.bsis_id_prod = sis.id_prod
                            AND sisvh.f_deleted = 'N'
                        LEFT JOIN sis_ou_crews siscr
                            ON siscr.bsis_id = sis.id
                            AND siscr.bsis_id_prod = sis.id_prod
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                        {AUX_FROM_SECTION}
                    WHERE (1 = 1)
                        AND sis.f_deleted = 'N' AND sis.rec_owner = @db_prod
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.id_prod,
                        sis.nazwa,
                        sis.kryptonim,
                        sis.nr_oper,
                        dv.name,
                        ou.id,
                        ou.id_prod,
                        ou.nr_jrg,
                        ou.nazwa,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.zaloga,
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description
                        {AUX_GROUP_SECTION}
                    {AUX_HAVING_SECTION} ";

          // All five sections start empty, and each placeholder is replaced, with nothing if its
          // section stays empty.
          string auxSelectSection = string.Empty;
          string auxFromSection = string.Empty;
          string auxWhereSection = string.Empty;
          string auxGroupSection = string.Empty;
          string auxHavingSection = string.Empty;

          // Identifiers mode always uses this GPS-then-address layout, whatever PositionSource
          // holds.
          if (filter.Mode == SwdFilterMode.Identifiers || filter.SisSection.PositionSource == SisPositionSource.Both)
          {
            // COALESCE prefers the GPS position. With no geopos_local row, gpos.longitude is NULL,
            // the address coordinates are used and sis_pos_source gets the {OU} marker; otherwise
            // it gets {GPS}. gps_outdated is 'Y' once valid_to lies before current_timestamp.
            auxSelectSection += @",
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data";

            // geopos_local is matched on id * 1000000 + id_prod, so a resource with id 42 and
            // id_prod 7 matches object_id 42000007. Both joins are LEFT, so a resource lacking
            // either position still reaches the WHERE.
            auxFromSection += @"LEFT JOIN geopos_local gpos
                            ON gpos.object_id = sis.id * 1000000 + sis.id_prod
                            AND gpos.f_deleted = 'N'
                        LEFT JOIN contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        LEFT JOIN contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address ";

            // A row passes when either the GPS or the address coordinates satisfy GetCoordsFilter;
            // the brackets keep this OR from mixing with the surrounding AND clauses.
            auxWhereSection += @"AND (" + GetCoordsFilter("gpos", "longitude", "latitude") + " OR " + GetCoordsFilter("con", "longitude", "latitude") + ") ";

            // Each non-aggregated expression added to SELECT is repeated here exactly, the CASE
            // expressions included.
            auxGroupSection += @",
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END, 
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data";
          }

          else if (filter.SisSection.PositionSource == SisPositionSource.GPS)
          {
            // Every position comes from geopos_local, and the source marker is fixed to {GPS}.
            auxSelectSection += @",
                            gpos.longitude AS sis_longitude,
                            gpos.latitude AS sis_latitude,
                            '{GPS}' AS sis_pos_source,
                            gpos.speed AS gps_speed,
                            gpos.course AS gps_course,
                            gpos.loc_accuracy AS gps_accuracy,
                            gpos.gps_time AS gps_time,
                            CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END AS gps_outdated, 
                            gpos.object_id AS gps_sis_id, 
                            gpos.object_name AS gps_sis_name, 
                            gpos.object_data AS gps_sis_data";

            // RIGHT JOIN applies to the whole preceding join result and keeps every non-deleted
            // geopos_local row. Rows without a matching resource carry NULL sis columns and then
            // fail the WHERE tests on sis.f_deleted and sis.rec_owner, so only resources with a
            // GPS row remain.
            auxFromSection += @"RIGHT JOIN geopos_local gpos
                                ON gpos.object_id = sis.id * 1000000 + sis.id_prod
                                AND gpos.f_deleted = 'N' ";

            // Only the GPS coordinates are tested, since this mode adds no address join and so
            // names neither contact parameter.
            auxWhereSection += @"AND " + GetCoordsFilter("gpos", "longitude", "latitude");

            auxGroupSection += @",
                            gpos.longitude,
                            gpos.latitude,
                            '{GPS}',
                            gpos.speed,
                            gpos.course,
                            gpos.loc_accuracy,
                            gpos.gps_time,
                            CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END, 
                            gpos.object_id, 
                            gpos.object_name, 
                            gpos.object_data";
          }

          else if (filter.SisSection.PositionSource == SisPositionSource.OU)
          {
            // GPS columns are returned as NULLs so every mode produces the same column set for
            // GalneniaSisFeature.LoadData.
            auxSelectSection +=
            @",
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

            // These joins are inner, so a resource whose temporary user unit has no main
            // institution address contact drops out.
            auxFromSection +=
            @"JOIN contact_objects conobj
                                ON conobj.id = ouadr.contact_object_id
                                AND conobj.f_deleted = 'N'
                                AND conobj.contact_object_kind = @con_obj_kind_institution
                            JOIN contacts con
                                ON con.contact_object_id = conobj.id
                                AND con.f_deleted = 'N'
                                AND con.f_main_contact = 'Y'
                                AND con.contact_type_cat_id = @con_type_address ";

            // Resources with any non-deleted geopos_local row are excluded through the same id *
            // 1000000 + id_prod key, so OU mode lists only resources without a GPS row.
            auxWhereSection += @"AND " + GetCoordsFilter("con", "longitude", "latitude") + @"AND (sis.id * 1000000 + sis.id_prod) NOT IN (SELECT object_id FROM geopos_local WHERE f_deleted = 'N') ";

            // The NULL GPS columns are constants and need no grouping; only the address columns
            // and the marker are added.
            auxGroupSection +=
            @",
                            con.longitude,
                            con.latitude,
                            '{OU}'";
          }

          // This column mapping must precede GetSqlCondition below. Category conditions use
          // sis.bsis_cat_id, and unit conditions apply to the owning unit ou, not the temporary
          // user unit.
          filter.IdField.Set("sis.id", "sis.id_prod");

          filter.SisSection.CategoryField.Set("sis.bsis_cat_id");

          filter.OuSection.IdField.Set("ou.id", "ou.id_prod");
          filter.OuSection.TypeField.Set("ou.type_id");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          // State conditions apply only in Filter mode; Identifiers mode selects by identifier
          // alone.
          if (filter.Mode == SwdFilterMode.Filter)
          {
            // Values other than the two listed add nothing. Because sisst is a LEFT JOIN, a
            // resource without a state row has a NULL no_action and fails either test.
            switch (filter.SisSection.ActionState)
            {
              case SisActionState.InBase: auxWhereSection += @"AND sisst.no_action = 0 "; break;
              case SisActionState.InAction: auxWhereSection += @"AND sisst.no_action > 0 "; break;
            }

            // A no_available above 0 counts as operational, and exactly 0 as withdrawn.
            switch (filter.SisSection.WithdrawState)
            {
              case SisWithdrawState.Operational: auxWhereSection += @"AND sisst.no_available > 0 "; break;
              case SisWithdrawState.Withdrawn: auxWhereSection += @"AND sisst.no_available = 0 "; break;
            }

            // The crew count is an aggregate, so this test goes into HAVING, after grouping,
            // rather than into WHERE.
            switch (filter.SisSection.StaffState)
            {
              case SisStaffState.Staffed: auxHavingSection += @"HAVING COUNT(siscr.id) > 0 "; break;
              case SisStaffState.NotStaffed: auxHavingSection += @"HAVING COUNT(siscr.id) = 0 "; break;
            }
          }

          // The sections go in first and the {GPS} and {OU} markers are replaced afterwards,
          // because the inserted sections themselves contain those markers.
          sqlText = sqlText.Replace("{AUX_SELECT_SECTION}", auxSelectSection);
          sqlText = sqlText.Replace("{AUX_FROM_SECTION}", auxFromSection);
          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);
          sqlText = sqlText.Replace("{AUX_GROUP_SECTION}", auxGroupSection);
          sqlText = sqlText.Replace("{AUX_HAVING_SECTION}", auxHavingSection);

          // The markers become the names that ToName returns for the GPS and OU values of
          // SisPositionSource, in both SELECT and GROUP BY.
          sqlText = sqlText.Replace("{GPS}", SisPositionSource.GPS.ToName());
          sqlText = sqlText.Replace("{OU}", SisPositionSource.OU.ToName());

          WriteSqlToFile("psp_fb_sis.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // db_prod comes from GetDBProd and is bound as Int32; it limits results to resources
          // whose rec_owner matches.
          DBAccess.AddParameter("db_prod", DBAccess.GetDBProd(), DbType.Int32, command);
          DBAccess.AddParameter("max_rows", filter == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);

          // These are bound only when the final text names them, because the GPS-only mode adds no
          // contact joins and so uses neither parameter.
          if (sqlText.Contains("@con_obj_kind_institution"))
          {
            DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, command);
          }

          if (sqlText.Contains("@con_type_address"))
          {
            DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, command);
          }

          // No section built in this method adds @ou_id, so it can only appear through
          // filterCondition. The logged-in user's unit id is then split into root and prod, bound
          // as Int64 and Int32.
          if (sqlText.Contains("@ou_id"))
          {
            long ouId;
            long ouIdProd;

            IdHelper.SplitId(LoggedUser.OUId, out ouId, out ouIdProd);

            DBAccess.AddParameter("ou_id", ouId, DbType.Int64, command);
            DBAccess.AddParameter("ou_id_prod", ouIdProd, DbType.Int32, command);
          }

          List<GalneniaSisFeature> features = new List<GalneniaSisFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            GalneniaSisFeature feature = new GalneniaSisFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists GPS positions from geopos_local that belong to other databases (rec_owner not equal to
    /// GetDBProd) and have f_kg_geo set to 'Y'. No resource table is joined, so each row carries
    /// only what geopos_local holds, shaped like GetSisFeatures rows.
    /// </summary>
    public override List<GalneniaSisFeature> GetOtherSisFeatures(SisFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // These rows come from geopos_local alone, so unit and incident columns are filled with
          // NULLs or constants. This keeps the column set the same as GetSisFeatures for
          // GalneniaSisFeature.LoadData. Action and availability are derived from whether ex_adm_id is
          // set, as a single 0/1 pair with a total of 1.
          string sqlText =
          @"SELECT FIRST @max_rows
                        gpos.object_id AS sis_id,
                        gpos.object_name AS sis_name,
                        NULL AS sis_cryptonym,
                        NULL AS sis_operative_no,
                        CASE WHEN gpos.object_type = 1 THEN 'Osoba' ELSE 'Pojazd' END AS sis_cat_name,
                        NULL AS sis_ou_id,
                        NULL AS sis_ou_nr,
                        NULL AS sis_ou_name,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN 0 ELSE 1 END AS sis_no_action,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN 1 ELSE 0 END AS sis_no_available,
                        1 AS sis_no_total,
                        NULL AS sis_max_crew_count,
                        NULL AS sis_crew_count,
                        NULL AS inc_no,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN NULL ELSE (SELECT name FROM ADM_OF_LEVEL(gpos.ex_adm_id, 6)) END AS inc_locality,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN NULL ELSE (SELECT name_street_full FROM ADM_OF_LEVEL(gpos.ex_adm_id, 8)) END AS inc_street,
                        NULL AS inc_addr_point,
                        NULL AS inc_apartment,
                        NULL AS inc_description,
                        gpos.longitude AS sis_longitude,
                        gpos.latitude AS sis_latitude,
                        '{GPS}' AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END AS gps_outdated, 
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data
                    FROM geopos_local gpos
                    WHERE (1 = 1)
                        AND gpos.f_deleted = 'N' AND gpos.f_kg_geo = 'Y' AND gpos.rec_owner != @db_prod
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        gpos.object_id,
                        gpos.object_name,
                        CASE WHEN gpos.object_type = 1 THEN 'Osoba' ELSE 'Pojazd' END,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN 0 ELSE 1 END,
                        CASE WHEN gpos.ex_adm_id IS NULL THEN 1 ELSE 0 END,
                        gpos.ex_adm_id,
                        gpos.longitude,
                        gpos.latitude,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END, 
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data";

          // Coordinates are tested on gpos.longitude and gpos.latitude, the only position source
          // in this query.
          string auxWhereSection = @"AND " + GetCoordsFilter("gpos", "longitude", "latitude");

          // object_id already holds the combined identifier, so the filter gets one column instead
          // of an id and id_prod pair.
          filter.IdField.Set("gpos.object_id");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          // No aggregate is selected, so the GROUP BY acts like DISTINCT: rows equal in every
          // grouped column collapse into one before FIRST counts them.
          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);
          // Only the {GPS} marker occurs in this text, so {OU} is not replaced.
          sqlText = sqlText.Replace("{GPS}", SisPositionSource.GPS.ToName());

          WriteSqlToFile("psp_fb_other_sis.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // db_prod is used here with !=, so rows owned by this database, which GetSisFeatures
          // covers, are left out.
          DBAccess.AddParameter("db_prod", DBAccess.GetDBProd(), DbType.Int32, command);
          DBAccess.AddParameter("max_rows", filter == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);

          List<GalneniaSisFeature> features = new List<GalneniaSisFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            GalneniaSisFeature feature = new GalneniaSisFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists the top-level vehicle resources dispatched to one incident, preferring the GPS
    /// position over the address of each resource's temporary user unit. Inner joins to sis_sam,
    /// dictionary_values, jednostki and sis_states leave out resources missing any of those rows.
    /// This query has no FIRST limit and takes no filter.
    /// </summary>
    public override List<GalneniaSisFeature> GetSisFeaturesByIncId(string incId)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT
                        (SELECT full_id FROM convert_old_id_to_new(sis.id, sis.id_prod)) AS sis_id,
                        sis.nazwa AS sis_name,
                        sis.kryptonim AS sis_cryptonym,
                        sis.nr_oper AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS sis_ou_id,
                        ou.nr_jrg AS sis_ou_nr,
                        ou.nazwa AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.zaloga AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data,
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                    FROM inc_incidents inc
                        JOIN inc_dispatches dsp
                            ON dsp.incident_id = inc.id
                            AND dsp.incident_id_prod = inc.id_prod
                            AND dsp.f_deleted = 'N'
                        JOIN inc_dispatched_bsis dspsis
                            ON dspsis.dispatch_id = dsp.id
                            AND dspsis.f_deleted = 'N'
                            AND dspsis.bsis_type = @sis_type_vehicles
                            AND dspsis.dispatched_bsis_parent IS NULL
                        JOIN bazasis sis
                            ON sis.id = dspsis.bsis_id
                            AND sis.id_prod = dspsis.bsis_id_prod
                            AND sis.rodzaj = @sis_type_vehicles
                            AND sis.f_deleted = 'N'
                        JOIN sis_sam sisvh
                            ON sisvh.bsis_id = sis.id
                            AND sisvh.bsis_id_prod = sis.id_prod
                            AND sisvh.f_deleted = 'N'
                        JOIN dictionary_values dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        JOIN jednostki ou
                            ON ou.id = sis.id_jedn_u
                            AND ou.id_prod = sis.id_prod_jedn_u
                            AND ou.f_deleted = 'N'
                        JOIN sis_states sisst
                            ON sisst.bsis_id = sis.id
                            AND sisst.bsis_id_prod = sis.id_prod
                            AND sisst.f_deleted = 'N'
                        LEFT JOIN geopos_local gpos
                            ON gpos.object_id = sis.id * 1000000 + sis.id_prod
                            AND gpos.f_deleted = 'N'
                        LEFT JOIN jednostki outmp
                            ON outmp.id = sisst.tmp_user_ou_id
                            AND outmp.id_prod = sisst.tmp_user_ou_id_prod
                            AND outmp.f_deleted = 'N'
                        LEFT JOIN ou_address ouadr
                            ON ouadr.id_jedn = outmp.id
                            AND ouadr.id_prod_jedn = outmp.id_prod
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        LEFT JOIN contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN sis_ou_crews siscr
                            ON siscr.bsis_id = sis.id
                            AND siscr.bsis_id_prod = sis.id_prod
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                    WHERE (1 = 1)
                        AND inc.id = @inc_id
                        AND inc.id_prod = @inc_id_prod
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.id_prod,
                        sis.nazwa,
                        sis.kryptonim,
                        sis.nr_oper,
                        dv.name,
                        ou.id,
                        ou.id_prod,
                        ou.nr_jrg,
                        ou.nazwa,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.zaloga,
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END,
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data,
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description ";

          // The same either-or coordinate test as the GPS-then-address mode of GetSisFeatures.
          string auxWhereSection = @"AND (" + GetCoordsFilter("gpos", "longitude", "latitude") + " OR " + GetCoordsFilter("con", "longitude", "latitude") + ") ";

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          sqlText = sqlText.Replace("{GPS}", SisPositionSource.GPS.ToName());
          sqlText = sqlText.Replace("{OU}", SisPositionSource.OU.ToName());

          WriteSqlToFile("psp_fb_sis_by_inc.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // incId is parsed with Convert.ToInt64 once per parameter; a non-numeric string throws
          // FormatException before the query runs.
          DBAccess.AddParameter("inc_id", IdHelper.GetIdRoot(Convert.ToInt64(incId)), DbType.Int64, command);
          DBAccess.AddParameter("inc_id_prod", IdHelper.GetIdProd(Convert.ToInt64(incId)), DbType.Int64, command);
          // sis_type_vehicles is bound as 2 and compared both with dspsis.bsis_type and with
          // sis.rodzaj.
          DBAccess.AddParameter("sis_type_vehicles", 2L, DbType.Int64, command);
          DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, command);
          DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, command);

          List<GalneniaSisFeature> features = new List<GalneniaSisFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            GalneniaSisFeature feature = new GalneniaSisFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists vehicle resources whose state names the given unit as temporary user through
    /// sisst.tmp_user_ou_id, with the incident of their current dispatch when there is one. The
    /// fallback address is that same unit's, because ouadr joins on outmp. Columns and GPS
    /// preference match GetSisFeaturesByIncId.
    /// </summary>
    public override List<GalneniaSisFeature> GetSisFeaturesByOuId(string ouId)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT
                        (SELECT full_id FROM convert_old_id_to_new(sis.id, sis.id_prod)) AS sis_id,
                        sis.nazwa AS sis_name,
                        sis.kryptonim AS sis_cryptonym,
                        sis.nr_oper AS sis_operative_no,
                        dv.name AS sis_cat_name,
                        (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS sis_ou_id,
                        ou.nr_jrg AS sis_ou_nr,
                        ou.nazwa AS sis_ou_name,
                        sisst.no_action AS sis_no_action,
                        sisst.no_available AS sis_no_available,
                        sisst.no_total AS sis_no_total,
                        sisvh.zaloga AS sis_max_crew_count,
                        COUNT(siscr.id) AS sis_crew_count,
                        COALESCE(gpos.longitude, con.longitude) AS sis_longitude,
                        COALESCE(gpos.latitude, con.latitude) AS sis_latitude,
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END AS sis_pos_source,
                        gpos.speed AS gps_speed,
                        gpos.course AS gps_course,
                        gpos.loc_accuracy AS gps_accuracy,
                        gpos.gps_time AS gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END AS gps_outdated,
                        gpos.object_id AS gps_sis_id, 
                        gpos.object_name AS gps_sis_name, 
                        gpos.object_data AS gps_sis_data,
                        inc.incident_no AS inc_no,
                        inc.loc_locality AS inc_locality,
                        inc.loc_street AS inc_street,
                        inc.loc_addr_point AS inc_addr_point,
                        inc.loc_apartment AS inc_apartment,
                        inc.description AS inc_description
                    FROM jednostki outmp
                        JOIN sis_states sisst
                            ON sisst.tmp_user_ou_id = outmp.id
                            AND sisst.tmp_user_ou_id_prod = outmp.id_prod
                            AND sisst.f_deleted = 'N'
                        JOIN bazasis sis
                            ON sis.id = sisst.bsis_id
                            AND sis.id_prod = sisst.bsis_id_prod
                            AND sis.f_deleted = 'N'
                            AND sis.rodzaj = @sis_type_vehicles
                        JOIN sis_sam sisvh
                            ON sisvh.bsis_id = sis.id
                            AND sisvh.bsis_id_prod = sis.id_prod
                            AND sisvh.f_deleted = 'N'
                        JOIN dictionary_values dv
                            ON dv.id = sis.bsis_cat_id
                            AND dv.f_deleted = 'N'
                        JOIN jednostki ou
                            ON ou.id = sis.id_jedn_u
                            AND ou.id_prod = sis.id_prod_jedn_u
                            AND ou.f_deleted = 'N'
                        LEFT JOIN inc_dispatches dsp
                            ON dsp.id = sisst.dispatch_id
                            AND dsp.f_deleted = 'N'
                        LEFT JOIN inc_incidents inc
                            ON inc.id = dsp.incident_id
                            AND inc.id_prod = dsp.incident_id_prod
                            AND inc.f_deleted = 'N'
                        LEFT JOIN geopos_local gpos
                            ON gpos.object_id = sis.id * 1000000 + sis.id_prod
                            AND gpos.f_deleted = 'N'
                        LEFT JOIN ou_address ouadr
                            ON ouadr.id_jedn = outmp.id
                            AND ouadr.id_prod_jedn = outmp.id_prod
                            AND ouadr.f_deleted = 'N'
                        LEFT JOIN contact_objects conobj
                            ON conobj.id = ouadr.contact_object_id
                            AND conobj.f_deleted = 'N'
                            AND conobj.contact_object_kind = @con_obj_kind_institution
                        LEFT JOIN contacts con
                            ON con.contact_object_id = conobj.id
                            AND con.f_deleted = 'N'
                            AND con.f_main_contact = 'Y'
                            AND con.contact_type_cat_id = @con_type_address
                        LEFT JOIN sis_ou_crews siscr
                            ON siscr.bsis_id = sis.id
                            AND siscr.bsis_id_prod = sis.id_prod
                            AND siscr.f_deleted = 'N'
                            AND siscr.f_in_use = 'Y'
                    WHERE (1 = 1)
                        AND outmp.id = @ou_id
                        AND outmp.id_prod = @ou_id_prod
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        sis.id,
                        sis.id_prod,
                        sis.nazwa,
                        sis.kryptonim,
                        sis.nr_oper,
                        dv.name,
                        ou.id,
                        ou.id_prod,
                        ou.nr_jrg,
                        ou.nazwa,
                        sisst.no_action,
                        sisst.no_available,
                        sisst.no_total,
                        sisvh.zaloga,
                        COALESCE(gpos.longitude, con.longitude),
                        COALESCE(gpos.latitude, con.latitude),
                        CASE WHEN gpos.longitude IS NULL THEN '{OU}' ELSE '{GPS}' END,
                        gpos.speed,
                        gpos.course,
                        gpos.loc_accuracy,
                        gpos.gps_time,
                        CASE WHEN gpos.valid_to < current_timestamp THEN 'Y' ELSE 'N' END,
                        gpos.object_id, 
                        gpos.object_name, 
                        gpos.object_data,
                        inc.incident_no,
                        inc.loc_locality,
                        inc.loc_street,
                        inc.loc_addr_point,
                        inc.loc_apartment,
                        inc.description ";

          string auxWhereSection = @"AND (" + GetCoordsFilter("gpos", "longitude", "latitude") + " OR " + GetCoordsFilter("con", "longitude", "latitude") + ") ";

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          sqlText = sqlText.Replace("{GPS}", SisPositionSource.GPS.ToName());
          sqlText = sqlText.Replace("{OU}", SisPositionSource.OU.ToName());

          WriteSqlToFile("psp_fb_sis_by_ou.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // ouId arrives as a string and is parsed and split into root and prod for the outmp.id
          // pair; non-numeric text throws FormatException.
          DBAccess.AddParameter("ou_id", IdHelper.GetIdRoot(Convert.ToInt64(ouId)), DbType.Int64, command);
          DBAccess.AddParameter("ou_id_prod", IdHelper.GetIdProd(Convert.ToInt64(ouId)), DbType.Int64, command);
          DBAccess.AddParameter("sis_type_vehicles", 2L, DbType.Int64, command);
          DBAccess.AddParameter("con_obj_kind_institution", (long)ContactObjectKinds.Institution, DbType.Int64, command);
          DBAccess.AddParameter("con_type_address", (long)ContactType.Address, DbType.Int64, command);

          List<GalneniaSisFeature> features = new List<GalneniaSisFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            GalneniaSisFeature feature = new GalneniaSisFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists non-deleted reports with f_sketch 'N' whose dl_geogr and sz_geogr coordinates pass
    /// GetCoordsFilter, each with its unit's name. The inner join to jednostki drops reports whose
    /// unit is missing or deleted. In Filter mode rep.data must also lie in the filter's time
    /// range.
    /// </summary>
    public override List<PspRepFeature> GetRepFeatures(RepFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT FIRST @max_rows
                        (SELECT full_id FROM convert_old_id_to_new(rep.id, rep.id_prod)) AS rep_id,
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
                        ou.nazwa AS ou_name
                    FROM meldunek rep
                        JOIN jednostki ou
                            ON ou.id = rep.id_jedn
                            AND ou.id_prod = rep.id_prod_jedn
                            AND ou.f_deleted = 'N'					
                    WHERE (1 = 1)                        
                        AND rep.f_deleted = 'N'
                        AND rep.f_sketch = 'N'
                        {AUX_WHERE_SECTION} ";

          string auxWhereSection = @"AND " + GetCoordsFilter("rep", "dl_geogr", "sz_geogr");

          filter.IdField.Set("rep.id", "rep.id_prod");

          // Kind conditions use rep.rodzaj, and unit conditions use the joined ou row.
          filter.RepSection.KindField.Set("rep.rodzaj");

          filter.OuSection.IdField.Set("ou.id", "ou.id_prod");
          filter.OuSection.TypeField.Set("ou.type_id");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          if (filter.Mode == SwdFilterMode.Filter)
          {
            // BETWEEN includes both ends, so with a range from 08:00 to 16:00 a report at exactly
            // 08:00 or 16:00 is included.
            auxWhereSection += @"AND rep.data BETWEEN @date_from AND @date_to ";
          }

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          WriteSqlToFile("psp_fb_rep.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // The same MaxRows + 1 cap as the other filtered feature queries.
          DBAccess.AddParameter("max_rows", filter == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);

          // The dates are bound only when the text uses them, and TimeSection is read only then.
          if (sqlText.Contains("@date_from"))
          {
            DBAccess.AddParameter("date_from", filter.TimeSection.DateTimeRange.Begin, DbType.DateTime, command);
            DBAccess.AddParameter("date_to", filter.TimeSection.DateTimeRange.End, DbType.DateTime, command);
          }

          List<PspRepFeature> features = new List<PspRepFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            PspRepFeature feature = new PspRepFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists non-deleted incidents with no related_inc_id, a spa_loc_accuracy that is NULL or at
    /// least 5, and a location passing GetCoordsFilter. They come with dictionary names, caller
    /// data from the main notice, handling and area units, and two counts of vehicle resources.
    /// ADM_OF_LEVEL takes inc.loc_adm_id from the same row; ON 1 = 1 keeps whatever it returns, and
    /// the LEFT JOIN keeps incidents for which it returns nothing.
    /// </summary>
    public override List<PspIncFeature> GetIncFeatures(IncFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // inc_unit_dispatched counts top-level vehicle resources over all non-deleted
          // dispatches, and a dispatch without one adds nothing because COUNT skips NULL ids.
          // inc_unit_in_action counts only those under dispatches whose event_90 is NULL. DISTINCT
          // matters there because the incflg join repeats rows per set flag: 2 resources and 3
          // flags give 6 rows but a count of 2.
          string sqlText =
          @"SELECT FIRST @max_rows
                        (SELECT full_id FROM convert_old_id_to_new(inc.id, inc.id_prod)) AS inc_id,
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
                        inc.spa_loc_accuracy AS inc_loc_accuracy,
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
                        (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS inc_handling_ou_id,
                        ou.nazwa AS inc_handling_ou_name,
                        ou.nr_jrg AS inc_handling_ou_nr,
                        (SELECT full_id FROM convert_old_id_to_new(aou.id, aou.id_prod)) AS inc_area_ou_id,
                        aou.nazwa AS inc_area_ou_name,
                        aou.nr_jrg AS inc_area_ou_nr,
                        (
                            SELECT COUNT(dspsis.id)
                            FROM inc_dispatches dsp
                                LEFT JOIN inc_dispatched_bsis dspsis 
                                    ON dspsis.dispatch_id = dsp.id 
                                    AND dspsis.f_deleted = 'N' 
                                    AND dspsis.bsis_type = @sis_type_vehicles 
                                    AND dspsis.dispatched_bsis_parent IS NULL
                            WHERE dsp.incident_id = inc.id 
                                AND dsp.incident_id_prod = inc.id_prod 
                                AND dsp.f_deleted = 'N'
                        ) AS inc_unit_dispatched,
                        COUNT(DISTINCT dspsisact.id) AS inc_unit_in_action
                    FROM inc_incidents inc
                        LEFT JOIN ADM_OF_LEVEL(inc.loc_adm_id, 5) cmadm
                            ON 1 = 1
                        LEFT JOIN adm dsadm
                            ON dsadm.id = cmadm.parent_id
                            AND dsadm.f_deleted = 'N'
                        LEFT JOIN inc_local_attributes atr
                            ON atr.incident_id = inc.id
                            AND atr.incident_id_prod = inc.id_prod
                            AND atr.f_deleted = 'N'
                        LEFT JOIN dictionary_values itcdv
                            ON itcdv.id = inc.incident_type
                            AND itcdv.f_deleted = 'N'
                        LEFT JOIN dictionary_values iscdv
                            ON iscdv.id = inc.incident_subtype
                            AND iscdv.f_deleted = 'N'
                        LEFT JOIN inc_incident_notices incntc
                            ON incntc.incident_id = inc.id
                            AND incntc.incident_id_prod = inc.id_prod
                            AND incntc.f_deleted = 'N'
                            AND incntc.f_main = 'Y'
                        LEFT JOIN inc_notices ntc
                            ON ntc.id = INCNTC.notice_id
                            AND ntc.f_deleted = 'N'
                        JOIN jednostki ou
                            ON ou.id = inc.handling_ou_id
                            AND ou.id_prod = inc.handling_ou_id_prod
                            AND ou.f_deleted = 'N'
                        LEFT JOIN jednostki aou
                            ON aou.id = inc.area_ou_id
                            AND aou.id_prod = inc.area_ou_id_prod
                            AND aou.f_deleted = 'N'
                        LEFT JOIN inc_dispatches dsp
                            ON dsp.incident_id = inc.id
                            AND dsp.incident_id_prod = inc.id_prod
                            AND dsp.f_deleted = 'N'
                            AND dsp.event_90 IS NULL
                        LEFT JOIN inc_dispatched_bsis dspsisact
                            ON dspsisact.dispatch_id = dsp.id
                            AND dspsisact.f_deleted = 'N'
                            AND dspsisact.bsis_type = @sis_type_vehicles
                            AND dspsisact.dispatched_bsis_parent IS NULL
                        LEFT JOIN inc_flags incflg
                            ON incflg.incident_id = inc.id
                            AND incflg.incident_id_prod = inc.id_prod
                            AND incflg.f_deleted = 'N'
                            AND incflg.f_set = 'Y'
                    WHERE (inc.spa_loc_accuracy IS NULL OR inc.spa_loc_accuracy >= 5)
                        AND inc.f_deleted = 'N'
                        AND inc.related_inc_id IS NULL
                        {AUX_WHERE_SECTION}
                    GROUP BY
                        inc.id,
                        inc.id_prod,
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
                        inc.spa_loc_accuracy,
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
                        ou.id_prod,
                        ou.nazwa,
                        ou.nr_jrg,
                        aou.id,
                        aou.id_prod,
                        aou.nazwa,
                        aou.nr_jrg
                    {AUX_HAVING_SECTION}";

          // The coordinate test uses loc_longitude and loc_latitude. auxHavingSection stays empty
          // unless a vehicles state is chosen in Filter mode.
          string auxWhereSection = @"AND " + GetCoordsFilter("inc", "loc_longitude", "loc_latitude");
          string auxHavingSection = string.Empty;

          filter.IdField.Set("inc.id", "inc.id_prod");

          filter.IncSection.TypeField.Set("inc.incident_type");
          filter.IncSection.SubtypeField.Set("inc.incident_subtype");
          // Flag conditions use incflg.flag_id from the LEFT JOIN of set flags, so they match an
          // incident that has that flag among its rows.
          filter.IncSection.FlagField.Set("incflg.flag_id");

          filter.OuSection.IdField.Set("ou.id", "ou.id_prod");
          filter.OuSection.TypeField.Set("ou.type_id");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          if (filter.Mode == SwdFilterMode.Filter)
          {
            if (filter.TimeSection != null)
            {
              // Record ranges select any incident whose lifetime overlaps the window. That covers
              // incidents that started inside it, started earlier and are still open or finished
              // after it, or finished inside it. The start time is inception, or planned when
              // inception is missing.
              if (filter.TimeSection.DateTimeRangeKind == DateTimeRangeKind.Manual)
              {
                // With a window from 10:00 to 12:00, an incident started at 11:00 matches the
                // first test. One started at 09:00 that is still open or finished at 13:00 matches
                // the second, and one started at 08:00 and finished at 11:00 matches the third.
                // One started at 13:00 matches none.
                auxWhereSection += @"AND ((CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) BETWEEN @date_from AND @date_to ";
                auxWhereSection += @"OR ((CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) < @date_from AND (inc.finished IS NULL OR inc.finished > @date_to)) ";
                auxWhereSection += @"OR inc.finished BETWEEN @date_from AND @date_to) ";
              }

              else
              {
                // Other range kinds test only the start time, so an incident started at 09:00 and
                // still open is not selected for a window from 10:00 to 12:00.
                auxWhereSection += @"AND (CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) BETWEEN @date_from AND @date_to ";
              }
            }

            // Only the two listed values add a clause; the leading space separates it from the
            // text before it.
            switch (filter.IncSection.OngoingState)
            {
              case IncOngoingState.Ongoing: auxWhereSection += @" AND inc.finished IS NULL "; break;
              case IncOngoingState.Finished: auxWhereSection += @" AND inc.finished IS NOT NULL "; break;
            }

            switch (filter.IncSection.PlannedState)
            {
              // A planned incident has not begun: it has no inception (only its planned time).
              case IncPlannedState.Planned: auxWhereSection += @" AND inc.inception IS NULL "; break;
              // Here Ongoing means inception is set, the opposite of the planned test.
              case IncPlannedState.Ongoing: auxWhereSection += @" AND inc.inception IS NOT NULL "; break;
            }

            switch (filter.IncSection.VehiclesState)
            {
              // COUNT is not DISTINCT here, which makes no difference when comparing with zero;
              // the aggregate is why the test goes into HAVING.
              case IncVehiclesState.NoVehiclesInAction: auxHavingSection += @"HAVING COUNT(dspsisact.id) = 0 "; break;
              case IncVehiclesState.WithVehiclesInAction: auxHavingSection += @"HAVING COUNT(dspsisact.id) > 0 "; break;
            }
          }

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);
          sqlText = sqlText.Replace("{AUX_HAVING_SECTION}", auxHavingSection);

          WriteSqlToFile("psp_fb_inc.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // When GeneralSection is null, the cap is 10000 instead of MaxRows + 1.
          DBAccess.AddParameter("max_rows", filter == null || filter.GeneralSection == null ? 10000 : filter.GeneralSection.MaxRows + 1, DbType.Int32, command);
          // Always bound, because both vehicle counts in the SELECT use @sis_type_vehicles.
          DBAccess.AddParameter("sis_type_vehicles", 2L, DbType.Int64, command);

          // The date parameters exist only when a time clause was appended, and TimeSection is
          // non-null in that case.
          if (sqlText.Contains("@date_from"))
          {
            DBAccess.AddParameter("date_from", filter.TimeSection.DateTimeRange.Begin, DbType.DateTime, command);
            DBAccess.AddParameter("date_to", filter.TimeSection.DateTimeRange.End, DbType.DateTime, command);
          }

          List<PspIncFeature> features = new List<PspIncFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            PspIncFeature feature = new PspIncFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists non-deleted cpr_events records with their main call's caller data and a count of
    /// non-deleted services. Unlike the other feature queries, it has no coordinate test, no FIRST
    /// limit and no Filter-mode conditions; only the filter's identifier condition on cprinc.id
    /// applies. Each matching main call row yields its own output row, since nothing groups them.
    /// </summary>
    public override List<GalneniaIncCprFeature> GetIncCprFeatures(IncFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          string sqlText =
          @"SELECT
                        cprinc.id AS cpr_id,
                        cprinc.cpr_event_id AS cpr_no,
                        cprinc.cpr_event_start_date AS cpr_inception,
                        cprinc.cpr_evl_city AS cpr_loc_locality,
                        cprinc.cpr_evl_street AS cpr_loc_street,
                        cprinc.cpr_evl_building_number AS cpr_loc_addr_point,
                        cprinc.cpr_evl_flat_number AS cpr_loc_apartment,
                        cprinc.cpr_description AS cpr_description,
                        cprinc.cpr_evl_longitude AS cpr_loc_longitude,
                        cprinc.cpr_evl_latitude AS cpr_loc_latitude,
                        cprinc.cpr_evl_district AS cpr_loc_district,
                        cprinc.cpr_evl_commune AS cpr_loc_commune,
                        cprcl.cpr_caller_first_name AS cpr_src_name,
                        cprcl.cpr_caller_last_name AS cpr_src_surname,
                        cprcl.cpr_caller_number AS cpr_src_phone,
                        cprcl.cpr_cl_city AS cpr_src_locality,
                        cprcl.cpr_cl_street AS cpr_src_street,
                        cprcl.cpr_cl_building_number AS cpr_src_addr_point,
                        cprcl.cpr_cl_flat_number AS cpr_src_apartment,
                        (
                            SELECT COUNT(cprsrv.id)
                            FROM cpr_event_services cprsrv
                            WHERE cprsrv.swd_event_rec_id = cprinc.id 
                                AND cprsrv.f_deleted = 'N'
                        ) AS cpr_unit_dispatched
                    FROM cpr_events cprinc
                        LEFT JOIN cpr_event_calls cprcl
                            ON cprcl.swd_event_rec_id = cprinc.id
                            AND cprcl.f_deleted = 'N'
                            AND cprcl.cpr_main_call = 'Y'
                    WHERE (1 = 1)
                        AND cprinc.f_deleted = 'N'
                        {AUX_WHERE_SECTION} ";

          // Starts empty instead of with a coordinate clause, so an empty filter condition leaves
          // only the f_deleted test.
          string auxWhereSection = string.Empty;

          filter.IdField.Set("cprinc.id");

          string filterCondition = filter.GetSqlCondition(DbProviderKind.Firebird);

          if (!string.IsNullOrEmpty(filterCondition))
          {
            auxWhereSection += @"AND " + filterCondition;
          }

          sqlText = sqlText.Replace("{AUX_WHERE_SECTION}", auxWhereSection);

          WriteSqlToFile("psp_fb_inc_cpr.sql", sqlText);

          // This SQL text names no parameter itself, so none is bound.
          command = DBAccess.GetCommand(connection, sqlText);

          List<GalneniaIncCprFeature> features = new List<GalneniaIncCprFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            GalneniaIncCprFeature feature = new GalneniaIncCprFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    public override List<TsLogFeature> GetTsLogFeatures(TsLogFilter filter)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // UNION, not UNION ALL, drops rows identical in every column. The first half keeps rows
          // with gps_valid = 1; the second maps polaczenie onto gps_valid and excludes rows where
          // it is 2. Both time tests include the range ends.
          string sqlText =
          @"SELECT
                        log.id AS log_id,
                        log.status AS log_status,
                        log.wsp_x AS log_longitude,
                        log.wsp_y AS log_latitude,
                        log.log_time,
                        log.speed AS log_speed,
                        log.course AS log_course,
                        log.log_type,
                        log.opis AS log_desc,
                        log.gps_valid,
                        stat.todo AS log_todo,
                        desc.status AS log_todo_desc,
                        ts.id AS ts_id,
                        {DTG} AS ts_kind
                    FROM dtg_log log
                        JOIN dtg ts
                            ON ts.id = log.id_dtg
                            AND ts.ver = log.ver
                        LEFT JOIN dtg_stat stat
                            ON stat.id_dtg = ts.id
                            AND stat.ver = ts.ver
                            AND stat.number = log.status
                            AND stat.todo >= 0
                            AND log.log_type = 0
                        LEFT JOIN dts_opis desc
                            ON desc.id = stat.id_opis
                    WHERE (1 = 1)
                        AND ts.id_bsis = @sis_id
                        AND ts.id_prod_bsis = @sis_id_prod
                        AND log.gps_valid = 1
                        AND log.log_time >= @date_from
                        AND log.log_time <= @date_to
                    UNION
                    SELECT
                        log.id AS log_id,						
                        log.zdarzenie AS log_status,
                        log.dl_geo AS log_longitude,
                        log.szer_geo AS log_latitude,
                        log.czas AS log_time,
                        log.predkosc AS log_speed,
                        log.azymut AS log_course,
                        log.log_type,
                        log.opis AS log_desc,
                        log.polaczenie AS gps_valid,							
                        stat.todo AS log_todo,
                        desc.status AS log_todo_desc,
                        ts.id_elte AS ts_id,
                        {ELTE} AS ts_kind
                    FROM tselte_log log
                        JOIN tselte ts
                            ON log.id_elte = ts.id_elte
                        LEFT JOIN tselte_stat stat
                            ON stat.id_elte = ts.id_elte
                            AND stat.number = log.zdarzenie
                            AND log.log_type = 0
                            AND stat.todo >= 0
                        LEFT JOIN dts_opis desc
                            ON desc.id = stat.id_opis
                    WHERE (1 = 1)
                        AND ts.id_bsis = @sis_id
                        AND ts.id_prod_bsis = @sis_id_prod
                        AND log.polaczenie <> 2
                        AND log.czas >= @date_from
                        AND log.czas <= @date_to ";

          // The integer values of the two GpsTerminalKind members are written into ts_kind, so
          // each row shows which log table it came from.
          sqlText = sqlText.Replace("{DTG}", ((int)GpsTerminalKind.DTG).ToString());
          sqlText = sqlText.Replace("{ELTE}", ((int)GpsTerminalKind.ELTE).ToString());

          WriteSqlToFile("psp_fb_ts.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // SisId is split into root and prod to match id_bsis and id_prod_bsis; the same two
          // parameters serve both halves of the union.
          DBAccess.AddParameter("sis_id", IdHelper.GetIdRoot(filter.TsLogSection.SisId), DbType.Int64, command);
          DBAccess.AddParameter("sis_id_prod", IdHelper.GetIdProd(filter.TsLogSection.SisId), DbType.Int64, command);

          // No FIRST or ROWS limit applies, so every log row in the range is returned.
          DBAccess.AddParameter("date_from", filter.TimeSection.DateTimeRange.Begin, DbType.DateTime, command);
          DBAccess.AddParameter("date_to", filter.TimeSection.DateTimeRange.End, DbType.DateTime, command);

          List<TsLogFeature> features = new List<TsLogFeature>();

          reader = DBAccess.GetReader(command);

          while (reader.Read())
          {
            TsLogFeature feature = new TsLogFeature();

            feature.LoadData(DBAccess, reader);

            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Lists resources that logged terminal positions between dateTimeFrom and dateTimeTo and whose
    /// owning unit's parent, from JEDN_PARENT, equals ouId. ouId is compared with id_p * 1000000 +
    /// id_prod_p, so it must be in that combined form; a parent with id 12 and id_prod 3 is passed
    /// as 12000003.
    /// </summary>
    public override List<GalneniaSisFeature> GetSisTrackingFeatures(long ouId, DateTime dateTimeFrom, DateTime dateTimeTo, int maxRows)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // Two DISTINCT selects are joined by UNION, one per terminal kind. The integer
          // gps_terminal_kind column tells them apart, so the same unit can appear once per kind.
          // Position and crew columns are constant zeros, and the GPS and incident columns that
          // GalneniaSisFeature.LoadData reads are NULLs, because this list only names units that
          // logged in the range.
          // ROWS @max_rows at the end limits the whole union, not its first half.
          string sqlText =
          @"SELECT DISTINCT " + string.Format("{0} AS gps_terminal_kind, ", (int)GpsTerminalKind.DTG) +
          @"(SELECT full_id FROM convert_old_id_to_new(sis.id, sis.id_prod)) AS sis_id, sis.nazwa AS sis_name, sis.kryptonim AS sis_cryptonym, sis.nr_oper AS sis_operative_no, dv.name AS sis_cat_name, (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS sis_ou_id, ou.nr_jrg AS sis_ou_nr, ou.nazwa AS sis_ou_name, sisst.no_action AS sis_no_action, sisst.no_available AS sis_no_available, sisst.no_total AS sis_no_total, 0 AS sis_max_crew_count, 0 AS sis_crew_count, 0 AS sis_longitude, 0 AS sis_latitude, 'brak' AS sis_pos_source, NULL AS gps_speed, NULL AS gps_course, NULL AS gps_accuracy, NULL AS gps_time, NULL AS gps_outdated, NULL AS gps_sis_id, NULL AS gps_sis_name, NULL AS gps_sis_data, NULL AS inc_no, NULL AS inc_locality, NULL AS inc_street, NULL AS inc_addr_point, NULL AS inc_apartment, NULL AS inc_description FROM bazasis sis LEFT JOIN dictionary_values dv ON dv.id = sis.bsis_cat_id AND dv.f_deleted = 'N' JOIN JEDN_PARENT OUP ON OUP.id = sis.id_jedn_u AND OUP.id_prod = sis.id_prod_jedn_u JOIN jednostki ou ON ou.id = OUP.id AND ou.id_prod = OUP.id_prod AND ou.f_deleted = 'N' JOIN sis_states sisst ON sisst.bsis_id = sis.id AND sisst.bsis_id_prod = sis.id_prod AND sisst.f_deleted = 'N' JOIN DTG ON DTG.id_bsis = sis.id AND DTG.id_prod_bsis = sis.id_prod JOIN DTG_LOG DTGL ON DTGL.id_dtg = DTG.id WHERE sis.rodzaj = @bsis_type_vehicles AND DTGL.gps_valid = 1 AND (OUP.id_p * 1000000 + OUP.id_prod_p) = @parent_ou_id AND DTGL.log_time >= @date_from AND DTGL.log_time <= @date_to " +
          @"UNION SELECT DISTINCT " + string.Format("{0} AS gps_terminal_kind, ", (int)GpsTerminalKind.ELTE) +
          @"(SELECT full_id FROM convert_old_id_to_new(sis.id, sis.id_prod)) AS sis_id, sis.nazwa AS sis_name, sis.kryptonim AS sis_cryptonym, sis.nr_oper AS sis_operative_no, dv.name AS sis_cat_name, (SELECT full_id FROM convert_old_id_to_new(ou.id, ou.id_prod)) AS sis_ou_id, ou.nr_jrg AS sis_ou_nr, ou.nazwa AS sis_ou_name, sisst.no_action AS sis_no_action, sisst.no_available AS sis_no_available, sisst.no_total AS sis_no_total, 0 AS sis_max_crew_count, 0 AS sis_crew_count, 0 AS sis_longitude, 0 AS sis_latitude, 'brak' AS sis_pos_source, NULL AS gps_speed, NULL AS gps_course, NULL AS gps_accuracy, NULL AS gps_time, NULL AS gps_outdated, NULL AS gps_sis_id, NULL AS gps_sis_name, NULL AS gps_sis_data, NULL AS inc_no, NULL AS inc_locality, NULL AS inc_street, NULL AS inc_addr_point, NULL AS inc_apartment, NULL AS inc_description FROM bazasis sis LEFT JOIN dictionary_values dv ON dv.id = sis.bsis_cat_id AND dv.f_deleted = 'N' JOIN JEDN_PARENT OUP ON OUP.id = sis.id_jedn_u AND OUP.id_prod = sis.id_prod_jedn_u JOIN jednostki ou ON ou.id = OUP.id AND ou.id_prod = OUP.id_prod AND ou.f_deleted = 'N' JOIN sis_states sisst ON sisst.bsis_id = sis.id AND sisst.bsis_id_prod = sis.id_prod AND sisst.f_deleted = 'N' JOIN TSELTE TSE ON TSE.id_bsis = sis.id AND TSE.id_prod_bsis = sis.id_prod JOIN TSELTE_LOG TSEL ON TSEL.id_elte = TSE.id_elte WHERE sis.rodzaj IN (@bsis_type_people, @bsis_type_vehicles) AND (OUP.id_p * 1000000 + OUP.id_prod_p) = @parent_ou_id AND TSEL.CZAS >= @date_from AND TSEL.CZAS <= @date_to ROWS @max_rows ";

          WriteSqlToFile("psp_fb_sis_tracking.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          // maxRows + 1 is bound, so receiving that many rows shows that more resources matched
          // than the caller's limit.
          DBAccess.AddParameter("max_rows", maxRows + 1, DbType.Int32, command);
          // The DTG half uses only bsis_type_vehicles and requires gps_valid = 1, while the ELTE
          // half accepts either type and has no validity test.
          DBAccess.AddParameter("bsis_type_people", 1L, DbType.Int64, command);
          DBAccess.AddParameter("bsis_type_vehicles", 2L, DbType.Int64, command);
          DBAccess.AddParameter("date_from", dateTimeFrom, DbType.DateTime, command);
          DBAccess.AddParameter("date_to", dateTimeTo, DbType.DateTime, command);
          DBAccess.AddParameter("parent_ou_id", ouId, DbType.Int64, command);

          reader = DBAccess.GetReader(command);

          List<GalneniaSisFeature> features = new List<GalneniaSisFeature>();

          while (reader.Read())
          {
            GalneniaSisFeature feature = new GalneniaSisFeature();
            feature.LoadData(DBAccess, reader);
            features.Add(feature);
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
    /// <summary>
    /// Builds a tree of incidents, their dispatches and dispatched vehicle resources from one flat
    /// query. An incident qualifies when its start (inception, else planned) lies in the range and
    /// its handling unit's parent equals ouId in id_p * 1000000 + id_prod_p form. The dispatch on
    /// the row must also hold at least one top-level vehicle resource. The two count columns are
    /// constant zeros here.
    /// </summary>
    public override List<PspIncFeature> GetIncTrackingFeatures(long ouId, DateTime dateTimeFrom, DateTime dateTimeTo, int maxRows)
    {
      using (IDbConnection connection = DBAccess.GetConnection())
      {
        IDbCommand command = null;
        IDataReader reader = null;

        try
        {
          // ORDER BY inc_id, disp_id, sis_id keeps all rows of one incident together and, within
          // it, all rows of one dispatch; the reading loop relies on this. FIRST counts joined
          // rows, not incidents, so maxRows 100 binds 101 and an incident near the cut may keep
          // only some of its dispatches or resources.
          string sqlText =
          @"SELECT FIRST @max_rows DISTINCT (SELECT full_id FROM convert_old_id_to_new(inc.id, inc.id_prod)) AS inc_id, inc.incident_no AS inc_no, inc.incident_type AS inc_type_id, inc.inception AS inc_inception, inc.planned AS inc_planned, inc.localized AS inc_localized, inc.finished AS inc_finished, inc.loc_locality AS inc_loc_locality, inc.loc_street AS inc_loc_street, inc.loc_addr_point AS inc_loc_addr_point, inc.loc_apartment AS inc_loc_apartment, inc.loc_object_name AS inc_loc_object_name, inc.description AS inc_description, inc.ewid_no AS inc_ewid_no, inc.loc_longitude AS inc_loc_longitude, inc.loc_latitude AS inc_loc_latitude, inc.spa_loc_accuracy AS inc_loc_accuracy, dsadm.name AS inc_loc_district, cmadm.name AS inc_loc_commune, ATR.f_buffer AS inc_buffer, ATR.f_mwd AS inc_mwd, ATR.f_archive AS inc_archive, ITCDV.name AS inc_type_name, ISCDV.name AS inc_subtype_name, ntc.src_name AS inc_src_name, ntc.src_surname AS inc_src_surname, COALESCE(ntc.src_phone_no, ntc.src_phone_raw) AS inc_src_phone, ntc.src_locality AS inc_src_locality, ntc.src_street AS inc_src_street, ntc.src_addr_point AS inc_src_addr_point, ntc.src_apartment AS inc_src_apartment, ntc.src_linename AS inc_src_linename, (SELECT full_id FROM convert_old_id_to_new(HOU.id, HOU.id_prod)) AS inc_handling_ou_id, HOU.nazwa AS inc_handling_ou_name, HOU.nr_jrg AS inc_handling_ou_nr, (SELECT full_id FROM convert_old_id_to_new(AOU.id, AOU.id_prod)) AS inc_area_ou_id, AOU.nazwa AS inc_area_ou_name, AOU.nr_jrg AS inc_area_ou_nr, 0 AS inc_unit_dispatched, 0 AS inc_unit_in_action, dsp.id AS disp_id, (SELECT full_id FROM convert_old_id_to_new(dsp.operator_ou_id, dsp.operator_ou_id_prod)) AS disp_operator_ou_id, (SELECT full_id FROM convert_old_id_to_new(dsp.return_2_ou_id, dsp.return_2_ou_id_prod)) AS disp_return_2_ou_id, (SELECT full_id FROM convert_old_id_to_new(dsp.bsis_user_ou_id, dsp.bsis_user_ou_id_prod)) AS disp_bsis_user_ou_id, (SELECT full_id FROM convert_old_id_to_new(dsp.bsis_tmp_user_ou_id, dsp.bsis_tmp_user_ou_id_prod)) AS disp_bsis_tmp_user_ou_id, dsp.event_00 AS disp_event_00, dsp.event_10 AS disp_event_10, dsp.event_20 AS disp_event_20, dsp.event_22 AS disp_event_22, dsp.event_25 AS disp_event_25, dsp.event_27 AS disp_event_27, dsp.event_30 AS disp_event_30, dsp.event_40 AS disp_event_40, dsp.event_45 AS disp_event_45, dsp.event_50 AS disp_event_50, dsp.event_90 AS disp_event_90, dsp.reserve_id AS disp_reserve_id, dsp.reserve_longitude AS disp_reserve_longitude, dsp.reserve_latitude AS disp_reserve_latitude, (SELECT full_id FROM convert_old_id_to_new(dspsis.bsis_id, dspsis.bsis_id_prod)) AS sis_id, dspsis.bsis_name AS sis_name, dspsis.bsis_cryptonym AS sis_cryptonym, dspsis.bsis_operative_no AS sis_operative_no, dv.name AS sis_cat_name, (SELECT full_id FROM convert_old_id_to_new(HOU.id, HOU.id_prod)) AS sis_ou_id, dspsis.ou_number AS sis_ou_nr, dspsis.ou_name AS sis_ou_name, dspsis.bsis_no_action AS sis_no_action, dspsis.bsis_no_available AS sis_no_available, dspsis.bsis_no_total AS sis_no_total, 0 AS sis_max_crew_count, 0 AS sis_crew_count, 0 AS sis_longitude, 0 AS sis_latitude, 'brak' AS sis_pos_source, NULL AS gps_speed, NULL AS gps_course, NULL AS gps_accuracy, NULL AS gps_time, NULL AS gps_outdated, NULL AS gps_sis_id, NULL AS gps_sis_name, NULL AS gps_sis_data, inc.loc_locality AS inc_locality, inc.loc_street AS inc_street, inc.loc_addr_point AS inc_addr_point, inc.loc_apartment AS inc_apartment FROM inc_incidents inc LEFT JOIN ADM_OF_LEVEL(inc.loc_adm_id, 5) cmadm ON 1 = 1 LEFT JOIN adm dsadm ON dsadm.id = cmadm.parent_id AND dsadm.f_deleted = 'N' LEFT JOIN INC_LOCAL_ATTRIBUTES ATR ON ATR.incident_id = inc.id AND ATR.incident_id_prod = inc.id_prod AND ATR.f_deleted = 'N' LEFT JOIN dictionary_values ITCDV ON ITCDV.id = inc.incident_type AND ITCDV.f_deleted = 'N' LEFT JOIN dictionary_values ISCDV ON ISCDV.id = inc.incident_subtype AND ISCDV.f_deleted = 'N' LEFT JOIN INC_INCIDENT_NOTICES INTC ON INTC.incident_id = inc.id AND INTC.incident_id_prod = inc.id_prod AND INTC.f_deleted = 'N' AND INTC.f_main = 'Y' LEFT JOIN INC_NOTICES ntc ON ntc.id = INTC.notice_id AND ntc.f_deleted = 'N' JOIN JEDN_PARENT HOUP ON HOUP.id = inc.handling_ou_id AND HOUP.id_prod = inc.handling_ou_id_prod JOIN jednostki HOU ON HOU.id = HOUP.id AND HOU.id_prod = HOUP.id_prod AND HOU.f_deleted = 'N' LEFT JOIN jednostki AOU ON AOU.id = inc.area_ou_id AND AOU.id_prod = inc.area_ou_id_prod AND AOU.f_deleted = 'N' LEFT JOIN inc_dispatches dsp ON dsp.incident_id = inc.id AND dsp.incident_id_prod = inc.id_prod AND dsp.f_deleted = 'N' LEFT JOIN inc_dispatched_bsis dspsis ON dspsis.dispatch_id = dsp.id AND dspsis.f_deleted = 'N' AND dspsis.bsis_type = @bsis_type_vehicles AND dspsis.dispatched_bsis_parent IS NULL LEFT JOIN dictionary_values dv ON dv.id = dspsis.bsis_cat_id AND dv.f_deleted = 'N' WHERE inc.f_deleted = 'N' AND (CASE WHEN inc.inception IS NULL THEN inc.planned ELSE inc.inception END) BETWEEN @date_from AND @date_to AND (HOUP.id_p * 1000000 + HOUP.id_prod_p) = @parent_ou_id AND (SELECT COUNT(dspsis.id) FROM inc_dispatched_bsis dspsis WHERE dspsis.dispatch_id = dsp.id AND dspsis.f_deleted = 'N' AND dspsis.bsis_type = @bsis_type_vehicles AND dspsis.dispatched_bsis_parent IS NULL) > 0 ORDER BY inc_id, disp_id, sis_id ";

          WriteSqlToFile("psp_fb_inc_tracking.sql", sqlText);

          command = DBAccess.GetCommand(connection, sqlText);

          DBAccess.AddParameter("max_rows", maxRows + 1, DbType.Int32, command);
          DBAccess.AddParameter("bsis_type_vehicles", 2L, DbType.Int64, command);
          DBAccess.AddParameter("date_from", dateTimeFrom, DbType.DateTime, command);
          DBAccess.AddParameter("date_to", dateTimeTo, DbType.DateTime, command);
          DBAccess.AddParameter("parent_ou_id", ouId, DbType.Int64, command);

          reader = DBAccess.GetReader(command);

          List<PspIncFeature> features = new List<PspIncFeature>();

          // These hold the last incident and dispatch added, so later rows with the same ids
          // attach to them.
          PspIncFeature currentInc = null;
          GalneniaDispFeature currentDisp = null;

          while (reader.Read())
          {
            // An incident is loaded from every row but kept only when its id differs from the
            // previous one; otherwise it is discarded.
            PspIncFeature inc = new PspIncFeature();
            inc.LoadData(DBAccess, reader);

            if (currentInc == null || currentInc.Id.Value != inc.Id.Value)
            {
              features.Add(inc);
              currentInc = inc;

              // A new incident resets currentDisp, so that incident's first dispatch is always
              // added.
              currentDisp = null;
            }

            GalneniaDispFeature disp = new GalneniaDispFeature();
            disp.LoadData(DBAccess, reader);

            // The WHERE subquery rejects rows whose dispatch has no top-level vehicle resource, so
            // rows reach this point with a dispatch; the check still skips any whose dispatch id
            // loads as zero or less.
            if (disp.Id.Value > 0)
            {
              if (currentDisp == null || currentDisp.Id.Value != disp.Id.Value)
              {
                currentInc.Dispatches.Add(disp);
                currentDisp = disp;
              }

              GalneniaSisFeature bsis = new GalneniaSisFeature();
              bsis.LoadData(DBAccess, reader);

              // For rows (I1, D1, S1), (I1, D1, S2), (I1, D2, S3), (I2, D3, S4), the result is I1
              // with D1 holding S1 and S2 and D2 holding S3, then I2 with D3 holding S4.
              if (bsis.Id.Value > 0)
              {
                currentDisp.Bsis.Add(bsis);
              }
            }
          }

          return features;
        }

        finally
        {
          if (reader != null) reader.Dispose();
          if (command != null) command.Dispose();
        }
      }
    }
  }
}
