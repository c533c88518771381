/*
 * Loads and saves fire-service vehicle elements, each of which spans a generic element row, a
 * vehicle detail row, and optional state, storage, display and position rows. The SELECT, FROM and
 * JOIN properties build one query whose column aliases carry a numeric suffix per table;
 * InternalRead runs it for a single key, and Read maps the suffixed columns onto a BSISVehicle.
 * Separate queries load a vehicle's crew assignments, crew templates and crew persons. Create and
 * Update run a generic stored procedure and then the vehicle procedure. Delete also handles the
 * vehicle's owned crew, template, equipment and chemicals lists. The SQL text embeds the logged
 * user's organisational unit id each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
	public class BSISVehicleDAOImpl : BSISBaseDAOImpl<BSISVehicle>, IBSISVehicleDAO
	{
		#region Implementation of BSISDAO

		/// <summary>
		/// Rebuilt on every get rather than cached, so the embedded LoggedUser.OUId values always
		/// reflect the user at the moment of the call; InternalRead appends its WHERE clause to
		/// this text.
		/// </summary>
		public override string BsisSQL { get { return BsisSqlSELECT + BsisSqlFROM; } }

		public override string BsisSqlSELECT
		{
			get
			{
				// Aliases are grouped by suffix: _1 is the element row B plus its vehicle detail
				// BV and two computed counts, _2 the state row BS, _3 the storage BM, _4 the
				// per-unit display row BRD and _5 the geoposition BGP. Read and
				// ReadWithStateAndStorage find each value by lowercase column name plus suffix, so
				// renaming an alias here breaks the mapping.
				return @"SELECT
                        B.ID AS ID_1,
                        B.PARENT_ID AS PARENT_ID_1,
                        B.BSIS_TYPE AS BSIS_TYPE_1,
                        B.BSIS_CAT_ID AS BSIS_CAT_ID_1,
                        B.OWNER_OU_ID AS OWNER_OU_ID_1,
                        B.USER_OU_ID AS USER_OU_ID_1,
                        B.STORAGE_ID AS STORAGE_ID_1,
                        B.COMPARTMENT_ID AS COMPARTMENT_ID_1,
                        B.EQ_NAME AS EQ_NAME_1,
                        B.EQ_CUSTOM_NAME AS EQ_CUSTOM_NAME_1,
                        B.LOCATION AS LOCATION_1,
                        B.OPERATIVE_NO AS OPERATIVE_NO_1,
                        B.CRYPTONYM AS CRYPTONYM_1,
                        B.F_INCLUDE_IN_FF AS F_INCLUDE_IN_FF_1,
                        B.F_IN_VOIVODESHIP_BASE AS F_IN_VOIVODESHIP_BASE_1,
                        B.F_MULTIPLICITY AS F_MULTIPLICITY_1,
                        B.USER_INDEX AS USER_INDEX_1,
                        B.ADMISSION_CERTIFICATE AS ADMISSION_CERTIFICATE_1,
                        B.REC_VER_NO AS REC_VER_NO_1,
                        B.CREATED AS CREATED_1,
                        B.CREATOR_ID AS CREATOR_ID_1,
                        B.MODIFIED AS MODIFIED_1,
                        B.MODIFIER_ID AS MODIFIER_ID_1,
                        B.F_DELETED AS F_DELETED_1,
                        B.REC_OWNER AS REC_OWNER_1,
                        B.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        BV.ID AS DETAIL_ID_1,
                        BV.INTERNAL_NO AS INTERNAL_NO_1,
                        BV.CAR_REGISTRATION_NO AS CAR_REGISTRATION_NO_1,
                        BV.OPERATION_CODE AS OPERATION_CODE_1,
                        BV.CHASSIS_PRODUCER AS CHASSIS_PRODUCER_1,
                        BV.CHASSIS_BRAND AS CHASSIS_BRAND_1,
                        BV.CHASSIS_TYPE AS CHASSIS_TYPE_1,
                        BV.CHASSIS_MODEL AS CHASSIS_MODEL_1,
                        BV.BODY_PRODUCER AS BODY_PRODUCER_1,
                        BV.CAR_SIGN AS CAR_SIGN_1,
                        BV.BODY_TYPE_ID AS BODY_TYPE_ID_1,
                        BV.CAR_KIND_ID AS CAR_KIND_ID_1,
                        BV.VARIETY_SYMBOL AS VARIETY_SYMBOL_1,
                        BV.PARAMETERS AS PARAMETERS_1,
                        BV.CHASSIS_NO AS CHASSIS_NO_1,
                        BV.ENGINE_NO AS ENGINE_NO_1,
                        BV.ENGINE_TYPE AS ENGINE_TYPE_1,
                        BV.ENGINE_POWER AS ENGINE_POWER_1,
                        BV.CHASSIS_PRODUCE_YEAR AS CHASSIS_PRODUCE_YEAR_1,
                        BV.BODY_PRODUCE_YEAR AS BODY_PRODUCE_YEAR_1,
                        BV.INTRODUCTION_DATE AS INTRODUCTION_DATE_1,
                        BV.DESTINATION_ID AS DESTINATION_ID_1,
                        BV.DESCRIPTION AS DESCRIPTION_1,
                        BV.INTRODUCER AS INTRODUCER_1,
                        BV.TOTAL_WEIGHT AS TOTAL_WEIGHT_1,
                        BV.CREW_COUNT AS CREW_COUNT_1,
                        BV.WATER_TANK_CAPACITY AS WATER_TANK_CAPACITY_1,
                        BV.FOAM_QUANTITY AS FOAM_QUANTITY_1,
                        BV.POWDER_QUANTITY AS POWDER_QUANTITY_1,
                        BV.VEHICLE_PUMP_DESCRIPTION AS VEHICLE_PUMP_DESCRIPTION_1,
                        BV.DRIVE_KIND_ID AS DRIVE_KIND_ID_1,
                        BV.OVERHAUL_DATE AS OVERHAUL_DATE_1,
                        BV.INSURANCE_DATE AS INSURANCE_DATE_1,
                        BV.PN_EN_CLASS_ID AS PN_EN_CLASS_ID_1,
                        BV.PN_EN_CATEGORY_ID AS PN_EN_CATEGORY_ID_1,
                        BV.PN_EN_ATTRIBUTE1_ID AS PN_EN_ATTRIBUTE1_ID_1,
                        BV.PN_EN_ATTRIBUTE2_ID AS PN_EN_ATTRIBUTE2_ID_1,
                        BV.PN_EN_ATTRIBUTE3_ID AS PN_EN_ATTRIBUTE3_ID_1,
                        BV.PN_EN_ATTRIBUTE1 AS PN_EN_ATTRIBUTE1_1,
                        BV.PN_EN_ATTRIBUTE2 AS PN_EN_ATTRIBUTE2_1,
                        BV.PN_EN_ATTRIBUTE3 AS PN_EN_ATTRIBUTE3_1,
                        BV.PN_EN_NAME AS PN_EN_NAME_1,
                        (SELECT COUNT(BEC.ID)
                         FROM SWD_BSIS_EQ_CREWS BEC
                         JOIN SWD_BSIS_BSIS B2 ON B2.ID = BEC.BSIS_PERSON_ID AND B2.F_DELETED = 'N'
                         WHERE BEC.BSIS_VEHICLE_ID = B.ID AND BEC.BSIS_PERSON_ID IS NOT NULL AND BEC.F_DELETED = 'N' AND BEC.F_IN_USE = 'Y') AS BSIS_CREW_COUNT_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + (long)Obvetor.ObraTix.Model.Entities.Msg.MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ + @"
                          AND ((m.sender_ou = " + LoggedUser.OUId + @" AND m.original_message_id IS NULL)
                            OR (mr.recipient_ou_id = " + LoggedUser.OUId + @" AND
                                bs.operator_ou_id = " + LoggedUser.OUId + @"))
                          AND ma_bsis.attr_name = 'bsisId' AND ma_bsis.attr_numeric_value = B.ID) AS DISPATCH_REQUEST_COUNT_1,
                        BS.ID AS ID_2,
                        BS.BSIS_ID AS BSIS_ID_2,
                        BS.OPERATOR_OU_ID AS OPERATOR_OU_ID_2,
                        BS.TMP_USER_OU_ID AS TMP_USER_OU_ID_2,
                        BS.DISPATCH_ID AS DISPATCH_ID_2,
                        BS.NO_TOTAL AS NO_TOTAL_2,
                        BS.NO_AVAILABLE AS NO_AVAILABLE_2,
                        BS.NO_ACTION AS NO_ACTION_2,
                        BS.SHOW_ORDER AS SHOW_ORDER_2,
                        BS.STANDBY AS STANDBY_2,
                        BS.STANDBY_REQUESTOR_OU_ID AS STANDBY_REQUESTOR_OU_ID_2,
                        BS.NOMINAL_OPERATOR_OU_ID AS NOMINAL_OPERATOR_OU_ID_2,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                             I.INCIDENT_TYPE = " + (long)Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Excersices + @" THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR_2,
                        BS.REC_VER_NO AS REC_VER_NO_2,
                        BS.CREATED AS CREATED_2,
                        BS.CREATOR_ID AS CREATOR_ID_2,
                        BS.MODIFIED AS MODIFIED_2,
                        BS.MODIFIER_ID AS MODIFIER_ID_2,
                        BS.F_DELETED AS F_DELETED_2,
                        BS.REC_OWNER AS REC_OWNER_2,
                        BS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        BM.ID AS ID_3,
                        BM.OU_ID AS OU_ID_3,
                        BM.STORAGE_NAME AS STORAGE_NAME_3,
                        BM.REC_VER_NO AS REC_VER_NO_3,
                        BM.CREATED AS CREATED_3,
                        BM.CREATOR_ID AS CREATOR_ID_3,
                        BM.MODIFIED AS MODIFIED_3,
                        BM.MODIFIER_ID AS MODIFIER_ID_3,
                        BM.F_DELETED AS F_DELETED_3,
                        BM.REC_OWNER AS REC_OWNER_3,
                        BM.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                        BRD.ID AS ID_4,
                        BRD.OU_ID AS OU_ID_4,
                        BRD.BSIS_ID AS BSIS_ID_4,
                        BRD.F_BUFFER AS F_BUFFER_4,
                        BRD.F_QUICK_DISPATCH AS F_QUICK_DISPATCH_4,
                        BRD.REC_VER_NO AS REC_VER_NO_4,
                        BRD.CREATED AS CREATED_4,
                        BRD.CREATOR_ID AS CREATOR_ID_4,
                        BRD.MODIFIED AS MODIFIED_4,
                        BRD.MODIFIER_ID AS MODIFIER_ID_4,
                        BRD.F_DELETED AS F_DELETED_4,
                        BRD.REC_OWNER AS REC_OWNER_4,
                        BRD.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                        BGP.ID AS ID_5,
                        BGP.OBJECT_ID AS OBJECT_ID_5,
                        BGP.OBJECT_TYPE AS OBJECT_TYPE_5,
                        BGP.OBJECT_NAME AS OBJECT_NAME_5,
                        BGP.OBJECT_DATA AS OBJECT_DATA_5,
                        BGP.TERMINAL_ID AS TERMINAL_ID_5,
                        BGP.TERMINAL_IMPORTANCE AS TERMINAL_IMPORTANCE_5,
                        BGP.GPS_TIME AS GPS_TIME_5,
                        BGP.LATITUDE AS LATITUDE_5,
                        BGP.LONGITUDE AS LONGITUDE_5,
                        BGP.LOC_ACCURACY AS LOC_ACCURACY_5,
                        BGP.SPEED AS SPEED_5,
                        BGP.COURSE AS COURSE_5,
                        BGP.ALTITUDE AS ALTITUDE_5,
                        BGP.LOC_ADM_ID AS LOC_ADM_ID_5,
                        BGP.EX_ADM_ID AS EX_ADM_ID_5,
                        BGP.VALID_TO AS VALID_TO_5,
                        BGP.UPDATE_POSTPONED_TO AS UPDATE_POSTPONED_TO_5,
                        BGP.REC_VER_NO AS REC_VER_NO_5,
                        BGP.CREATED AS CREATED_5,
                        BGP.CREATOR_ID AS CREATOR_ID_5,
                        BGP.MODIFIED AS MODIFIED_5,
                        BGP.MODIFIER_ID AS MODIFIER_ID_5,
                        BGP.F_DELETED AS F_DELETED_5,
                        BGP.REC_OWNER AS REC_OWNER_5,
                        BGP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_5 ";
			}
		}

		/// <summary>
		/// Always starts from SWD_BSIS_BSIS aliased B, because the correlated subqueries in
		/// BsisSqlSELECT refer to B.ID and BS.DISPATCH_ID.
		/// </summary>
		public override string BsisSqlFROM
		{
			get
			{
				return " FROM SWD_BSIS_BSIS B" + BsisSqlJOIN;
			}
		}

		/// <summary>
		/// Only the vehicle detail uses an inner JOIN, so elements without a SWD_BSIS_VEHICLES row
		/// are excluded. The other joins are LEFT, so their _2 to _5 columns come back NULL when
		/// absent. BRD is limited to the logged user's unit and to undeleted rows, so each unit
		/// sees only its own display settings.
		/// </summary>
		public override string BsisSqlJOIN
		{
			get { return @" JOIN SWD_BSIS_VEHICLES BV ON BV.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STORAGES BM ON B.STORAGE_ID = BM.ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " +
			              LoggedUser.OUId + @" AND BRD.F_DELETED = 'N' "; }
		}

		#endregion

		/// <summary>
		/// Returns the crew assignment rows for one vehicle. Rows are kept only when the assignment
		/// is in use and undeleted and its person element is undeleted. This is the same filter
		/// that BSIS_CREW_COUNT_1 counts, so NoCrew normally equals this list's length. An empty
		/// list is returned when nothing matches.
		/// </summary>
		public List<BSISVehicleCrew> GetBsisVehicleCrewList(BSISVehicle bsisVehicle)
		{
			// Each call opens its own connection instead of joining a transaction, so the reads
			// see only committed data or whatever the DBAccess connection policy provides.
			using (IDbConnection conn = DBAccess.GetConnection())
			{
				IDbCommand cmd = null;
				IDataReader rdr = null;
				try
				{
					const string sql =
						@"SELECT BEC.* FROM swd_bsis_eq_crews BEC
                    JOIN swd_bsis_bsis B ON B.id = BEC.bsis_person_id AND B.f_deleted = 'N'
                    WHERE BEC.bsis_vehicle_id = @id AND BEC.f_deleted = 'N' AND BEC.f_in_use = 'Y'";
					cmd = DBAccess.GetCommand(conn, sql);
					// The vehicle's element Id, not its DetailId, is bound here, because crew rows
					// reference the element through bsis_vehicle_id.
					DBAccess.AddParameter("id", bsisVehicle.Id, DbType.Int64, cmd);

					rdr = DBAccess.GetReader(cmd);

					var result = new List<BSISVehicleCrew>();
					while (rdr.Read())
					{
						var item = new BSISVehicleCrew();
						item.Read(rdr);
						// Every item is linked back to the same passed-in vehicle instance, so
						// callers can walk from a crew row to its vehicle without another read.
						item.BsisVehicle = bsisVehicle;
						result.Add(item);
					}
					return result;
				}
				finally
				{
					// The reader is disposed before the command that produced it; the connection
					// is closed afterwards by the enclosing using block.
					if (rdr != null)
						rdr.Dispose();
					if (cmd != null)
						cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the undeleted crew template rows whose bsis_id is this vehicle's element Id, each
		/// linked back to the given vehicle instance. An empty list is returned when none exist.
		/// </summary>
		public List<BSISVehicleCrewTemplate> GetBsisVehicleCrewTemplateList(BSISVehicle bsisVehicle)
		{
			using (IDbConnection conn = DBAccess.GetConnection())
			{
				IDbCommand cmd = null;
				IDataReader rdr = null;
				try
				{
					const string sql = @"SELECT * FROM swd_bsis_eq_crew_template WHERE bsis_id = @id AND f_deleted = 'N'";
					cmd = DBAccess.GetCommand(conn, sql);
					DBAccess.AddParameter("id", bsisVehicle.Id, DbType.Int64, cmd);

					rdr = DBAccess.GetReader(cmd);

					var result = new List<BSISVehicleCrewTemplate>();
					while (rdr.Read())
					{
						var item = new BSISVehicleCrewTemplate();
						item.Read(rdr);
						item.Bsis = bsisVehicle;
						result.Add(item);
					}
					return result;
				}
				finally
				{
					if (rdr != null)
						rdr.Dispose();
					if (cmd != null)
						cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the person elements assigned to this vehicle, together with their state, storage
		/// and optional contact object. It reuses the People element query and adds a join on the
		/// in-use, undeleted crew rows.
		/// </summary>
		public List<BSISPerson> GetCrewList(BSISVehicle bsisVehicle)
		{
			using (IDbConnection conn = DBAccess.GetConnection())
			{
				IDbCommand cmd = null;
				IDataReader rdr = null;
				try
				{
					// The ORDER BY names aliases ID_1 to ID_6 that must exist in the People
					// query's select list. ID_6 is the contact object's column group, read below
					// with the "_6" suffix.
					string sql = BSISElementKind.People.GetSQL() + @" JOIN SWD_BSIS_EQ_CREWS BEC ON B.ID = BEC.BSIS_PERSON_ID AND B.F_DELETED = 'N'
                    AND BEC.BSIS_VEHICLE_ID = @id AND BEC.F_DELETED = 'N' AND BEC.F_IN_USE = 'Y'
                    ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
					cmd = DBAccess.GetCommand(conn, sql);
					DBAccess.AddParameter("id", bsisVehicle.Id, DbType.Int64, cmd);

					rdr = DBAccess.GetReader(cmd);

					var result = new List<BSISPerson>();
					while (rdr.Read())
					{
						var item = new BSISPerson();
						// ReadWithStateAndStorage reads the person together with its state and
						// storage column groups from the current row.
						item.ReadWithStateAndStorage(rdr);

						// A contact object is built only when AddFromJoin reports a joined row in
						// the ID_6 group; otherwise item.ContactObject is left untouched. When
						// present, the person and the contact are linked in both directions.
						if (AbstractDAO<Model.Entities.Contacts.ContactObject>.AddFromJoin(null, rdr, "ID_6", DBAccess))
						{
							var co = new Model.Entities.Contacts.ContactObject();
							co.Read(rdr, "_6");

							co.BsisPerson = item;
							item.ContactObject = co;
						}

						result.Add(item);
					}
					return result;
				}
				finally
				{
					if (rdr != null)
						rdr.Dispose();
					if (cmd != null)
						cmd.Dispose();
				}
			}
		}

		#region Implementation of BSISGenericDAO<BSISVehicle>

		/// <summary>
		/// Looks up the vehicle by its element Id (B.ID). It returns false when no row matches,
		/// including when the element exists but has no vehicle detail row.
		/// </summary>
		public override bool Read(BSISVehicle o)
		{
			return InternalRead(o, "B.ID = @id", o.Id);
		}

		/// <summary>
		/// Looks up the vehicle by its detail row key (BV.ID), taken from DetailId. The cast throws
		/// InvalidCastException when o is not a BSISVehicle.
		/// </summary>
		public override bool ReadByDetailId(BSISElement o)
		{
			return InternalRead((BSISVehicle) o, "BV.ID = @id", o.DetailId);
		}

		/// <summary>
		/// When initialRead is true, this method advances the reader itself and returns false on an
		/// empty result. When it is false, the caller has already positioned the reader on a row.
		/// The base call fills the generic element fields first, then the vehicle detail fields are
		/// read with the same suffix. For example, suffix "_1" turns "pn_en_name" into
		/// PN_EN_NAME_1.
		/// </summary>
		public override bool Read(BSISVehicle o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			if (initialRead && !rdr.Read())
				return false;
			base.Read(o, rdr, initialRead, columnSuffix);

			o.PnEnName = DBAccess.GetColumnValue<string>(rdr, "pn_en_name" + columnSuffix);
			o.PnEnAttribute3 = DBAccess.GetColumnValue<string>(rdr, "pn_en_attribute3" + columnSuffix);
			o.PnEnAttribute2 = DBAccess.GetColumnValue<string>(rdr, "pn_en_attribute2" + columnSuffix);
			o.PnEnAttribute1 = DBAccess.GetColumnValue<string>(rdr, "pn_en_attribute1" + columnSuffix);
			o.PnEnAttribute3Id = DBAccess.GetColumnValue<long?>(rdr, "pn_en_attribute3_id" + columnSuffix);
			o.PnEnAttribute2Id = DBAccess.GetColumnValue<long?>(rdr, "pn_en_attribute2_id" + columnSuffix);
			o.PnEnAttribute1Id = DBAccess.GetColumnValue<long?>(rdr, "pn_en_attribute1_id" + columnSuffix);
			o.PnEnCategoryId = DBAccess.GetColumnValue<long?>(rdr, "pn_en_category_id" + columnSuffix);
			o.PnEnClassId = DBAccess.GetColumnValue<long?>(rdr, "pn_en_class_id" + columnSuffix);
			o.InsuranceDate = DBAccess.GetColumnValue<DateTime?>(rdr, "insurance_date" + columnSuffix);
			o.OverhaulDate = DBAccess.GetColumnValue<DateTime?>(rdr, "overhaul_date" + columnSuffix);
			o.DriveKindId = DBAccess.GetColumnValue<long?>(rdr, "drive_kind_id" + columnSuffix);
			o.VehiclePumpDescription = DBAccess.GetColumnValue<string>(rdr, "vehicle_pump_description" + columnSuffix);
			o.PowderQuantity = DBAccess.GetColumnValue<double?>(rdr, "powder_quantity" + columnSuffix);
			o.FoamQuantity = DBAccess.GetColumnValue<double?>(rdr, "foam_quantity" + columnSuffix);
			o.WaterTankCapacity = DBAccess.GetColumnValue<double?>(rdr, "water_tank_capacity" + columnSuffix);
			// CrewCount is read as a non-nullable short, unlike most other numeric detail fields,
			// which are nullable. It stays separate from NoCrew below.
			o.CrewCount = DBAccess.GetColumnValue<short>(rdr, "crew_count" + columnSuffix);
			o.TotalWeight = DBAccess.GetColumnValue<double?>(rdr, "total_weight" + columnSuffix);
			o.Introducer = DBAccess.GetColumnValue<string>(rdr, "introducer" + columnSuffix);
			o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
			o.DestinationId = DBAccess.GetColumnValue<long?>(rdr, "destination_id" + columnSuffix);
			o.IntroductionDate = DBAccess.GetColumnValue<DateTime?>(rdr, "introduction_date" + columnSuffix);
			o.BodyProduceYear = DBAccess.GetColumnValue<short?>(rdr, "body_produce_year" + columnSuffix);
			o.ChassisProduceYear = DBAccess.GetColumnValue<short?>(rdr, "chassis_produce_year" + columnSuffix);
			o.EnginePower = DBAccess.GetColumnValue<string>(rdr, "engine_power" + columnSuffix);
			o.EngineType = DBAccess.GetColumnValue<string>(rdr, "engine_type" + columnSuffix);
			o.EngineNo = DBAccess.GetColumnValue<string>(rdr, "engine_no" + columnSuffix);
			o.ChassisNo = DBAccess.GetColumnValue<string>(rdr, "chassis_no" + columnSuffix);
			o.Parameters = DBAccess.GetColumnValue<string>(rdr, "parameters" + columnSuffix);
			o.VarietySymbol = DBAccess.GetColumnValue<string>(rdr, "variety_symbol" + columnSuffix);
			o.CarKindId = DBAccess.GetColumnValue<long?>(rdr, "car_kind_id" + columnSuffix);
			o.BodyTypeId = DBAccess.GetColumnValue<long?>(rdr, "body_type_id" + columnSuffix);
			o.CarSign = DBAccess.GetColumnValue<string>(rdr, "car_sign" + columnSuffix);
			o.BodyProducer = DBAccess.GetColumnValue<string>(rdr, "body_producer" + columnSuffix);
			o.ChassisModel = DBAccess.GetColumnValue<string>(rdr, "chassis_model" + columnSuffix);
			o.ChassisType = DBAccess.GetColumnValue<string>(rdr, "chassis_type" + columnSuffix);
			o.ChassisBrand = DBAccess.GetColumnValue<string>(rdr, "chassis_brand" + columnSuffix);
			o.ChassisProducer = DBAccess.GetColumnValue<string>(rdr, "chassis_producer" + columnSuffix);
			o.OperationCode = DBAccess.GetColumnValue<string>(rdr, "operation_code" + columnSuffix);
			o.CarRegistrationNo = DBAccess.GetColumnValue<string>(rdr, "car_registration_no" + columnSuffix);
			o.InternalNo = DBAccess.GetColumnValue<string>(rdr, "internal_no" + columnSuffix);
			// NoCrew comes from the BSIS_CREW_COUNT subquery, which counts in-use crew rows with
			// an undeleted person. It is not the stored crew_count column.
			o.NoCrew = DBAccess.GetColumnValue<int>(rdr, "bsis_crew_count" + columnSuffix);

			// These four lists are cleared on every read, so a re-read object never keeps child
			// lists that belong to its earlier state.
			o.BsisVehicleCrewList = null;
			o.CrewList = null;
			o.LinkedChemicalsList = null;
			o.LinkedEquipmentList = null;

			return true;
		}

		#endregion

		#region Implementation of BSISBaseDAO<BSISVehicle>

		/// <summary>
		/// Creation runs in three steps inside the caller's transaction. First, a procedure named
		/// from the base prefix plus "_I_PRC" runs with the base parameters on cmd. Next,
		/// SWD_BSIS_VEHICLES_I_PRC runs through the overload that builds its own command. Finally,
		/// base.Create runs. Because &amp;= on bool does not short-circuit, later steps still run
		/// after an earlier one reports false. Only an exception stops the sequence.
		/// </summary>
		public override bool Create(BSISVehicle o, IDbTransaction transaction)
		{
			bool ok = true;

			// base.GetIOUProcedurePrefix resolves to the base class's own prefix rather than the
			// "SWD_BSIS_VEHICLES" override below. cmd therefore targets the generic element
			// procedure.
			string procedureName = base.GetIOUProcedurePrefix() + "_I_PRC";
			var cmd = DBAccess.GetCommand(transaction, procedureName);

			try
			{
				ok &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

				// The unqualified call dispatches to the override, so this yields
				// "SWD_BSIS_VEHICLES_I_PRC".
				procedureName = GetIOUProcedurePrefix() + "_I_PRC";

				ok &= ExecuteIOUProcedure(o, procedureName, transaction, false);

				// Output parameters are copied from the first procedure's command, cmd, onto o
				// only after the vehicle procedure has run. The vehicle command's outputs are not
				// read here.
				ReadProcedureReturningParams(o, cmd);

				ok &= base.Create(o, transaction);
			}
			finally
			{
				// Only the command created in this method is disposed here; the transaction and
				// its connection stay owned by the caller.
				cmd.Dispose();
			}

			return ok;
		}

		/// <summary>
		/// Runs the same two-procedure sequence as Create with the "_U_PRC" suffix, generic first
		/// and then vehicle, and reads the output parameters from the generic command. Unlike
		/// Create, it does not call a base Update afterwards.
		/// </summary>
		public override bool Update(BSISVehicle o, IDbTransaction transaction)
		{
			bool ok = true;

			string procedureName = base.GetIOUProcedurePrefix() + "_U_PRC";
			var cmd = DBAccess.GetCommand(transaction, procedureName);
			try
			{
				ok &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

				procedureName = GetIOUProcedurePrefix() + "_U_PRC";

				ok &= ExecuteIOUProcedure(o, procedureName, transaction, false);

				ReadProcedureReturningParams(o, cmd);
			}
			finally
			{
				cmd.Dispose();
			}

			return ok;
		}

		public override bool Delete(BSISVehicle o, IDbTransaction transaction)
		{
			// The base delete runs first, then the owned child lists are processed in the same
			// transaction. All four lists must be non-null, because foreach over a null list
			// throws NullReferenceException.
			bool ok = base.Delete(o, transaction);

			// Crew assignments that were never stored (esNew), are already marked deleted, or
			// whose database record owner differs from the current one are skipped. Every other
			// assignment is deleted, and its result is folded into ok.
			foreach (var item in o.BsisVehicleCrewList)
			{
				if (item.State == Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
					continue;
				if (item.State == Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
					continue;
				if (!item.IsCurrentDBRecOwner())
					continue;

				ok &= item.Delete(transaction);
			}

			// Crew templates are filtered by the same three checks as the crew assignments and are
			// then deleted.
			foreach (var item in o.BsisVehicleCrewTemplateList)
			{
				if (item.State == Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
					continue;
				if (item.State == Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esDeleted)
					continue;
				if (!item.IsCurrentDBRecOwner())
					continue;

				ok &= item.Delete(transaction);
			}

			// Linked equipment is not deleted. Each eligible item instead gets its ParentId set to
			// its own Id and is saved, using the same new, deleted and record-owner filters.
			foreach (var item in o.LinkedEquipmentList)
			{
				if (item.State == BSISEquipment.EntityState.esNew)
					continue;
				if (item.State == BSISEquipment.EntityState.esDeleted)
					continue;

				if (!item.IsCurrentDBRecOwner())
					continue;

				item.ParentId = item.Id;
				ok &= item.Save(transaction);
			}

			// Linked chemicals are handled like linked equipment: ParentId is set to the item's
			// own Id and the item is saved, not deleted.
			foreach (var item in o.LinkedChemicalsList)
			{
				if (item.State == BSISChemicals.EntityState.esNew)
					continue;
				if (item.State == BSISChemicals.EntityState.esDeleted)
					continue;

				if (!item.IsCurrentDBRecOwner())
					continue;

				item.ParentId = item.Id;
				ok &= item.Save(transaction);
			}
			return ok;
		}

		#endregion

		#region Implementation of ICloneable

		/// <summary>
		/// Returns a fresh DAO of this type whose shared settings are copied by CloneDAO.
		/// </summary>
		public override object Clone()
		{
			BSISVehicleDAOImpl o = new BSISVehicleDAOImpl();
			CloneDAO(o);
			return o;
		}

		#endregion

		/// <summary>
		/// This prefix names the vehicle-level procedures; Create and Update append "_I_PRC" or
		/// "_U_PRC" to it.
		/// </summary>
		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_BSIS_VEHICLES";
		}
		/// <summary>
		/// Fills the vehicle procedure's parameters. AddProcedureEntityParams must run first,
		/// because the next statement looks up an existing "p_id" parameter by name and overwrites
		/// its value with DetailId, the vehicle detail key. The element's own Id is then passed
		/// separately as p_bsis_id. Nullable values are handed to AddParameter as they are, so
		/// their null handling is AddParameter's.
		/// </summary>
		protected override void AddProcedureParams(BSISVehicle o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);

			(cmd.Parameters["p_id"] as System.Data.Common.DbParameter).Value = o.DetailId;
			DBAccess.AddParameter("p_bsis_id", o.Id, DbType.Int64, cmd);
			DBAccess.AddParameter("p_pn_en_name", o.PnEnName, DbType.String, cmd);
			DBAccess.AddParameter("p_pn_en_attribute3", o.PnEnAttribute3, DbType.String, cmd);
			DBAccess.AddParameter("p_pn_en_attribute2", o.PnEnAttribute2, DbType.String, cmd);
			DBAccess.AddParameter("p_pn_en_attribute1", o.PnEnAttribute1, DbType.String, cmd);
			DBAccess.AddParameter("p_pn_en_attribute3_id", o.PnEnAttribute3Id, DbType.Int64, cmd);
			DBAccess.AddParameter("p_pn_en_attribute2_id", o.PnEnAttribute2Id, DbType.Int64, cmd);
			DBAccess.AddParameter("p_pn_en_attribute1_id", o.PnEnAttribute1Id, DbType.Int64, cmd);
			DBAccess.AddParameter("p_pn_en_category_id", o.PnEnCategoryId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_pn_en_class_id", o.PnEnClassId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_insurance_date", o.InsuranceDate, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_overhaul_date", o.OverhaulDate, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_drive_kind_id", o.DriveKindId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_vehicle_pump_description", o.VehiclePumpDescription, DbType.String, cmd);
			DBAccess.AddParameter("p_powder_quantity", o.PowderQuantity, DbType.Double, cmd);
			DBAccess.AddParameter("p_foam_quantity", o.FoamQuantity, DbType.Double, cmd);
			DBAccess.AddParameter("p_water_tank_capacity", o.WaterTankCapacity, DbType.Double, cmd);
			DBAccess.AddParameter("p_crew_count", o.CrewCount, DbType.Int16, cmd);
			DBAccess.AddParameter("p_total_weight", o.TotalWeight, DbType.Double, cmd);
			DBAccess.AddParameter("p_introducer", o.Introducer, DbType.String, cmd);
			DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
			DBAccess.AddParameter("p_destination_id", o.DestinationId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_introduction_date", o.IntroductionDate, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_body_produce_year", o.BodyProduceYear, DbType.Int16, cmd);
			DBAccess.AddParameter("p_chassis_produce_year", o.ChassisProduceYear, DbType.Int16, cmd);
			DBAccess.AddParameter("p_engine_power", o.EnginePower, DbType.String, cmd);
			DBAccess.AddParameter("p_engine_type", o.EngineType, DbType.String, cmd);
			DBAccess.AddParameter("p_engine_no", o.EngineNo, DbType.String, cmd);
			DBAccess.AddParameter("p_chassis_no", o.ChassisNo, DbType.String, cmd);
			DBAccess.AddParameter("p_parameters", o.Parameters, DbType.String, cmd);
			DBAccess.AddParameter("p_variety_symbol", o.VarietySymbol, DbType.String, cmd);
			DBAccess.AddParameter("p_car_kind_id", o.CarKindId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_body_type_id", o.BodyTypeId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_car_sign", o.CarSign, DbType.String, cmd);
			DBAccess.AddParameter("p_body_producer", o.BodyProducer, DbType.String, cmd);
			DBAccess.AddParameter("p_chassis_model", o.ChassisModel, DbType.String, cmd);
			DBAccess.AddParameter("p_chassis_type", o.ChassisType, DbType.String, cmd);
			DBAccess.AddParameter("p_chassis_brand", o.ChassisBrand, DbType.String, cmd);
			DBAccess.AddParameter("p_chassis_producer", o.ChassisProducer, DbType.String, cmd);
			DBAccess.AddParameter("p_operation_code", o.OperationCode, DbType.String, cmd);
			DBAccess.AddParameter("p_car_registration_no", o.CarRegistrationNo, DbType.String, cmd);
			DBAccess.AddParameter("p_internal_no", o.InternalNo, DbType.String, cmd);
		}

		#region Internal Reads

		/// <summary>
		/// Shared by both Read overloads. It appends whereCondition to the full vehicle SQL, binds
		/// id as the Int64 parameter "id", and maps only the first returned row. It returns false
		/// when no row is found, or otherwise whatever ReadWithStateAndStorage returns.
		/// </summary>
		private bool InternalRead(BSISVehicle o, string whereCondition, long id)
		{
			using (IDbConnection conn = DBAccess.GetConnection())
			{
				IDbCommand cmd = null;
				IDataReader rdr = null;
				try
				{
					// whereCondition must use the @id placeholder bound on the next line, and it
					// is concatenated after BsisSQL with no other filtering. Deleted elements are
					// therefore not excluded here.
					cmd = DBAccess.GetCommand(conn, BsisSQL + " WHERE " + whereCondition);
					DBAccess.AddParameter("id", id, DbType.Int64, cmd);
					rdr = DBAccess.GetReader(cmd);
					bool result = false;
					if (rdr.Read())
					{
						// ReadWithStateAndStorage maps the element, state and storage column
						// groups from the single current row. Any further rows for the same key,
						// for example from several geoposition rows, are ignored.
						result = o.ReadWithStateAndStorage(rdr);
					}
					return result;
				}
				finally
				{
					if (rdr != null)
						rdr.Dispose();
					if (cmd != null)
						cmd.Dispose();
				}
			}
		}
		#endregion
	}
}
