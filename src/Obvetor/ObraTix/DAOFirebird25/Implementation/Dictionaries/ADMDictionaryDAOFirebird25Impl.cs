/*
 * Reads ADM entities for the Firebird 2.5 schema and formats their display names. Read fetches one
 * SWD_GEO_ADM row by id, left-joined to its non-deleted local coordinates, and uses the suffixes
 * _1 and _2 so the ADM and its coordinates each read their own columns from the same reader.
 * GetName chooses a label from the entity's lookup flags and level: short street names first, then
 * the subcity or full lookup forms, then a default by level.
 */
using System;
using System.Data;
using System.Linq;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAOFirebird.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.Dictionaries
{
    public class ADMDictionaryDAOFirebird25Impl : ADMDictionaryDAOFirebirdImpl
    {
        /// <summary>
        /// Constructs this subclass rather than the base type, so the copy that CloneDAO fills
        /// keeps the overrides below.
        /// </summary>
        public override object Clone()
        {
            var newDAO = new ADMDictionaryDAOFirebird25Impl();
            CloneDAO<ADM>(newDAO);
            return newDAO;
        }

        public override string GetName(ADM adm)
        {
            // The short-name flags only affect streets; any other level falls through to the rules
            // below. Example: with UseLookupShortNameWithCityPart set, ShortStreetName "Main" and
            // StreetCityPart "North" give "Main (North)"; with an empty city part, or with only
            // UseLookupShortName set, the result is just "Main".
            if (adm.UseLookupShortName || adm.UseLookupShortNameWithCityPart)
            {
                if (adm.AdmLevel == ADMLevel.Street)
                {
                    if (adm.UseLookupShortNameWithCityPart && !string.IsNullOrEmpty(adm.StreetCityPart))
                    {
                        return string.Format("{0} ({1})", adm.ShortStreetName, adm.StreetCityPart);
                    }
                    else
                    {
                        return adm.ShortStreetName;
                    }
                }
            }

            // For streets the subcity form takes precedence over UseLookupName; for other levels
            // the UseLookupName branch is still tried. Streets of type WarsawSubCity or
            // CityDelegate are qualified by their city part and other streets by the city's
            // ToString(); if there is no city, control reaches the defaults and returns
            // FullStreetName alone.
            if (adm.UseLookupNameForSubcity && adm.AdmLevel == ADMLevel.Street)
            {
                if (adm.AdmTypeNameId.HasValue && (adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) || adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate)))
                {
                    return string.Format("{0} ({1})", adm.FullStreetName, adm.StreetCityPart);
                }
                else if (adm.GetCity() != null)
                {
                    return string.Format("{0} ({1})", adm.FullStreetName, adm.GetCity().ToString());
                }  
            }
            else if(adm.UseLookupName)
            {
                if (adm.AdmLevel == ADMLevel.Street)
                {
                    if (!String.IsNullOrEmpty(adm.StreetCityPart))
                    {
                        return string.Format("{0} ({1})", adm.FullStreetName, adm.StreetCityPart);
                    }
                    else
                    {
                        return adm.FullStreetName;
                    }
                }
                else if (adm.AdmLevel == ADMLevel.City)
                {
                    // For the subcity and delegate types the label nests the city and the unit
                    // under the municipality: municipality "M", city "C" and name "D" give "M
                    // (C/D)". Any other city type gives "C (D)".
                    if (adm.AdmTypeNameId.HasValue && (adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) || adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate)))
                    {
                        return adm.GetMunicipality().Name + " (" + adm.GetCity().Name + "/" + adm.Name + ")";
                    }
                    else
                    {
                        return adm.GetCity().Name + " (" + adm.Name + ")";
                    }
                }
                else if (adm.AdmLevel == ADMLevel.Municipality || adm.AdmLevel == ADMLevel.District)
                {
                    // Municipalities and districts get a lookup label only for those two types, as
                    // "Municipality (Name)"; otherwise they fall through to the defaults.
                    if (adm.AdmTypeNameId.HasValue && (adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) || adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate)))
                        return adm.GetMunicipality().Name + " (" + adm.Name + ")";
                }
                else if (adm.AdmLevel == ADMLevel.Municipality && adm.AdmTypeName != null && adm.GetRegion() != null)
                {
                    bool isDupl = adm.GetRegion().GetMunicipalities().Any(a => a.Id != adm.Id && a.Name.Trim().Equals(adm.Name.Trim()));
                    if(isDupl)
                        return adm.Name + " (" + adm.AdmTypeName.Name + ")";
                }

            }
            // Defaults when no lookup rule returned: streets use the full street name,
            // municipalities with a DuplicateCityKind are tagged in square brackets, as in "Name
            // [Kind]", and every other case uses Name.
            if (adm.AdmLevel == ADMLevel.Street)
            {
                return adm.FullStreetName;
            }
            else if (adm.AdmLevel == ADMLevel.Municipality && !string.IsNullOrEmpty(adm.DuplicateCityKind))
            {
                return string.Format("{0} [{1}]", adm.Name, adm.DuplicateCityKind);
            }
            
            return adm.Name;

        }

        public override bool Read(ADM o)
        {
            // The LEFT JOIN keeps the ADM row even when it has no coordinates. Putting F_DELETED =
            // 'N' in the ON clause rather than in WHERE drops deleted coordinates without dropping
            // the master row. CITY_PART_NAME and DUPLICATE_CITY_KIND come back as NULL from this
            // query.
            const string SQLSelect = @"/* SWD:ADMDictionaryDAOImpl */ SELECT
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
                        NULL AS CITY_PART_NAME_1,
                        NULL AS DUPLICATE_CITY_KIND_1,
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
                        2 AS CHILDREN_COUNT_1,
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
                    LEFT JOIN SWD_GEO_ADM_LOC_COORDINATES ALC ON ALC.ADM_ID = A.ID AND ALC.F_DELETED = 'N'
                    WHERE A.ID = @id";

            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                cmd = DBAccess.GetCommand(conn, SQLSelect);

                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);

                // Stays false when no row matches the id, so a missing ADM reports false.
                var result = false;

                // Odczytanie danych "master"
                while (reader.Read())
                {
                    // The master columns repeat on every joined row, so they are read only until
                    // one read succeeds.
                    if (!result)
                        result = o.Read(reader, "_1");

                    // Null is passed as the previous entity. Each row the join check accepts
                    // therefore builds a new ADMLocalCoordinates that replaces the previous one,
                    // and a failed coordinate read clears result.
                    if (AbstractDAO<ADMLocalCoordinates>.AddFromJoin(null, reader, "id_2", DBAccess))
                    {
                        var localCoordinates = new ADMLocalCoordinates();
                        result &= localCoordinates.Read(reader, "_2");
                        o.LocalCoordinates = localCoordinates;
                    }
                }
                return result;
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                // cmd is null-checked because GetCommand may throw before it is assigned.
                if (cmd != null)
                    cmd.Dispose();
                conn.Dispose();
            }
        }
    }
}
