/*
 * Loads KOG geographic objects, each with its non-deleted synonyms, through three queries: by the
 * object's id, by one ADM unit, or across every ADM unit that falls under a given one. Each query
 * left-joins swd_geo_kog_synonyms and sorts by object id, then synonym id, so one loop can turn
 * the flat rows into elements with nested synonym lists. The object's columns carry the suffix _1
 * and the synonym's columns carry _2, and each entity's Read picks out its own set by that suffix.
 * The hierarchical query builds its WHERE clause at run time with GetSQLEquals, which collects the
 * parameters to bind later.
 */
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using System;
using System.Collections.Generic;
using System.Data;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Services.Implementation.Dictionaries
{
    public class KOGDictionaryServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IKOGDictionaryService
    {
        /// <summary>
        /// Builds a fresh instance and lets the base class fill it through CloneBusinessService
        /// before handing it back.
        /// </summary>
        public override object Clone()
        {
            KOGDictionaryServiceImpl service = new KOGDictionaryServiceImpl();
            CloneBusinessService(service);
            return service;
        }

        /// <summary>
        /// Returns null when no row has the given id; otherwise it returns one element whose
        /// SynonymsList may be empty.
        /// </summary>
        public KOGElement GetKOGElementById(long kogId)
        {
            // Connection, command and reader are released in the finally block whether the read
            // succeeds or throws.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // Only the synonym join filters on f_deleted, so this lookup also returns an
                // object whose own row is marked deleted.
                string sql = @"SELECT
                        GK.ID AS ID_1,
                        GK.TYPE_ID AS TYPE_ID_1,
                        GK.ADM_ID AS ADM_ID_1,
                        GK.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_1,
                        GK.SUPPORTING_OU_ID AS SUPPORTING_OU_ID_1,
                        GK.OBJECT_NAME AS OBJECT_NAME_1,
                        GK.BUILDING_NUMBER AS BUILDING_NUMBER_1,
                        GK.APARTMENT_NUMBER AS APARTMENT_NUMBER_1,
                        GK.LATITUDE AS LATITUDE_1,
                        GK.LONGITUDE AS LONGITUDE_1,
                        GK.PSP_OU_DISTANCE AS PSP_OU_DISTANCE_1,
                        GK.DESCRIPTION AS DESCRIPTION_1,
                        GK.DIRECTIONS_DESCRIPTION AS DIRECTIONS_DESCRIPTION_1,
                        GK.NOTES AS NOTES_1,
                        GK.FLOOR AS FLOOR_1,
                        GK.FLOOR_LEVEL AS FLOOR_LEVEL_1,
                        GK.REC_VER_NO AS REC_VER_NO_1,
                        GK.DB_VER_NO AS DB_VER_NO_1,
                        GK.CREATED AS CREATED_1,
                        GK.CREATOR_ID AS CREATOR_ID_1,
                        GK.MODIFIED AS MODIFIED_1,
                        GK.MODIFIER_ID AS MODIFIER_ID_1,
                        GK.F_DELETED AS F_DELETED_1,
                        GK.REC_OWNER AS REC_OWNER_1,
                        GK.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        GKS.ID AS ID_2,
                        GKS.KOG_ID AS KOG_ID_2,
                        GKS.NAME AS NAME_2,
                        GKS.REC_VER_NO AS REC_VER_NO_2,
                        GKS.DB_VER_NO AS DB_VER_NO_2,
                        GKS.CREATED AS CREATED_2,
                        GKS.CREATOR_ID AS CREATOR_ID_2,
                        GKS.MODIFIED AS MODIFIED_2,
                        GKS.MODIFIER_ID AS MODIFIER_ID_2,
                        GKS.F_DELETED AS F_DELETED_2,
                        GKS.REC_OWNER AS REC_OWNER_2,
                        GKS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                    FROM swd_geo_kog GK
                    LEFT JOIN swd_geo_kog_synonyms GKS ON GKS.kog_id = GK.id AND GKS.f_deleted = 'N'
                    WHERE GK.id = @id
                    ORDER BY ID_1, ID_2";

                command = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", kogId, DbType.Int64, command);

                // Each row pairs the object with one synonym, or with nulls for the synonym
                // columns when the LEFT JOIN finds none.
                reader = DBAccess.GetReader(command);
                KOGElement result = null;
                while (reader.Read())
                {
                    // A true result from AddFromJoin, checked against the element built so far and
                    // the id_1 column, starts a new element; since every row here shares the same
                    // id, this normally happens on the first row only.
                    if (AbstractDAO<KOGElement>.AddFromJoin(result, reader, "id_1", DBAccess))
                    {
                        result = new KOGElement();
                        // The "_1" suffix makes Read take the object's columns, such as ID_1 and
                        // OBJECT_NAME_1, and skip the synonym's.
                        result.Read(reader, "_1");
                        result.SynonymsList = new List<KOGSynonym>();
                    }
                    // The list is created just above on the first row, so result is never null
                    // here; AddFromJoin decides from id_2 whether this row adds a synonym.
                    if (AbstractDAO<KOGSynonym>.AddFromJoin(result.SynonymsList, reader, "id_2", DBAccess))
                    {
                        KOGSynonym item = new KOGSynonym();
                        item.Read(reader, "_2");
                        result.SynonymsList.Add(item);
                    }
                }
                return result;
            }
            finally
            {
                // The reader stays null if GetReader was never reached, so it is disposed only
                // when it exists.
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns objects attached directly to the given ADM unit, not to the units below it, and
        /// only for City, SubCity and SubMunicipality levels.
        /// </summary>
        public List<KOGElement> GetKOGElementsByADMId(long admId)
        {
            // An unknown id or any other level yields an empty list without opening a connection.
            ADM adm = AdmDictionaryFramework.GetADM(admId);
            if (adm == null || (adm != null &&
                    adm.AdmLevel != ADMLevel.City && adm.AdmLevel != ADMLevel.SubCity && adm.AdmLevel != ADMLevel.SubMunicipality))
                return new List<KOGElement>();

            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // Unlike the lookup by id, deleted objects are excluded here, and deleted synonyms
                // are dropped as before.
                string sql = @"SELECT
                        GK.ID AS ID_1,
                        GK.TYPE_ID AS TYPE_ID_1,
                        GK.ADM_ID AS ADM_ID_1,
                        GK.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_1,
                        GK.SUPPORTING_OU_ID AS SUPPORTING_OU_ID_1,
                        GK.OBJECT_NAME AS OBJECT_NAME_1,
                        GK.BUILDING_NUMBER AS BUILDING_NUMBER_1,
                        GK.APARTMENT_NUMBER AS APARTMENT_NUMBER_1,
                        GK.LATITUDE AS LATITUDE_1,
                        GK.LONGITUDE AS LONGITUDE_1,
                        GK.PSP_OU_DISTANCE AS PSP_OU_DISTANCE_1,
                        GK.DESCRIPTION AS DESCRIPTION_1,
                        GK.DIRECTIONS_DESCRIPTION AS DIRECTIONS_DESCRIPTION_1,
                        GK.NOTES AS NOTES_1,
                        GK.FLOOR AS FLOOR_1,
                        GK.FLOOR_LEVEL AS FLOOR_LEVEL_1,
                        GK.REC_VER_NO AS REC_VER_NO_1,
                        GK.DB_VER_NO AS DB_VER_NO_1,
                        GK.CREATED AS CREATED_1,
                        GK.CREATOR_ID AS CREATOR_ID_1,
                        GK.MODIFIED AS MODIFIED_1,
                        GK.MODIFIER_ID AS MODIFIER_ID_1,
                        GK.F_DELETED AS F_DELETED_1,
                        GK.REC_OWNER AS REC_OWNER_1,
                        GK.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        GKS.ID AS ID_2,
                        GKS.KOG_ID AS KOG_ID_2,
                        GKS.NAME AS NAME_2,
                        GKS.REC_VER_NO AS REC_VER_NO_2,
                        GKS.DB_VER_NO AS DB_VER_NO_2,
                        GKS.CREATED AS CREATED_2,
                        GKS.CREATOR_ID AS CREATOR_ID_2,
                        GKS.MODIFIED AS MODIFIED_2,
                        GKS.MODIFIER_ID AS MODIFIER_ID_2,
                        GKS.F_DELETED AS F_DELETED_2,
                        GKS.REC_OWNER AS REC_OWNER_2,
                        GKS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                    FROM swd_geo_kog GK
                    JOIN swd_geo_adm GA ON GK.adm_id = GA.id
                    LEFT JOIN swd_geo_kog_synonyms GKS ON GKS.kog_id = GK.id AND GKS.f_deleted = 'N'
                    WHERE GK.f_deleted = 'N' AND GA.id = @id
                    ORDER BY ID_1, ID_2";

                command = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", admId, DbType.Int64, command);

                // ORDER BY ID_1, ID_2 keeps all rows of one object next to each other, which the
                // loop relies on because it only tracks the last element it built.
                reader = DBAccess.GetReader(command);
                List<KOGElement> result = new List<KOGElement>();
                KOGElement item = null;
                while (reader.Read())
                {
                    // When the id changes, a new element is created and added to the result at
                    // once; its synonyms are added to the same instance on this and the following
                    // rows.
                    if (AbstractDAO<KOGElement>.AddFromJoin(item, reader, "id_1", DBAccess))
                    {
                        item = new KOGElement(); 
                        item.Read(reader, "_1");
                        item.SynonymsList = new List<KOGSynonym>();
                        result.Add(item);
                    }
                    // item is always set by this point, because the first row always creates an
                    // element.
                    if (AbstractDAO<KOGSynonym>.AddFromJoin(item.SynonymsList, reader, "id_2", DBAccess))
                    {
                        KOGSynonym synonym = new KOGSynonym();
                        synonym.Read(reader, "_2");
                        item.SynonymsList.Add(synonym);
                    }
                }
                return result;
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns objects under the given ADM unit and everything beneath it, by matching the code
        /// columns of swd_geo_adm instead of one id.
        /// </summary>
        public List<KOGElement> GetKOGElementsByADMIdRecurrent(long admId)
        {
            // Any level that orders below Region in the ADMLevel enum, and any unknown id, gives
            // an empty list.
            ADM adm = AdmDictionaryFramework.GetADM(admId);
            if (adm == null || (adm != null && adm.AdmLevel < ADMLevel.Region))
                return new List<KOGElement>();

            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // The base text ends after the deleted-object filter, so the switch below can
                // append more AND clauses before the ORDER BY.
                string sql = @"SELECT
                        GK.ID AS ID_1,
                        GK.TYPE_ID AS TYPE_ID_1,
                        GK.ADM_ID AS ADM_ID_1,
                        GK.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_1,
                        GK.SUPPORTING_OU_ID AS SUPPORTING_OU_ID_1,
                        GK.OBJECT_NAME AS OBJECT_NAME_1,
                        GK.BUILDING_NUMBER AS BUILDING_NUMBER_1,
                        GK.APARTMENT_NUMBER AS APARTMENT_NUMBER_1,
                        GK.LATITUDE AS LATITUDE_1,
                        GK.LONGITUDE AS LONGITUDE_1,
                        GK.PSP_OU_DISTANCE AS PSP_OU_DISTANCE_1,
                        GK.DESCRIPTION AS DESCRIPTION_1,
                        GK.DIRECTIONS_DESCRIPTION AS DIRECTIONS_DESCRIPTION_1,
                        GK.NOTES AS NOTES_1,
                        GK.FLOOR AS FLOOR_1,
                        GK.FLOOR_LEVEL AS FLOOR_LEVEL_1,
                        GK.REC_VER_NO AS REC_VER_NO_1,
                        GK.DB_VER_NO AS DB_VER_NO_1,
                        GK.CREATED AS CREATED_1,
                        GK.CREATOR_ID AS CREATOR_ID_1,
                        GK.MODIFIED AS MODIFIED_1,
                        GK.MODIFIER_ID AS MODIFIER_ID_1,
                        GK.F_DELETED AS F_DELETED_1,
                        GK.REC_OWNER AS REC_OWNER_1,
                        GK.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        GKS.ID AS ID_2,
                        GKS.KOG_ID AS KOG_ID_2,
                        GKS.NAME AS NAME_2,
                        GKS.REC_VER_NO AS REC_VER_NO_2,
                        GKS.DB_VER_NO AS DB_VER_NO_2,
                        GKS.CREATED AS CREATED_2,
                        GKS.CREATOR_ID AS CREATOR_ID_2,
                        GKS.MODIFIED AS MODIFIED_2,
                        GKS.MODIFIER_ID AS MODIFIER_ID_2,
                        GKS.F_DELETED AS F_DELETED_2,
                        GKS.REC_OWNER AS REC_OWNER_2,
                        GKS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                    FROM swd_geo_kog GK
                    JOIN swd_geo_adm GA ON GK.adm_id = GA.id
                    LEFT JOIN swd_geo_kog_synonyms GKS ON GKS.kog_id = GK.id AND GKS.f_deleted = 'N'
                    WHERE GK.f_deleted = 'N'";
                // GetSQLEquals fills this list, and it is bound to the command only after the full
                // SQL is built.
                List<DBParameter> dbParameterList = new List<DBParameter>();
                switch (adm.AdmLevel)
                {
                    // A voivodeship compares country_code through nuts2; deeper levels add nuts3
                    // through lau1, then lau2, city_code, subcity_code and adm_type_name_id in
                    // turn, narrowing the match.
                    case ADMLevel.Region:
                        // Each GetSQLEquals call adds the name of the column as the parameter
                        // name, so a column can appear only once per query without clashing
                        // parameters.
                        sql = sql + " AND " + GetSQLEquals("country_code", adm.CountryCode, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts1", adm.MacroRegion, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts2", adm.Region, dbParameterList);
                        break;
                    case ADMLevel.District:
                        // The lau2 test is wrapped in parentheses with the type check, so rows
                        // with another municipality code still match if their adm_type_name_id is
                        // one of the two listed types.
                        sql = sql + " AND " + GetSQLEquals("country_code", adm.CountryCode, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts1", adm.MacroRegion, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts2", adm.Region, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts3", adm.Subregion, dbParameterList) +
                                    " AND " + GetSQLEquals("lau1", adm.District, dbParameterList) +
                                    " AND (" + GetSQLEquals("lau2", adm.Municipality, dbParameterList) + " OR GA.adm_type_name_id IN (@adm_type_name_warsaw, @adm_type_name_delegate))";
                        // The two type-name parameters are added by hand because they are fixed
                        // values, not fields of the ADM unit.
                        dbParameterList.Add(new DBParameter("adm_type_name_warsaw", (long)ADMTypeName.WarsawSubCity));
                        dbParameterList.Add(new DBParameter("adm_type_name_delegate", (long)ADMTypeName.CityDelegate));
                        break;
                    case ADMLevel.Municipality:
                        // AdmTypeNameId.Value throws if the ADM unit has no type name, so
                        // Municipality, City and SubCity units must have one.
                        sql = sql + " AND " + GetSQLEquals("country_code", adm.CountryCode, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts1", adm.MacroRegion, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts2", adm.Region, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts3", adm.Subregion, dbParameterList) +
                                    " AND " + GetSQLEquals("lau1", adm.District, dbParameterList) +
                                    " AND " + GetSQLEquals("lau2", adm.Municipality, dbParameterList) +
                                    " AND " + GetSQLEquals("adm_type_name_id", adm.AdmTypeNameId.Value, dbParameterList);
                        break;
                    case ADMLevel.City:
                        // City adds city_code to the Municipality filter, and SubCity also adds
                        // subcity_code. A deeper level keeps every parent code and narrows the set
                        // further.
                        sql = sql + " AND " + GetSQLEquals("country_code", adm.CountryCode, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts1", adm.MacroRegion, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts2", adm.Region, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts3", adm.Subregion, dbParameterList) +
                                    " AND " + GetSQLEquals("lau1", adm.District, dbParameterList) +
                                    " AND " + GetSQLEquals("lau2", adm.Municipality, dbParameterList) +
                                    " AND " + GetSQLEquals("city_code", adm.CityCode, dbParameterList) +
                                    " AND " + GetSQLEquals("adm_type_name_id", adm.AdmTypeNameId.Value, dbParameterList);
                        break;
                    case ADMLevel.SubCity:
                        sql = sql + " AND " + GetSQLEquals("country_code", adm.CountryCode, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts1", adm.MacroRegion, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts2", adm.Region, dbParameterList) +
                                    " AND " + GetSQLEquals("nuts3", adm.Subregion, dbParameterList) +
                                    " AND " + GetSQLEquals("lau1", adm.District, dbParameterList) +
                                    " AND " + GetSQLEquals("lau2", adm.Municipality, dbParameterList) +
                                    " AND " + GetSQLEquals("city_code", adm.CityCode, dbParameterList) +
                                    " AND " + GetSQLEquals("subcity_code", adm.SubcityCode, dbParameterList) +
                                    " AND " + GetSQLEquals("adm_type_name_id", adm.AdmTypeNameId.Value, dbParameterList);
                        break;
                    default:
                        // Levels without their own case fall back to matching the single ADM unit,
                        // as the non-recursive query does.
                        sql = sql + " AND GA.id = @id";
                        break;
                }
                // Sorting is appended last, after any filter, so the grouping loop below sees
                // consecutive rows per object.
                sql = sql + " ORDER BY ID_1, ID_2";

                command = DBAccess.GetCommand(connection, sql);
                // In ADO.NET a CommandTimeout of 0 means the command waits without a time limit,
                // since a high-level unit such as a Region can match many rows.
                command.CommandTimeout = 0;
                // An IS NULL condition adds no parameter, so the list can be empty even when the
                // switch added filters.
                if (dbParameterList.Count > 0)
                {
                    foreach (DBParameter item in dbParameterList)
                    {
                        DBAccess.AddParameter(item.ParamName, item.ParamValue, item.ParamType, command);
                    }
                }
                // Only the SubMunicipality path binds @id here; the switch cases above bind their
                // own parameters through the list.
                if (adm.AdmLevel == ADMLevel.SubMunicipality)
                {
                    DBAccess.AddParameter("id", admId, DbType.Int64, command);
                }
                // Reading follows the same grouping pattern as the non-recursive method: one
                // element for each run of equal ID_1 values, with synonyms added to the current
                // element.
                reader = DBAccess.GetReader(command);
                List<KOGElement> result = new List<KOGElement>();
                KOGElement item2 = null;
                while (reader.Read())
                {
                    if (AbstractDAO<KOGElement>.AddFromJoin(item2, reader, "id_1", DBAccess))
                    {
                        item2 = new KOGElement();
                        item2.Read(reader, "_1");
                        item2.SynonymsList = new List<KOGSynonym>();
                        result.Add(item2);
                    }
                    if (AbstractDAO<KOGSynonym>.AddFromJoin(item2.SynonymsList, reader, "id_2", DBAccess))
                    {
                        KOGSynonym synonym = new KOGSynonym();
                        synonym.Read(reader, "_2");
                        item2.SynonymsList.Add(synonym);
                    }
                }
                return result;
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns one condition on a column of the GA alias. A null value or an empty string
        /// becomes "GA.col IS NULL" and adds no parameter, so for example an empty CityCode gives
        /// "GA.city_code IS NULL".
        /// </summary>
        private string GetSQLEquals(string paramName, object paramValue, List<DBParameter> paramList)
        {
            if (paramValue == null || (paramValue is string && string.IsNullOrEmpty((string)paramValue)))
                return "GA." + paramName + " IS NULL";
            // Any other value, including 0 or a non-empty string, is bound as a parameter named
            // after the column, so "nuts2" with value "12" yields "GA.nuts2 = @nuts2" and one list
            // entry.
            paramList.Add(new DBParameter(paramName, paramValue));
            return "GA." + paramName + " = @" + paramName;
        }
    }
}
