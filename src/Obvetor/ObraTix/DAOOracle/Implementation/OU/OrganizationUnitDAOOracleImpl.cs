/*
 * Oracle variant of the organization-unit DAO whose Read loads one unit in one query, together
 * with its address, PSP data, the contact object behind the address and the database name for its
 * DB_PROD value. Columns are suffixed _1 to _4 per entity, with the database name travelling with
 * the unit under _1. The loop walks the joined rows, reads the unit once and builds each child
 * when AddFromJoin reports a record for it. The locals ouAddress, psp and contactObject hold the
 * last child built of each kind and are passed back to AddFromJoin on later rows. Clone returns
 * this Oracle type, so copies keep this Read.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAOOracle.Implementation.OU
{
    public class OrganizationUnitDAOOracleImpl: OrganizationUnitDAOImpl
    {
        #region Implementacja metod IAbstractDAO

        /// <summary>
        /// Instantiating this subclass keeps the overridden Read on the copy; CloneDAO is given the
        /// new instance.
        /// </summary>
        public override object Clone()
        {
            OrganizationUnitDAOOracleImpl dao = new OrganizationUnitDAOOracleImpl();
            CloneDAO(dao);
            return dao;
        }

        /// <summary>
        /// Fills o from the row with ID o.Id and returns true only if the unit and every child read
        /// on the way succeeded; an ID with no row returns false. The connection, command and
        /// reader are released in the finally block whatever happens.
        /// </summary>
        public override bool Read(OrganizationUnit o)
        {
            IDbConnection c = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader dr = null;

            try
            {
                // Deleted rows are filtered in each LEFT JOIN condition rather than in WHERE, so a
                // unit with no live address, PSP, contact or name row still comes back with those
                // columns null. CHILDREN_COUNT_1 excludes the unit itself, for a row whose
                // PARENT_ID is its own ID, and stops at ROWNUM < 3, so it is 0, 1 or 2.
                // BOUND_OU_ID_4 repeats OA.OU_ID under the contact suffix. The ORDER BY keeps rows
                // for the same address, PSP and contact next to each other.
                string sql =
                @"SELECT
                    OU.ID AS ID_1,
                    OU.PARENT_ID AS PARENT_ID_1,
                    OU.TYPE_ID AS TYPE_ID_1,
                    OU.OU_NR AS OU_NR_1,
                    OU.NAME AS NAME_1,
                    OU.NAME_FULL AS NAME_FULL_1,
                    OU.REC_VER_NO AS REC_VER_NO_1,
                    OU.CREATED AS CREATED_1,
                    OU.CREATOR_ID AS CREATOR_ID_1,
                    OU.MODIFIED AS MODIFIED_1,
                    OU.MODIFIER_ID AS MODIFIER_ID_1,
                    OU.F_DELETED AS F_DELETED_1,
                    OU.REC_OWNER AS REC_OWNER_1,
                    OU.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                    OU.DATE_FROM AS DATE_FROM_1,
                    OU.DATE_TO AS DATE_TO_1,
                    OU.ADM_ID AS ADM_ID_1,
                    OU.F_KSRG AS F_KSRG_1,
                    OU.DELETION_REASON AS DELETION_REASON_1,
                    OU.DB_PROD AS DB_PROD_1,
                    OU.F_CPR AS F_CPR_1,
                    OU.RELATED_OU_ID AS RELATED_OU_ID_1,
                    ODN.DB_NAME AS DB_NAME_1,
                    (SELECT COUNT(OU2.ID)
                     FROM SWD_OU_ORGANIZATION_UNITS OU2
                     WHERE OU2.PARENT_ID = OU.ID AND OU2.F_DELETED = 'N' AND OU2.ID != OU.ID AND ROWNUM < 3) AS CHILDREN_COUNT_1,
                    OA.ID AS ID_2,
                    OA.OU_ID AS OU_ID_2,
                    OA.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_2,
                    OA.REC_VER_NO AS REC_VER_NO_2,
                    OA.CREATED AS CREATED_2,
                    OA.CREATOR_ID AS CREATOR_ID_2,
                    OA.MODIFIED AS MODIFIED_2,
                    OA.MODIFIER_ID AS MODIFIER_ID_2,
                    OA.F_DELETED AS F_DELETED_2,
                    OA.REC_OWNER AS REC_OWNER_2,
                    OA.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                    OP.ID AS ID_3,
                    OP.OU_ID AS OU_ID_3,
                    OP.CATEGORY AS CATEGORY_3,
                    OP.CRYPTONYM AS CRYPTONYM_3,
                    OP.RCTCSS_CHANNEL AS RCTCSS_CHANNEL_3,
                    OP.PROTECTED_AREA AS PROTECTED_AREA_3,
                    OP.PROTECTED_CITIZENS AS PROTECTED_CITIZENS_3,
                    OP.REC_VER_NO AS REC_VER_NO_3,
                    OP.CREATED AS CREATED_3,
                    OP.CREATOR_ID AS CREATOR_ID_3,
                    OP.MODIFIED AS MODIFIED_3,
                    OP.MODIFIER_ID AS MODIFIER_ID_3,
                    OP.F_DELETED AS F_DELETED_3,
                    OP.REC_OWNER AS REC_OWNER_3,
                    OP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                    OP.OSP_MEMBER_COUNT AS OSP_MEMBER_COUNT_3,
                    OP.OSP_COMMANDER_COUNT AS OSP_COMMANDER_COUNT_3,
                    OP.OSP_CHIEF_COUNT AS OSP_CHIEF_COUNT_3,
                    OP.OSP_FIREMAN_COUNT AS OSP_FIREMAN_COUNT_3,
                    OP.OSP_ENGINE_TRAINED_COUNT AS OSP_ENGINE_TRAINED_COUNT_3,
                    OP.OSP_OTHER_COURSES_COUNT AS OSP_OTHER_COURSES_COUNT_3,
                    OP.OSP_MEDICAL_TRAINING_COUNT AS OSP_MEDICAL_TRAINING_COUNT_3,
                    OP.F_OSP_PHONE AS F_OSP_PHONE_3,
                    OP.F_OSP_HEATING AS F_OSP_HEATING_3,
                    OP.F_OSP_DSP AS F_OSP_DSP_3,
                    OP.OSP_DSP_CODE AS OSP_DSP_CODE_3,
                    OP.OSP_DSP_TEST_CODE AS OSP_DSP_TEST_CODE_3,
                    OP.OSP_DSP_PAGER AS OSP_DSP_PAGER_3,
                    OP.F_OSP_ALARM AS F_OSP_ALARM_3,
                    OP.OSP_PAGER_COUNT AS OSP_PAGER_COUNT_3,
                    OP.F_OSP_RADIO AS F_OSP_RADIO_3,
                    OP.OSP_OVERNIGHT_COUNT AS OSP_OVERNIGHT_COUNT_3,
                    OP.OSP_LIVING_ROOM_COUNT AS OSP_LIVING_ROOM_COUNT_3,
                    OP.OSP_BETWEEN_COUNT AS OSP_BETWEEN_COUNT_3,
                    OP.OSP_BETWEEN_INPLACE_COUNT AS OSP_BETWEEN_INPLACE_COUNT_3,
                    OP.OSP_DRIVERS_COUNT AS OSP_DRIVERS_COUNT_3,
                    OP.ZSP_ENTITY_NAME AS ZSP_ENTITY_NAME_3,
                    OP.ZSP_FIRST_ACCEPT_DATE AS ZSP_FIRST_ACCEPT_DATE_3,
                    OP.ZSP_FIRST_ACCEPT_ENTITY_NAME AS ZSP_FIRST_ACCEPT_ENTITY_NAME_3,
                    OP.ZSP_FIRST_REGULATIONS_DATE AS ZSP_FIRST_REGULATIONS_DATE_3,
                    OP.ZSP_LAST_ACCEPT_DATE AS ZSP_LAST_ACCEPT_DATE_3,
                    OP.ZSP_LAST_ACCEPT_ENTITY_NAME AS ZSP_LAST_ACCEPT_ENTITY_NAME_3,
                    OP.ZSP_LAST_REGULATIONS_DATE AS ZSP_LAST_REGULATIONS_DATE_3,
                    OP.SHIFT_SYSTEM_ID AS SHIFT_SYSTEM_ID_3,
                    OP.OSP_KSRG_SINCE AS OSP_KSRG_SINCE_3,
                    OP.OSP_KSRG_DOCUMENT AS OSP_KSRG_DOCUMENT_3,
                    OP.MSG_DIRECT AS MSG_DIRECT_3,
                    OP.MSG_REDIRECT_2_OU_ID AS MSG_REDIRECT_2_OU_ID_3,
                    OP.EX_SN_1 AS EX_SN_1_3,
                    OP.EX_SN_2 AS EX_SN_2_3,
                    OP.EX_N_1 AS EX_N_1_3,
                    OP.EX_N_2 AS EX_N_2_3,
                    OP.EX_S_1 AS EX_S_1_3,
                    OP.EX_S_2 AS EX_S_2_3,
                    CO.ID AS ID_4,
                    CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_4,
                    CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_4,
                    CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_4,
                    CO.NAME AS NAME_4,
                    CO.FIRST_NAME AS FIRST_NAME_4,
                    CO.SURNAME AS SURNAME_4,
                    CO.REC_VER_NO AS REC_VER_NO_4,
                    CO.CREATED AS CREATED_4,
                    CO.CREATOR_ID AS CREATOR_ID_4,
                    CO.MODIFIED AS MODIFIED_4,
                    CO.MODIFIER_ID AS MODIFIER_ID_4,
                    CO.F_DELETED AS F_DELETED_4,
                    CO.REC_OWNER AS REC_OWNER_4,
                    CO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                    CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_4,
                    CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_4,
                    CO.BSIS_ID AS BSIS_ID_4,
                    CO.PESEL AS PESEL_4, 
                    CO.NIP AS NIP_4, 
                    CO.EU_NIP AS EU_NIP_4, 
                    CO.REGON AS REGON_4,
                    CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_4,
                    CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_4,
                    OA.OU_ID AS BOUND_OU_ID_4
                FROM SWD_OU_ORGANIZATION_UNITS OU
                LEFT JOIN SWD_OU_ADDRESS OA ON OA.OU_ID = OU.ID AND OA.F_DELETED = 'N'
                LEFT JOIN SWD_OU_PSP OP ON OP.OU_ID = OU.ID AND OP.F_DELETED = 'N'
                LEFT JOIN SWD_PD_CONTACT_OBJECTS CO ON CO.ID = OA.CONTACT_OBJECT_ID AND CO.F_DELETED = 'N'
                LEFT JOIN SWD_OU_DB_NAMES ODN ON ODN.DB_PROD = OU.DB_PROD AND ODN.F_DELETED = 'N'
                WHERE OU.ID = @id
                ORDER BY ID_1, ID_2, ID_3, ID_4";
                cmd = DBAccess.GetCommand(c, sql);
                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);

                dr = DBAccess.GetReader(cmd);

                // ret doubles as the "unit already read" flag for the loop.
                bool ret = false;

                // These hold the last child built of each kind; they live outside the loop so each
                // row's AddFromJoin call receives them.
                OrganizationUnitAddress ouAddress = null;
                OrganizationUnitPSP psp = null;
                Obvetor.ObraTix.Model.Entities.Contacts.ContactObject contactObject = null;

                while (dr.Read())
                {
                    // The unit is read on the first row, or again on a later row if an earlier
                    // read failed. A re-read clears the remembered address and PSP, so they are
                    // rebuilt from the current row; contactObject is not cleared here, but a
                    // rebuilt address clears it below.
                    if (!ret)
                    {
                        ret = o.Read(dr, "_1");
                        ouAddress = null;
                        psp = null;
                    }
                    // A newly built address also resets contactObject, so the contact for this
                    // address is built fresh and not checked against the previous address's
                    // contact.
                    if (AbstractDAO<OrganizationUnitAddress>.AddFromJoin(ouAddress, dr, "id_2", DBAccess))
                    {
                        ouAddress = new OrganizationUnitAddress();
                        ret &= ouAddress.Read(dr, "_2");
                        o.Address = ouAddress;
                        contactObject = null;
                    }
                    // PSP rows are joined on the unit, independently of the address, so each live
                    // address is paired with each live PSP row; psp keeps the last one built.
                    if (AbstractDAO<OrganizationUnitPSP>.AddFromJoin(psp, dr, "id_3", DBAccess))
                    {
                        psp = new OrganizationUnitPSP();
                        ret &= psp.Read(dr, "_3");
                        o.PSPData = psp;
                    }
                    // Contacts are joined through OA.CONTACT_OBJECT_ID, so contact columns only
                    // appear together with address columns. This line relies on o.Address having
                    // been set by the address branch on this row or an earlier one.
                    if (AbstractDAO<Obvetor.ObraTix.Model.Entities.Contacts.ContactObject>.AddFromJoin(contactObject, dr, "id_4", DBAccess))
                    {
                        contactObject = new Obvetor.ObraTix.Model.Entities.Contacts.ContactObject();
                        ret &= contactObject.Read(dr, "_4");
                        o.Address.ContactObject = contactObject;
                    }
                }

                // When no row matches o.Id, the loop never runs and false is returned, leaving o
                // as it was passed in.
                return ret;
            }
            finally
            {
                // The reader, and the command too, may be null if building the command or
                // executing it threw.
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

        #endregion //Implementacja metod IAbstractDAO
    }
}
