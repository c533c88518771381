/*
 * Adapts the shared ADM dictionary service to Firebird by supplying the area select and the name
 * search. GetByName builds a parameterised condition from the search words and the optional level.
 * It places that condition into the select built by GetSelectADMPhrase and WhereADMPhrase, and the
 * base's GetGeoADMListBySqlQuery runs it and maps the rows. The select reads each area with its
 * local coordinates in suffixed columns, whatever level is asked for.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Services.Implementation.Dictionaries;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation.Dictionaries
{
    /// <summary>
    /// ADM dictionary on Firebird: the shared service's queries on the select of SWD_GEO_ADM with
    /// its local coordinates, and the search by name.
    /// </summary>
    public class ADMDictionaryServiceFirebirdImpl : ADMDictionaryServiceImpl
    {
        public override object Clone()
        {
            ADMDictionaryServiceFirebirdImpl clone = new ADMDictionaryServiceFirebirdImpl();
            this.CloneBusinessService(clone);
            return clone;
        }

        /// <summary>
        /// Areas whose name contains the words of the phrase (cleaned as the base cleans it; at
        /// least 3 characters): all of them, or with similar any of them. Only areas not deleted, of
        /// maxLevel or a lower level number when it is given.
        /// </summary>
        public override List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar)
        {
            // The length check applies to the whole cleaned phrase. A phrase under 3 characters
            // returns an empty list without a query, while short words inside a longer phrase
            // still become conditions.
            name = GetClearSearchPhrase(name).Trim();
            if (name.Length < 3)
                return new List<ADM>();

            List<DBParameter> parameters = new List<DBParameter>();
            List<string> wordConditions = new List<string>();
            // Splitting on spaces with RemoveEmptyEntries keeps repeated spaces from making empty
            // conditions. Each word gets its own parameter: word0, word1 and so on.
            foreach (string word in name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string paramName = "word" + wordConditions.Count;
                // Firebird's CONTAINING matches a substring regardless of case. Example: "stary
                // dwor" gives A.NAME CONTAINING @word0 AND A.NAME CONTAINING @word1, with OR
                // between them when similar is true.
                wordConditions.Add("A.NAME CONTAINING @" + paramName);
                parameters.Add(new DBParameter(paramName, word));
            }

            string condition = " AND A.F_DELETED = 'N' AND (" + string.Join(similar ? " OR " : " AND ", wordConditions) + ") ";
            if (maxLevel != null)
            {
                // The level is compared as a number, so when maxLevel is given only areas of that
                // level number or lower are kept.
                condition += " AND A.adm_level <= @max_adm_level ";
                parameters.Add(new DBParameter("max_adm_level", (byte)maxLevel));
            }

            // This class's GetSelectADMPhrase ignores its argument, so passing null gives the same
            // columns. string.Format puts the condition into WhereADMPhrase.
            return this.GetGeoADMListBySqlQuery(string.Format(GetSelectADMPhrase(null) + WhereADMPhrase, condition), sortByLevel, false, parameters);
        }

        /// <summary>
        /// The same columns for every level: the area (suffix _1, with the count of its live
        /// children, at most 2) and its local coordinates (suffix _2).
        /// </summary>
        protected override string GetSelectADMPhrase(ADMLevel? admLevel)
        {
            // The _1 and _2 suffixes keep apart the columns both tables share, such as ID and
            // REC_VER_NO. FIRST 2 stops the child count at 2, which is enough to tell no, one or
            // several live children apart without counting them all. The LEFT JOIN keeps areas
            // that have no coordinates and leaves their _2 columns empty.
            return
                @"SELECT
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
                    (SELECT COUNT(*) FROM (SELECT FIRST 2 A2.ID FROM SWD_GEO_ADM A2 WHERE A2.PARENT_ID = A.ID AND A2.F_DELETED = 'N')) AS CHILDREN_COUNT_1,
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
