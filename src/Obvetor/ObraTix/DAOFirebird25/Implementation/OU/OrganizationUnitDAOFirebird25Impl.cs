/*
 * Loads an OrganizationUnit from the Firebird 2.5 schema in one joined query, together with its
 * address, its PSP data, the address's contact object and the database name for its DB_PROD value.
 * The suffixes _1 to _4 separate the unit, address, PSP record and contact object, so each entity
 * reads its own columns from the same reader. Read walks the rows once. It reads the unit's
 * columns, builds each child only when AddFromJoin returns true for it, and attaches the children
 * to the unit.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAOFirebird.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.OU
{
    public class OrganizationUnitDAOFirebird25Impl : OrganizationUnitDAOFirebirdImpl
    {
        /// <summary>
        /// Constructs this subclass rather than the base type, so the copy that CloneDAO fills
        /// keeps the Read override.
        /// </summary>
        public override object Clone()
        {
            var newDAO = new OrganizationUnitDAOFirebird25Impl();
            CloneDAO<OrganizationUnit>(newDAO);
            return newDAO;
        }

        public override bool Read(OrganizationUnit o)
        {
            // Every join is a LEFT join with its F_DELETED = 'N' filter in the ON clause, so a
            // unit with no live address, PSP record or database name still returns a row with
            // those columns NULL. The contact object is joined through OA.CONTACT_OBJECT_ID, so
            // its columns can only be filled on rows that also carry an address. ODN.DB_NAME is
            // read with the unit's _1 columns, and BOUND_OU_ID_4 is taken from the address's OU_ID
            // rather than from the contact table.
            const string SQLSelect = @"SELECT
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
                    2 AS CHILDREN_COUNT_1,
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
                WHERE OU.ID = @id ORDER BY ID_1, ID_2, ID_3, ID_4";

            // The command and reader start as null so the finally block can tell how far setup
            // got and dispose only what was created.
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                cmd = DBAccess.GetCommand(conn, SQLSelect);

                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);

                // Stays false if no row matches, so a missing unit returns false; while false, it
                // also tells the loop to read the unit's own columns.
                var result = false;

                // Odczytanie danych "master"
                OrganizationUnitAddress oa = null;
                OrganizationUnitPSP psp = null;

                // These hold the last address, PSP record and contact object built; each row
                // passes them back to AddFromJoin.
                ContactObject co = null;

                while (reader.Read())
                {
                    // The unit is read on the first row, and again only after result has turned
                    // false. oa and psp are reset with it, so the next address and PSP rows are
                    // built afresh.
                    if (!result)
                    {
                        result = o.Read(reader, "_1");
                        oa = null;
                        psp = null;
                    }

                    // When AddFromJoin returns true for the _2 columns, a new address is read and
                    // replaces o.Address, and a failed read clears result through &=. co is
                    // cleared so the contact-object check for this address starts from null.
                    if (AbstractDAO<OrganizationUnitAddress>.AddFromJoin(oa, reader, "id_2", DBAccess))
                    {
                        oa = new OrganizationUnitAddress();
                        result &= oa.Read(reader, "_2");
                        o.Address = oa;

                        co = null;
                    }
                    // The PSP record follows the same pattern on the _3 columns and replaces
                    // o.PSPData.
                    if (AbstractDAO<OrganizationUnitPSP>.AddFromJoin(psp, reader, "id_3", DBAccess))
                    {
                        psp = new OrganizationUnitPSP();
                        result &= psp.Read(reader, "_3");
                        o.PSPData = psp;
                    }

                    // The contact object is attached to o.Address. Because CO is joined through
                    // OA, rows with CO columns also carry an address, and that address has already
                    // been set by the branch above.
                    if (AbstractDAO<ContactObject>.AddFromJoin(co, reader, "id_4", DBAccess))
                    {
                        co = new ContactObject();
                        result &= co.Read(reader, "_4");
                        o.Address.ContactObject = co;
                    }
                }
                return result;
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                if (cmd != null)
                    cmd.Dispose();
                conn.Dispose();
            }
        }
    }
}
