/*
 * Oracle variant of the administrative-division dictionary DAO that replaces Read with a single
 * query loading one division and its local coordinates. Division columns carry the suffix _1 and
 * coordinate columns _2, so each entity's Read picks its own columns from the shared row. The left
 * join gives one row per live coordinate record, or a single row with empty _2 columns when there
 * is none. Clone returns this Oracle type, so copies keep this Read.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAOOracle.Implementation.Dictionaries
{
    public class ADMDictionaryDAOOracleImpl: ADMDictionaryDAOImpl
    {
        /// <summary>
        /// Builds this subclass rather than the base type, so the copy keeps the overridden Read;
        /// CloneDAO receives the new instance.
        /// </summary>
        public override object Clone()
        {
            ADMDictionaryDAOOracleImpl dao = new ADMDictionaryDAOOracleImpl();
            CloneDAO(dao);
            return dao;
        }
        /// <summary>
        /// Loads the row whose ID is o.Id into o and returns true when it was read. No matching row
        /// leaves ret false, and a failed coordinate read also yields false. The connection,
        /// command and reader are disposed in the finally block, even when the query or a Read
        /// throws.
        /// </summary>
        public override bool Read(ADM o)
        {
            IDbConnection c = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader dr = null;

            try
            {
                // CHILDREN_COUNT_1 counts non-deleted children but stops at ROWNUM < 3, so it is
                // 0, 1 or 2: enough to tell none, one or several without a full count. Deleted
                // coordinates are filtered in the join condition, not in WHERE, so they never
                // remove the division row itself.
                string sql = @"/* SWD:ADMDictionaryDAOImpl */ SELECT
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
                    LEFT JOIN SWD_GEO_ADM_LOC_COORDINATES ALC ON ALC.ADM_ID = A.ID AND ALC.F_DELETED = 'N'
                    WHERE A.ID = @id";
                cmd = DBAccess.GetCommand(c, sql);
                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);

                dr = DBAccess.GetReader(cmd);

                // ret also serves as the "division already read" flag for the loop.
                bool ret = false;

                while (dr.Read())
                {
                    // The division is read from the first row only; once ret is true, later rows
                    // skip this step. If the read fails, ret stays false and the next row tries
                    // again.
                    if (!ret)
                    {
                        ret = o.Read(dr, "_1");
                    }
                    // Each row for which AddFromJoin reports a coordinate record builds a fresh
                    // object and overwrites o.LocalCoordinates, so if several rows qualify, the
                    // last one read is kept.
                    if (AbstractDAO<Model.Entities.Dictionaries.ADMLocalCoordinates>.AddFromJoin(null, dr, "id_2", DBAccess))
                    {
                        Model.Entities.Dictionaries.ADMLocalCoordinates patrolCategory = new Model.Entities.Dictionaries.ADMLocalCoordinates();
                        // Using &= lets a failed coordinate read make the whole result false, and
                        // that also makes the next row re-read the division.
                        ret &= patrolCategory.Read(dr, "_2");
                        o.LocalCoordinates = patrolCategory;
                    }
                }

                return ret;
            }
            finally
            {
                // dr and cmd stay null if GetCommand or GetReader threw, hence the checks; the
                // connection exists before the try block, so it is disposed unconditionally.
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                c.Dispose();
            }
        }
    }
}
