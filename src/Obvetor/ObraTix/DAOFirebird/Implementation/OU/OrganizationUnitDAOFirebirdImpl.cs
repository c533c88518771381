/*
 * Loads one organization unit by id from Firebird, with its database name, address, PSP data and
 * the address's contact object, through one query that joins five tables. Clone creates this same
 * subclass so a copy keeps this Read. Read walks the joined rows. It reads the unit from the first
 * row that reads successfully and builds each child from its own column suffix. Three locals hold
 * the child of each kind built last and are passed to AddFromJoin on later rows. The result is
 * false when no row matches, and otherwise the AND of every Read performed.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.OU;
namespace Obvetor.ObraTix.DAOFirebird.Implementation.OU
{
	public class OrganizationUnitDAOFirebirdImpl : OrganizationUnitDAOImpl
	{
		/// <summary>
		/// Creating this subclass keeps the Firebird Read in the copy; CloneDAO fills it from this
		/// instance.
		/// </summary>
		public override object Clone()
		{
			OrganizationUnitDAOFirebirdImpl dao = new OrganizationUnitDAOFirebirdImpl();
			CloneDAO<OrganizationUnit>(dao);
			return dao;
		}
		/// <summary>
		/// The caller must set o.Id; the unit and its children are written into o in place rather
		/// than returned.
		/// </summary>
		public override bool Read(OrganizationUnit o)
		{
			// The connection is taken before the try, so a failure in GetConnection leaves nothing
			// to dispose.
			IDbConnection connection = base.DBAccess.GetConnection();
			IDbCommand command = null;
			IDataReader reader = null;
			try
			{
				// Suffix _1 marks the unit together with DB_NAME from SWD_OU_DB_NAMES, joined on
				// DB_PROD; _2 marks the address, _3 the PSP data and _4 the contact object.
				// CHILDREN_COUNT_1 counts non-deleted units whose PARENT_ID is this unit but
				// excludes the unit itself, so a unit pointing at itself does not count as its own
				// child. Each join is LEFT with the F_DELETED filter in its ON clause, so a
				// missing or deleted child only nulls its own columns and never drops the unit
				// row.
				string sql = "SELECT\r\n                    OU.ID AS ID_1,\r\n                    OU.PARENT_ID AS PARENT_ID_1,\r\n                    OU.TYPE_ID AS TYPE_ID_1,\r\n                    OU.OU_NR AS OU_NR_1,\r\n                    OU.NAME AS NAME_1,\r\n                    OU.NAME_FULL AS NAME_FULL_1,\r\n                    OU.REC_VER_NO AS REC_VER_NO_1,\r\n                    OU.CREATED AS CREATED_1,\r\n                    OU.CREATOR_ID AS CREATOR_ID_1,\r\n                    OU.MODIFIED AS MODIFIED_1,\r\n                    OU.MODIFIER_ID AS MODIFIER_ID_1,\r\n                    OU.F_DELETED AS F_DELETED_1,\r\n                    OU.REC_OWNER AS REC_OWNER_1,\r\n                    OU.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,\r\n                    OU.DATE_FROM AS DATE_FROM_1,\r\n                    OU.DATE_TO AS DATE_TO_1,\r\n                    OU.ADM_ID AS ADM_ID_1,\r\n                    OU.F_KSRG AS F_KSRG_1,\r\n                    OU.DELETION_REASON AS DELETION_REASON_1,\r\n                    OU.DB_PROD AS DB_PROD_1,\r\n                    OU.F_CPR AS F_CPR_1,\r\n                    OU.RELATED_OU_ID AS RELATED_OU_ID_1,\r\n                    ODN.DB_NAME AS DB_NAME_1,\r\n                    (SELECT FIRST 2 COUNT(OU2.ID)\r\n                     FROM SWD_OU_ORGANIZATION_UNITS OU2\r\n                     WHERE OU2.PARENT_ID = OU.ID AND OU2.F_DELETED = 'N' AND OU2.ID != OU.ID) AS CHILDREN_COUNT_1,\r\n                    OA.ID AS ID_2,\r\n                    OA.OU_ID AS OU_ID_2,\r\n                    OA.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_2,\r\n                    OA.REC_VER_NO AS REC_VER_NO_2,\r\n                    OA.CREATED AS CREATED_2,\r\n                    OA.CREATOR_ID AS CREATOR_ID_2,\r\n                    OA.MODIFIED AS MODIFIED_2,\r\n                    OA.MODIFIER_ID AS MODIFIER_ID_2,\r\n                    OA.F_DELETED AS F_DELETED_2,\r\n                    OA.REC_OWNER AS REC_OWNER_2,\r\n                    OA.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,\r\n                    OP.ID AS ID_3,\r\n                    OP.OU_ID AS OU_ID_3,\r\n                    OP.CATEGORY AS CATEGORY_3,\r\n                    OP.CRYPTONYM AS CRYPTONYM_3,\r\n                    OP.RCTCSS_CHANNEL AS RCTCSS_CHANNEL_3,\r\n                    OP.PROTECTED_AREA AS PROTECTED_AREA_3,\r\n                    OP.PROTECTED_CITIZENS AS PROTECTED_CITIZENS_3,\r\n                    OP.REC_VER_NO AS REC_VER_NO_3,\r\n                    OP.CREATED AS CREATED_3,\r\n                    OP.CREATOR_ID AS CREATOR_ID_3,\r\n                    OP.MODIFIED AS MODIFIED_3,\r\n                    OP.MODIFIER_ID AS MODIFIER_ID_3,\r\n                    OP.F_DELETED AS F_DELETED_3,\r\n                    OP.REC_OWNER AS REC_OWNER_3,\r\n                    OP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,\r\n                    OP.OSP_MEMBER_COUNT AS OSP_MEMBER_COUNT_3,\r\n                    OP.OSP_COMMANDER_COUNT AS OSP_COMMANDER_COUNT_3,\r\n                    OP.OSP_CHIEF_COUNT AS OSP_CHIEF_COUNT_3,\r\n                    OP.OSP_FIREMAN_COUNT AS OSP_FIREMAN_COUNT_3,\r\n                    OP.OSP_ENGINE_TRAINED_COUNT AS OSP_ENGINE_TRAINED_COUNT_3,\r\n                    OP.OSP_OTHER_COURSES_COUNT AS OSP_OTHER_COURSES_COUNT_3,\r\n                    OP.OSP_MEDICAL_TRAINING_COUNT AS OSP_MEDICAL_TRAINING_COUNT_3,\r\n                    OP.F_OSP_PHONE AS F_OSP_PHONE_3,\r\n                    OP.F_OSP_HEATING AS F_OSP_HEATING_3,\r\n                    OP.F_OSP_DSP AS F_OSP_DSP_3,\r\n                    OP.OSP_DSP_CODE AS OSP_DSP_CODE_3,\r\n                    OP.OSP_DSP_TEST_CODE AS OSP_DSP_TEST_CODE_3,\r\n                    OP.OSP_DSP_PAGER AS OSP_DSP_PAGER_3,\r\n                    OP.F_OSP_ALARM AS F_OSP_ALARM_3,\r\n                    OP.OSP_PAGER_COUNT AS OSP_PAGER_COUNT_3,\r\n                    OP.F_OSP_RADIO AS F_OSP_RADIO_3,\r\n                    OP.OSP_OVERNIGHT_COUNT AS OSP_OVERNIGHT_COUNT_3,\r\n                    OP.OSP_LIVING_ROOM_COUNT AS OSP_LIVING_ROOM_COUNT_3,\r\n                    OP.OSP_BETWEEN_COUNT AS OSP_BETWEEN_COUNT_3,\r\n                    OP.OSP_BETWEEN_INPLACE_COUNT AS OSP_BETWEEN_INPLACE_COUNT_3,\r\n                    OP.OSP_DRIVERS_COUNT AS OSP_DRIVERS_COUNT_3,\r\n                    OP.ZSP_ENTITY_NAME AS ZSP_ENTITY_NAME_3,\r\n                    OP.ZSP_FIRST_ACCEPT_DATE AS ZSP_FIRST_ACCEPT_DATE_3,\r\n                    OP.ZSP_FIRST_ACCEPT_ENTITY_NAME AS ZSP_FIRST_ACCEPT_ENTITY_NAME_3,\r\n                    OP.ZSP_FIRST_REGULATIONS_DATE AS ZSP_FIRST_REGULATIONS_DATE_3,\r\n                    OP.ZSP_LAST_ACCEPT_DATE AS ZSP_LAST_ACCEPT_DATE_3,\r\n                    OP.ZSP_LAST_ACCEPT_ENTITY_NAME AS ZSP_LAST_ACCEPT_ENTITY_NAME_3,\r\n                    OP.ZSP_LAST_REGULATIONS_DATE AS ZSP_LAST_REGULATIONS_DATE_3,\r\n                    OP.SHIFT_SYSTEM_ID AS SHIFT_SYSTEM_ID_3,\r\n                    OP.OSP_KSRG_SINCE AS OSP_KSRG_SINCE_3,\r\n                    OP.OSP_KSRG_DOCUMENT AS OSP_KSRG_DOCUMENT_3,\r\n                    OP.MSG_DIRECT AS MSG_DIRECT_3,\r\n                    OP.MSG_REDIRECT_2_OU_ID AS MSG_REDIRECT_2_OU_ID_3,\r\n                    OP.EX_SN_1 AS EX_SN_1_3,\r\n                    OP.EX_SN_2 AS EX_SN_2_3,\r\n                    OP.EX_N_1 AS EX_N_1_3,\r\n                    OP.EX_N_2 AS EX_N_2_3,\r\n                    OP.EX_S_1 AS EX_S_1_3,\r\n                    OP.EX_S_2 AS EX_S_2_3,\r\n                    CO.ID AS ID_4,\r\n                    CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_4,\r\n                    CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_4,\r\n                    CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_4,\r\n                    CO.NAME AS NAME_4,\r\n                    CO.FIRST_NAME AS FIRST_NAME_4,\r\n                    CO.SURNAME AS SURNAME_4,\r\n                    CO.REC_VER_NO AS REC_VER_NO_4,\r\n                    CO.CREATED AS CREATED_4,\r\n                    CO.CREATOR_ID AS CREATOR_ID_4,\r\n                    CO.MODIFIED AS MODIFIED_4,\r\n                    CO.MODIFIER_ID AS MODIFIER_ID_4,\r\n                    CO.F_DELETED AS F_DELETED_4,\r\n                    CO.REC_OWNER AS REC_OWNER_4,\r\n                    CO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,\r\n                    CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_4,\r\n                    CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_4,\r\n                    CO.BSIS_ID AS BSIS_ID_4,\r\n                    CO.PESEL AS PESEL_4, \r\n                    CO.NIP AS NIP_4, \r\n                    CO.EU_NIP AS EU_NIP_4, \r\n                    CO.REGON AS REGON_4,\r\n                    CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_4,\r\n                    CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_4,\r\n                    OA.OU_ID AS BOUND_OU_ID_4\r\n                FROM SWD_OU_ORGANIZATION_UNITS OU\r\n                LEFT JOIN SWD_OU_ADDRESS OA ON OA.OU_ID = OU.ID AND OA.F_DELETED = 'N'\r\n                LEFT JOIN SWD_OU_PSP OP ON OP.OU_ID = OU.ID AND OP.F_DELETED = 'N'\r\n                LEFT JOIN SWD_PD_CONTACT_OBJECTS CO ON CO.ID = OA.CONTACT_OBJECT_ID AND CO.F_DELETED = 'N'\r\n                LEFT JOIN SWD_OU_DB_NAMES ODN ON ODN.DB_PROD = OU.DB_PROD AND ODN.F_DELETED = 'N'\r\n                WHERE OU.ID = @id ORDER BY ID_1, ID_2, ID_3, ID_4";
				// The contact object is joined through OA.CONTACT_OBJECT_ID, so _4 columns can be
				// non-null only on a row that also carries an address. BOUND_OU_ID_4 repeats
				// OA.OU_ID under the contact suffix. ORDER BY sorts the fanned-out rows by unit,
				// address, PSP and contact id in turn.
				command = base.DBAccess.GetCommand(connection, sql);
				base.DBAccess.AddParameter("id", o.Id, DbType.Int64, command);
				reader = base.DBAccess.GetReader(command);
				bool success = false;
				// Unlike the coordinates read, the child built from an earlier row is handed to
				// AddFromJoin here, so its decision for a row can depend on the previous child of
				// that kind.
				OrganizationUnitAddress organizationUnitAddress = null;
				OrganizationUnitPSP organizationUnitPSP = null;
				ContactObject contactObject = null;
				while (reader.Read())
				{
					// The unit is read once. While o.Read keeps failing, each new row retries it
					// and clears the address and PSP trackers, so children are judged as if no row
					// had been read yet.
					if (!success)
					{
						success = o.Read(reader, "_1");
						organizationUnitAddress = null;
						organizationUnitPSP = null;
					}
					// Whenever a new address is built it replaces o.Address, and the contact
					// tracker is reset because a contact belongs to the address it was read with.
					if (AbstractDAO<OrganizationUnitAddress>.AddFromJoin(organizationUnitAddress, reader, "id_2", base.DBAccess))
					{
						organizationUnitAddress = new OrganizationUnitAddress();
						success &= organizationUnitAddress.Read(reader, "_2");
						o.Address = organizationUnitAddress;
						contactObject = null;
					}
					// The PSP data hangs directly off the unit, so unlike the contact its tracker
					// is left alone when a new address is built.
					if (AbstractDAO<OrganizationUnitPSP>.AddFromJoin(organizationUnitPSP, reader, "id_3", base.DBAccess))
					{
						organizationUnitPSP = new OrganizationUnitPSP();
						success &= organizationUnitPSP.Read(reader, "_3");
						o.PSPData = organizationUnitPSP;
					}
					// This branch dereferences o.Address, relying on the address branch having
					// assigned it on this row or an earlier one.
					if (AbstractDAO<ContactObject>.AddFromJoin(contactObject, reader, "id_4", base.DBAccess))
					{
						contactObject = new ContactObject();
						// Each child read is ANDed in, so with the unit and address reading true
						// and the PSP data reading false, Read returns false even though o was
						// filled.
						success &= contactObject.Read(reader, "_4");
						o.Address.ContactObject = contactObject;
					}
				}
				// With no matching row the loop never runs and false is returned.
				return success;
			}
			finally
			{
				// The reader stays null if the command failed before GetReader returned, hence the
				// check; the command is checked likewise, and the connection is disposed without one.
				if (reader != null)
				{
					reader.Dispose();
				}
				if (command != null)
				{
					command.Dispose();
				}
				connection.Dispose();
			}
		}
	}
}
