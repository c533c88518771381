/*
 * Reads administrative-division (ADM) records and organisational-unit links from the database
 * through DBAccess, using hand-built SQL. Public lookups combine a select phrase from
 * GetSelectADMPhrase, which this class leaves unimplemented for subclasses to supply, with
 * WhereADMPhrase and extra AND filters. GetQuery turns a parent ADM's hierarchy codes into those
 * filters and a matching parameter list. GetGeoADMListBySqlQuery runs the query, builds ADM
 * objects with their local coordinates, and sorts them by name. GetOUsWithADM is separate: it
 * returns one positional ArrayList of unit and ADM codes per organisational unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Dictionaries;

namespace Obvetor.ObraTix.Services.Implementation.Dictionaries
{
    /// <summary>
    /// Base dictionary service for ADM lookups. GetByName and GetSelectADMPhrase throw here, so a
    /// subclass must override them before the name, ID, country and child queries can run.
    /// </summary>
    public class ADMDictionaryServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IADMDictionaryService
    {
        /// <summary>
        /// Placeholder 0 receives filter text that starts with "AND"; the constant "1 = 1" keeps
        /// the SQL valid when nothing is inserted, so each filter can be written the same way.
        /// </summary>
        protected const string WhereADMPhrase = " WHERE 1 = 1 {0} ";

        /// <summary>
        /// Characters that GetClearSearchPhrase replaces with a space before a phrase is used for
        /// searching.
        /// </summary>
        private static readonly string[] illegalChars =
        {
            "!", "@", "#", "$", "&", "%", "^", "*", "(", ")", "{", "}", "[", "]", ":", "'", ";", "\"", "/", "?", ".",
            "<", ",", ">", "~", "`", "-", "_", "=", "+", "|", @"\"
        }; // zakazane znaki

        /// <summary>
        /// Replaces each listed character with a space, then trims only the ends; spaces inside are
        /// kept. For example "a-b" becomes "a b", and "(x)" becomes " x " and then "x". A null
        /// phrase throws on the first Replace.
        /// </summary>
        public static string GetClearSearchPhrase(string phrase)
        {
            foreach (var i in illegalChars)
                phrase = phrase.Replace(i, " ");
            return phrase.Trim();
        }

        /// <summary>
        /// Builds a new instance and lets the base class's CloneBusinessService fill it, so the
        /// copy is an ADMDictionaryServiceImpl and not the base type.
        /// </summary>
        public override object Clone()
        {
            var cloned = new ADMDictionaryServiceImpl();
            CloneBusinessService(cloned);
            return cloned;
        }

        /// <summary>
        /// Returns one entry per organisational unit, keyed by the unit ID. The value is an
        /// ArrayList whose positions are fixed, so callers read it by index.
        /// </summary>
        public Dictionary<long, ArrayList> GetOUsWithADM()
        {
            var dict = new Dictionary<long, ArrayList>();
            // The inner JOIN on swd_geo_adm leaves out units whose adm_id finds no ADM row. The
            // LEFT JOIN keeps units even when their type has no dictionary value.
            const string sql =
                @"SELECT OU.id ID,
                          OU.f_deleted DELETED,
                          OU.type_id TYPE,
                          DV.VALUE1 SERVICE, 
                          OU.date_from DATE_FROM,
                          OU.date_to DATE_TO,
                          ADM.country_code COUNTRY_CODE,
                          ADM.nuts1 NUTS1,
                          ADM.nuts2 NUTS2,
                          ADM.nuts3 NUTS3,
                          ADM.lau1 LAU1,
                          ADM.lau2 LAU2,
                          ADM.adm_type_name_id ADM_TYPE_NAME_ID,
                          ADM.city_code CITY_CODE,
                          ADM.subcity_code SUBCITY_CODE
                        FROM swd_ou_organization_units OU
                        JOIN swd_geo_adm ADM ON ADM.id = OU.adm_id
                        LEFT JOIN swd_cat_dictionary_values DV ON DV.id = OU.type_id";
            // The connection, command and reader are all disposed when the loop ends or throws.
            using (var con = DBAccess.GetConnection())
            using (var cmd = DBAccess.GetCommand(con, sql))
            using (var reader = DBAccess.GetReader(cmd))
                while (reader.Read())
                {
                    // Index order: 0 deleted flag, 1 type, 2 service, 3 date from, 4 nullable date
                    // to, 5 country code, 6 NUTS1, 7 NUTS2, 8 NUTS3, 9 LAU1, 10 LAU2, 11 nullable
                    // ADM type name ID, 12 city code, 13 subcity code. That makes 14 items, and
                    // reordering these Adds shifts every later index.
                    var list = new ArrayList();
                    // Only 'Y' gives true; any other character stored in the flag gives false.
                    list.Add(DBAccess.GetColumnValue<char>(reader, "DELETED").Equals('Y'));
                    list.Add(DBAccess.GetColumnValue<long>(reader, "TYPE"));
                    list.Add(DBAccess.GetColumnValue<long>(reader, "SERVICE"));
                    list.Add(DBAccess.GetColumnValue<DateTime>(reader, "DATE_FROM"));
                    list.Add(DBAccess.GetColumnValue<DateTime?>(reader, "DATE_TO"));
                    // Null text codes become empty strings, so callers can compare strings without
                    // null checks.
                    list.Add(DBAccess.GetColumnValue<string>(reader, "COUNTRY_CODE") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "NUTS1") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "NUTS2") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "NUTS3") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "LAU1") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "LAU2") ?? string.Empty);
                    // The ADM type name ID stays nullable instead of being replaced with a
                    // default.
                    list.Add(DBAccess.GetColumnValue<long?>(reader, "ADM_TYPE_NAME_ID"));
                    list.Add(DBAccess.GetColumnValue<string>(reader, "CITY_CODE") ?? string.Empty);
                    list.Add(DBAccess.GetColumnValue<string>(reader, "SUBCITY_CODE") ?? string.Empty);
                    // Dictionary.Add throws ArgumentException if the query returns the same unit
                    // ID twice.
                    dict.Add(DBAccess.GetColumnValue<long>(reader, "ID"), list);
                }
            return dict;
        }

        /// <summary>
        /// Returns the country-level ADM records, with the POL entry moved to the front and the
        /// others kept in the name order from GetGeoADMListBySqlQuery.
        /// </summary>
        public List<ADM> GetCountries()
        {
            // Skips deleted rows and keeps only country level. Passing true for reverseSortOrder
            // sorts the raw list by Name + Name2.
            var sql = string.Format(GetSelectADMPhrase(ADMLevel.Country) + WhereADMPhrase,
                " AND A.F_DELETED = 'N' AND A.adm_level = @adm_level ");
            var adms = GetGeoADMListBySqlQuery(sql, false, true, new List<DBParameter>()
            {
                new DBParameter("adm_level", (Byte) ADMLevel.Country)
            });

            List<ADM> others = new List<ADM>();
            ADM poland = null;

            // Splits the list in one pass. If several rows have code POL, the last one is kept as
            // the front entry and the earlier ones are dropped.
            foreach (ADM a in adms)
            {
                if (ADMCountryCode.POL.Equals(a.CountryCode))
                {
                    poland = a;
                }
                else
                {
                    others.Add(a);
                }
            }

            // The POL entry goes first, and AddRange then adds the rest in their sorted order.
            List<ADM> result = new List<ADM> {poland};
            result.AddRange(others);

            return result;
        }

        /// <summary>
        /// Name search entry point. This class has no body for it and throws, so a subclass
        /// override also serves the two-argument overload below.
        /// </summary>
        public virtual List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel,
            bool similar)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        /// <summary>
        /// Shorthand that turns off level sorting and similarity matching.
        /// </summary>
        public List<ADM> GetByName(string name, ADMLevel? maxLevel)
        {
            return GetByName(name, maxLevel, false, false);
        }

        /// <summary>
        /// Looks up a single ADM by primary key. It returns null when no row matches.
        /// </summary>
        public ADM GetByID(long id)
        {
            // A null level is passed to GetSelectADMPhrase. Unlike the list queries, no F_DELETED
            // filter is added, so rows marked deleted can still be returned.
            var sql = string.Format(GetSelectADMPhrase(null) + WhereADMPhrase, " AND A.id = @adm_id ");

            return GetGeoADMBySqlQuery(sql, new List<DBParameter>()
            {
                new DBParameter("adm_id", id)
            });
        }

        /// <summary>
        /// Returns non-deleted ADMs at childLevel whose hierarchy codes match the parent's, as set
        /// by GetQuery for the parent's own level. For example, a District parent with empty
        /// MacroRegion and Region "R", Subregion "S", District "D" gives the filters country_code,
        /// nuts1 IS NULL, nuts2, nuts3 and lau1. That is four parameters, and adm_level makes five.
        /// </summary>
        public virtual List<ADM> GetChildren(ADM parent, ADMLevel childLevel)
        {
            List<DBParameter> paramList;
            var sql = string.Format(GetSelectADMPhrase(childLevel) + WhereADMPhrase,
                string.Format(" AND A.F_DELETED = 'N' AND A.adm_level = @adm_level {0} ", GetQuery(parent, false, out paramList)));

            // adm_level is added after GetQuery, because GetQuery creates a new parameter list and
            // would discard anything added earlier.
            paramList.Add(new DBParameter("adm_level", (Byte) childLevel));

            return GetGeoADMListBySqlQuery(sql, false, false, paramList);
        }

        /// <summary>
        /// Same as GetChildren except GetQuery gets addStreetsFromSubCities = true. For a City
        /// parent this drops the subcity restriction, so rows under the city's subcities are
        /// returned as well.
        /// </summary>
        public virtual List<ADM> GetAllChildren(ADM parent, ADMLevel childLevel)
        {
            List<DBParameter> paramList;
            var sql = string.Format(GetSelectADMPhrase(childLevel) + WhereADMPhrase,
                string.Format(" AND A.F_DELETED = 'N' AND A.adm_level = @adm_level {0} ", GetQuery(parent, true, out paramList)));

            paramList.Add(new DBParameter("adm_level", (Byte) childLevel));

            return GetGeoADMListBySqlQuery(sql, false, false, paramList);
        }

        /// <summary>
        /// Must return a SELECT whose main table alias is A and whose columns carry the _1 (ADM)
        /// and _2 (local coordinates) suffixes, plus id_1 and id_2. GetGeoADMListBySqlQuery reads
        /// those names. This class only throws.
        /// </summary>
        protected virtual string GetSelectADMPhrase(ADMLevel? admLevel)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        /// <summary>
        /// Runs sql with the given parameters and turns the joined rows into ADM objects, each with
        /// a LocalCoordinates object. It then returns them ordered by concatenated names,
        /// optionally followed by level.
        /// </summary>
        protected List<ADM> GetGeoADMListBySqlQuery(string sql, bool sortByLevel, bool reverseSortOrder,
            List<DBParameter> paramList)
        {
            using (var con = DBAccess.GetConnection())
            using (var cmd = DBAccess.GetCommand(con, sql))
            {
                // A timeout of 0 lets the command run without a time limit.
                cmd.CommandTimeout = 0;
                // A null or empty list is accepted and simply adds no parameters.
                if (paramList != null && paramList.Count > 0)
                    foreach (var dbParam in paramList)
                    {
                        DBAccess.AddParameter(dbParam.ParamName, dbParam.ParamValue, dbParam.ParamType, cmd);
                    }

                using (var reader = DBAccess.GetReader(cmd))
                {
                    var res = new List<ADM>();

                    // adm and admLocalCoordinates carry the object currently being filled from one
                    // row to the next. This is how AddFromJoin decides whether a row starts a new
                    // ADM.
                    ADM adm = null;
                    ADMLocalCoordinates admLocalCoordinates = null;
                    while (reader.Read())
                    {
                        // When AddFromJoin returns true for id_1, a new ADM is read from the _1
                        // columns and appended. The coordinates state is also reset so that the
                        // previous ADM's coordinates are not reused.
                        if (AbstractDAO<ADM>.AddFromJoin(adm, reader, "id_1",
                            DBAccess))
                        {
                            adm = new ADM();
                            adm.Read(reader, "_1");
                            admLocalCoordinates = null;
                            res.Add(adm);
                        }

                        // Likewise, a true result for id_2 reads coordinates from the _2 columns
                        // and attaches them to the current ADM.
                        if (AbstractDAO<ADMLocalCoordinates>.AddFromJoin(admLocalCoordinates, reader,
                            "id_2", DBAccess))
                        {
                            admLocalCoordinates = new ADMLocalCoordinates();
                            admLocalCoordinates.Read(reader, "_2");
                            adm.LocalCoordinates = admLocalCoordinates;
                        }
                        else
                        {
                            // Otherwise the current ADM still gets a coordinates object. It is
                            // empty apart from AdmId, so callers never find LocalCoordinates unset
                            // after a row has been read.
                            admLocalCoordinates = new ADMLocalCoordinates();
                            admLocalCoordinates.AdmId = adm.Id;
                            adm.LocalCoordinates = admLocalCoordinates;
                        }
                    }

                    // Sort keys are string concatenations. With Name "B" and Name2 "A", the key is
                    // "BA" when reverseSortOrder is true and "AB" when it is false.
                    if (sortByLevel)
                    {
                        if (reverseSortOrder)
                        {
                            return res.OrderBy(a => a.Name + a.Name2).ThenBy(a => (byte) a.AdmLevel).ToList();
                        }
                        return res.OrderBy(a => a.Name2 + a.Name).ThenBy(a => (byte) a.AdmLevel).ToList();
                    }

                    // Without sortByLevel, only the concatenated name key orders the list.
                    // GetByID, GetChildren and GetAllChildren all use the Name2 + Name key.
                    if (reverseSortOrder)
                        return res.OrderBy(a => a.Name + a.Name2).ToList();
                    return res.OrderBy(a => a.Name2 + a.Name).ToList();
                }
            }
        }


        /// <summary>
        /// Returns the first ADM after the Name2 + Name sort, or null when the query finds nothing.
        /// </summary>
        protected ADM GetGeoADMBySqlQuery(string sql, List<DBParameter> paramList)
        {
            var items = GetGeoADMListBySqlQuery(sql, false, false, paramList);
            if (items.Count > 0)
                return items[0];
            return null;
        }

        /// <summary>
        /// Builds filters for the ADM's own level by passing no override level.
        /// </summary>
        protected string GetQuery(ADM adm, bool addStreetsFromSubCities, out List<DBParameter> paramList)
        {
            
            return GetQuery(adm, null, addStreetsFromSubCities, out paramList);
        }

        protected string GetQuery(ADM adm, ADMLevel? searchParentLevel, bool addStreetsFromSubCities, out List<DBParameter> paramList)
        {
            ADMLevel admLevel;
            if (searchParentLevel.HasValue)
            {
                admLevel = searchParentLevel.Value;
            }
            else
            {
                admLevel = adm.AdmLevel;
            }

            // A fresh list is made on each call, so any list the caller held before is replaced.
            var admSQL = new StringBuilder();
            paramList = new List<DBParameter>();

            // country_code is always compared. Country and any level without a case below get only
            // this clause.
            admSQL.Append("AND A.country_code = @country_code ");
            paramList.Add(new DBParameter("country_code", adm.CountryCode));

            // At each level, every ancestor code is compared when it is present and required to be
            // NULL when it is empty. The level's own code is always compared with a parameter,
            // even if it is empty.
            switch (admLevel)
            {
                // MacroRegion needs only NUTS1 below the country, so it has no null branch.
                case ADMLevel.MacroRegion:
                {
                    admSQL.Append("AND A.nuts1 = @nuts1 ");
                    paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    break;
                }
                case ADMLevel.Region:
                {
                    // An empty ancestor code becomes IS NULL rather than a parameter. This keeps
                    // the number of parameters equal to the number of placeholders.
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    admSQL.Append("AND A.nuts2 = @nuts2 ");
                    paramList.Add(new DBParameter("nuts2", adm.Region));

                    break;
                }
                // SubRegion adds the NUTS3 comparison after the NUTS1 and NUTS2 ancestor checks.
                case ADMLevel.SubRegion:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    admSQL.Append("AND A.nuts3 = @nuts3 ");
                    paramList.Add(new DBParameter("nuts3", adm.Subregion));

                    break;
                }
                // District adds LAU1 after the three NUTS ancestors.
                case ADMLevel.District:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    admSQL.Append("AND A.lau1 = @lau1 ");
                    paramList.Add(new DBParameter("lau1", adm.District));

                    break;
                }
                // Municipality applies the NUTS1, NUTS2, NUTS3 and LAU1 ancestor checks, then the
                // special LAU2 clause below.
                case ADMLevel.Municipality:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    if (string.IsNullOrEmpty(adm.District))
                    {
                        admSQL.Append("AND A.lau1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau1 = @lau1 ");
                        paramList.Add(new DBParameter("lau1", adm.District));
                    }

                    // A row also passes when its type name is WarsawSubCity or CityDelegate,
                    // whatever its LAU2 value, as long as the ancestor codes above still match.
                    admSQL.Append(
                        "AND (A.lau2 = @lau2 OR A.adm_type_name_id IN (@adm_type_name_warsaw, @adm_type_name_delegate)) ");
                    paramList.Add(new DBParameter("lau2", adm.Municipality));
                    paramList.Add(new DBParameter("adm_type_name_warsaw", (long)ADMTypeName.WarsawSubCity));
                    paramList.Add(new DBParameter("adm_type_name_delegate", (long)ADMTypeName.CityDelegate));

                    break;
                }
                // SubMunicipality compares LAU2 directly and also requires the same ADM type name
                // as adm.
                case ADMLevel.SubMunicipality:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    if (string.IsNullOrEmpty(adm.District))
                    {
                        admSQL.Append("AND A.lau1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau1 = @lau1 ");
                        paramList.Add(new DBParameter("lau1", adm.District));
                    }

                    admSQL.Append("AND A.lau2 = @lau2 ");
                    paramList.Add(new DBParameter("lau2", adm.Municipality));

                    // A missing type name must match NULL in the row. This clause has no trailing
                    // space, but callers' format strings supply one after it.
                    if (adm.AdmTypeNameId.HasValue)
                    {
                        admSQL.Append("AND A.adm_type_name_id = @adm_type_name_id ");
                        paramList.Add(new DBParameter("adm_type_name_id", adm.AdmTypeNameId.Value));
                    }
                    else
                    {
                        admSQL.Append("AND A.adm_type_name_id IS NULL");
                    }

                    break;
                }
                // City compares every code through LAU2 as an ancestor, then the city code itself.
                case ADMLevel.City:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    if (string.IsNullOrEmpty(adm.District))
                    {
                        admSQL.Append("AND A.lau1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau1 = @lau1 ");
                        paramList.Add(new DBParameter("lau1", adm.District));
                    }

                    if (string.IsNullOrEmpty(adm.Municipality))
                    {
                        admSQL.Append("AND A.lau2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau2 = @lau2 ");
                        paramList.Add(new DBParameter("lau2", adm.Municipality));
                    }

                    // The city code is always passed as a parameter here, even when it is empty.
                    admSQL.Append("AND A.city_code = @city_code ");
                    paramList.Add(new DBParameter("city_code", adm.CityCode));

                    // Unless streets from subcities are requested, rows must be either at SubCity
                    // level or have no subcity code. Anything lying under a subcity is left out.
                    if (!addStreetsFromSubCities)
                    {
                        admSQL.Append("AND (A.adm_level = @adm_level_subcity OR A.subcity_code IS NULL) ");
                        paramList.Add(new DBParameter("adm_level_subcity", (byte) ADMLevel.SubCity));
                    }

                    // The type-name match is still applied after the subcity restriction.
                    if (adm.AdmTypeNameId.HasValue)
                    {
                        admSQL.Append("AND A.adm_type_name_id = @adm_type_name_id ");
                        paramList.Add(new DBParameter("adm_type_name_id", adm.AdmTypeNameId.Value));
                    }
                    else
                    {
                        admSQL.Append("AND A.adm_type_name_id IS NULL");
                    }

                    break;
                }
                // SubCity makes the city code an ancestor check and compares the subcity code
                // itself.
                case ADMLevel.SubCity:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    if (string.IsNullOrEmpty(adm.District))
                    {
                        admSQL.Append("AND A.lau1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau1 = @lau1 ");
                        paramList.Add(new DBParameter("lau1", adm.District));
                    }

                    if (string.IsNullOrEmpty(adm.Municipality))
                    {
                        admSQL.Append("AND A.lau2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau2 = @lau2 ");
                        paramList.Add(new DBParameter("lau2", adm.Municipality));
                    }

                    if (string.IsNullOrEmpty(adm.CityCode))
                    {
                        admSQL.Append("AND A.city_code IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.city_code = @city_code ");
                        paramList.Add(new DBParameter("city_code", adm.CityCode));
                    }

                    // Unlike the city code, the subcity code has no null branch at this level.
                    admSQL.Append("AND A.subcity_code = @subcity_code ");
                    paramList.Add(new DBParameter("subcity_code", adm.SubcityCode));

                    if (adm.AdmTypeNameId.HasValue)
                    {
                        admSQL.Append("AND A.adm_type_name_id = @adm_type_name_id ");
                        paramList.Add(new DBParameter("adm_type_name_id", adm.AdmTypeNameId.Value));
                    }
                    else
                    {
                        admSQL.Append("AND A.adm_type_name_id IS NULL");
                    }

                    break;
                }
                // Street treats every code up to the subcity code as an ancestor and then matches
                // the type name. No street-level code is compared.
                case ADMLevel.Street:
                {
                    if (string.IsNullOrEmpty(adm.MacroRegion))
                    {
                        admSQL.Append("AND A.nuts1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts1 = @nuts1 ");
                        paramList.Add(new DBParameter("nuts1", adm.MacroRegion));
                    }

                    if (string.IsNullOrEmpty(adm.Region))
                    {
                        admSQL.Append("AND A.nuts2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts2 = @nuts2 ");
                        paramList.Add(new DBParameter("nuts2", adm.Region));
                    }

                    if (string.IsNullOrEmpty(adm.Subregion))
                    {
                        admSQL.Append("AND A.nuts3 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.nuts3 = @nuts3 ");
                        paramList.Add(new DBParameter("nuts3", adm.Subregion));
                    }

                    if (string.IsNullOrEmpty(adm.District))
                    {
                        admSQL.Append("AND A.lau1 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau1 = @lau1 ");
                        paramList.Add(new DBParameter("lau1", adm.District));
                    }

                    if (string.IsNullOrEmpty(adm.Municipality))
                    {
                        admSQL.Append("AND A.lau2 IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.lau2 = @lau2 ");
                        paramList.Add(new DBParameter("lau2", adm.Municipality));
                    }

                    if (string.IsNullOrEmpty(adm.CityCode))
                    {
                        admSQL.Append("AND A.city_code IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.city_code = @city_code ");
                        paramList.Add(new DBParameter("city_code", adm.CityCode));
                    }

                    // An empty subcity code requires rows with no subcity, which keeps street
                    // lookups separate for city and subcity.
                    if (string.IsNullOrEmpty(adm.SubcityCode))
                    {
                        admSQL.Append("AND A.subcity_code IS NULL ");
                    }
                    else
                    {
                        admSQL.Append("AND A.subcity_code = @subcity_code ");
                        paramList.Add(new DBParameter("subcity_code", adm.SubcityCode));
                    }


                    if (adm.AdmTypeNameId.HasValue)
                    {
                        admSQL.Append("AND A.adm_type_name_id = @adm_type_name_id ");
                        paramList.Add(new DBParameter("adm_type_name_id", adm.AdmTypeNameId.Value));
                    }
                    else
                    {
                        admSQL.Append("AND A.adm_type_name_id IS NULL");
                    }

                    break;
                }
            }

            // The text is placed into WhereADMPhrase through an outer format, and paramList must
            // be sent with it so that each @placeholder is bound.
            return admSQL.ToString();
        }
    }
}
