/*
 * Oracle variant of the administrative-unit dictionary service, which finds ADM entries by name
 * through Oracle Text full-text search. GetByName first rejects phrases shorter than three
 * characters. It then turns the remaining words into a CONTAINS expression and appends one of two
 * join fragments and the filters to the SELECT built by GetSelectADMPhrase. Finally it hands the
 * SQL and its named parameters to GetGeoADMListBySqlQuery. Clone returns a fresh instance of this
 * type, so the Oracle-specific queries travel with the copy.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Services.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Services.Abstract;


namespace Obvetor.ObraTix.ServicesOracle.Implementation.Dictionaries
{
    public class ADMDictionaryServiceOracleImpl : ADMDictionaryServiceImpl
    {
        private const string _fullTextSearchPhase = " JOIN (select s.geo_adm_id from SWD_GEO_ADM_SEARCH s where\r\n                                                       CONTAINS(srch_name, @search_phrase, 1) > 0 \r\n                                                       ORDER by score(1) DESC) search ON search.geo_adm_id = A.id ";
        /// <summary>
        /// Variant used for similar searches. It orders matches by score, then keeps a row if its
        /// score exceeds 50 or if it is among the first ten rows of that ordering. A weak match set
        /// still yields up to ten hits, and strong matches are all kept.
        /// </summary>
        private const string _fullTextSearchAccumPhase = " JOIN (select * from (\r\n                                                            select s.geo_adm_id, score(1) as score_o from SWD_GEO_ADM_SEARCH s where\r\n                                                            CONTAINS(srch_name, @search_phrase, 1) > 0 \r\n                                                            ORDER by score(1) DESC\r\n                                                            ) where score_o > 50 or rownum <= 10) search ON search.geo_adm_id = A.id ";
        public override object Clone()
        {
            ADMDictionaryServiceOracleImpl newInstance = new ADMDictionaryServiceOracleImpl();

            this.CloneBusinessService(newInstance);

            return newInstance;
        }

        public override List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar)
        {
            name = GetClearSearchPhrase(name);

            // Compares the trimmed phrase, so "  ab  " counts as two characters and yields an
            // empty list without any query being run.
            if (String.IsNullOrEmpty(name.Trim()) || (!String.IsNullOrEmpty(name.Trim()) && name.Trim().Length < 3)) // Pod¶li¶my wyszukiwanie od 3 znaków
                return new List<ADM>();

            // In Oracle Text, "&" requires all terms to match, while ACCUM lets any term match and
            // adds scores together, so rows matching more words rank higher.
            string searchCondition = (similar) ? "ACCUM" : "&";
            string searchName = String.Empty;
            // Every word except the last gets a trailing '%' wildcard and the operator. Empty
            // pieces from repeated spaces are skipped. The last word gets only '%'. For "nowa
            // wies" with similar false, the split is ["nowa", "", "wies"] and the result is "nowa%
            // & wies%". With similar true it is "nowa% ACCUM wies%".
            string[] searchNameParts = name.Split(' ');
            for (int i = 0; i < searchNameParts.Length - 1; i++)
            {
                if (!String.IsNullOrEmpty(searchNameParts[i]))
                    searchName += String.Format("{0}% {1} ", searchNameParts[i], searchCondition);
            }
            searchName += String.Format("{0}%", searchNameParts[searchNameParts.Length - 1]);

            string selectPhrase = GetSelectADMPhrase(null);
            if (similar)
                selectPhrase += _fullTextSearchAccumPhase;
            else
                selectPhrase += _fullTextSearchPhase;
            // "1 = 1" gives a fixed WHERE head, so every later filter can be appended starting
            // with AND.
            selectPhrase += String.Format(" WHERE 1 = 1 {0} ", "AND A.F_DELETED = 'N'");

            List<DBParameter> parameters = new List<DBParameter>();
            parameters.Add(new DBParameter("search_phrase", searchName));

            if (maxLevel != null)
            {
                selectPhrase += " AND A.adm_level <= @max_adm_level ";
                // The level travels as a byte parameter, and the filter keeps ADM entries at that
                // level or any lower level number.
                parameters.Add(new DBParameter("max_adm_level", (byte)maxLevel));
            }

            // The phrase is bound as a parameter rather than spliced into the SQL, so quotes in
            // user input do not alter the statement.
            return this.GetGeoADMListBySqlQuery(selectPhrase, sortByLevel, false, parameters);
        }

        protected override string GetSelectADMPhrase(ADMLevel? admLevel)
        {
            // The admLevel argument is ignored; the same SELECT is returned for every level.
            // Columns ending in _1 belong to the ADM row and _2 to its coordinates. The LEFT JOIN
            // keeps ADM entries without coordinates, with null _2 columns. CHILDREN_COUNT_1 counts
            // non-deleted children but stops at two because of ROWNUM < 3, so it can only tell
            // none, one or several.
            return
                @"/* SWD:ADMDictionaryServiceImpl */ SELECT
                    A.ID AS ID_1,
                    A.ADM_LEVEL AS ADM_LEVEL_1,
                    A.ADM_TYPE_NAME_ID AS ADM_TYPE_NAME_ID_1,
                    A.ADM_SUBTYPE_NAME_ID AS ADM_SUBTYPE_NAME_ID_1,
                    A.TERYT_VALIDATED AS TERYT_VALIDATED_1,
                    A.NAME AS NAME_1,
                    A.NAME_2 AS NAME_2_1,
                    A.COUNTRY_CODE AS COUNTRY_CODE_1,
                    A.EUROSTAT_CODE AS EUROSTAT_CODE_1,
                    A.NUTS1 AS NUTS1_1,
                    A.NUTS2 AS NUTS2_1,
                    A.NUTS3 AS NUTS3_1,
                    A.LAU1 AS LAU1_1,
                    A.LAU2 AS LAU2_1,
                    A.CITY_CODE AS CITY_CODE_1,
                    A.SUBCITY_CODE AS SUBCITY_CODE_1,
                    A.STREET_CODE AS STREET_CODE_1,
                    A.STREET_PREFIX AS STREET_PREFIX_1,
                    A.STREET_CITY_PART AS STREET_CITY_PART_1,
                    A.CITY_PART_NAME AS CITY_PART_NAME_1,
                    A.DUPLICATE_CITY_KIND AS DUPLICATE_CITY_KIND_1,
                    A.NAME_STREET_FULL AS NAME_STREET_FULL_1,
                    A.REC_VER_NO AS REC_VER_NO_1,
                    A.CREATED AS CREATED_1,
                    A.CREATOR_ID AS CREATOR_ID_1,
                    A.MODIFIED AS MODIFIED_1,
                    A.MODIFIER_ID AS MODIFIER_ID_1,
                    A.F_DELETED AS F_DELETED_1,
                    A.REC_OWNER AS REC_OWNER_1,
                    A.TERYT_STATUS AS TERYT_STATUS_1,
                    A.DATE_FROM AS DATE_FROM_1,
                    A.DATE_TO AS DATE_TO_1,
                    A.NEW_ADM_ID AS NEW_ADM_ID_1,
                    A.PARENT_ID AS PARENT_ID_1,
                    A.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                    (SELECT COUNT(A2.ID) FROM SWD_GEO_ADM A2 WHERE A2.PARENT_ID = A.ID AND A2.F_DELETED = 'N' AND ROWNUM < 3) AS CHILDREN_COUNT_1,
                    ALC.ID AS ID_2,
                    ALC.ADM_ID AS ADM_ID_2,
                    ALC.LONGITUDE AS LONGITUDE_2,
                    ALC.LATITUDE AS LATITUDE_2,
                    ALC.REC_VER_NO AS REC_VER_NO_2,
                    ALC.CREATED AS CREATED_2,
                    ALC.CREATOR_ID AS CREATOR_ID_2,
                    ALC.MODIFIED AS MODIFIED_2,
                    ALC.MODIFIER_ID AS MODIFIER_ID_2,
                    ALC.F_DELETED AS F_DELETED_2,
                    ALC.REC_OWNER AS REC_OWNER_2,
                    ALC.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                FROM SWD_GEO_ADM A
                LEFT JOIN SWD_GEO_ADM_LOC_COORDINATES ALC ON ALC.ADM_ID = A.ID";
        }
    }
}
