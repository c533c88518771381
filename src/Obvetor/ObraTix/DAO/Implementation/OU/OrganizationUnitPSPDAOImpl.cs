/*
 * Maps one organization unit's extended record between reader rows and stored-procedure
 * parameters. The record holds counts, Y/N flags, optional codes and dates, a message routing
 * setting and spare numeric and text fields. Read and AddProcedureParams cover the same columns in
 * the same order, each column x paired with a parameter p_x of matching type, so a field added to
 * only one of them would be read but never saved, or saved but never read back. The procedures are
 * chosen through the prefix that GetIOUProcedurePrefix returns.
 */
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.OU;
using System;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitPSPDAOImpl : AbstractDAO<OrganizationUnitPSP>, IOrganizationUnitPSPDAO
    {
        /// <summary>
        /// Creates a new DAO, has CloneDAO copy the base state into it, and returns it as object.
        /// </summary>
        public override object Clone()
        {
            OrganizationUnitPSPDAOImpl clone = new OrganizationUnitPSPDAOImpl();
            base.CloneDAO(clone);
            return clone;
        }

        /// <summary>
        /// When initialRead is true the reader is advanced first, and false comes back when no row
        /// remains; when it is false the caller's current row is read. columnSuffix is appended to
        /// every column name, so columns aliased with a suffix can be read from a shared row.
        /// </summary>
        public override bool Read(OrganizationUnitPSP o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.OuId = this.DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.Category = this.DBAccess.GetColumnValue<string>(rdr, "category" + columnSuffix);
                o.Cryptonym = this.DBAccess.GetColumnValue<string>(rdr, "cryptonym" + columnSuffix);
                o.RctcssChannel = this.DBAccess.GetColumnValue<string>(rdr, "rctcss_channel" + columnSuffix);
                // ProtectedArea is read as double and the counts that follow as plain int. Unlike
                // the codes and dates further down, these have no nullable form.
                o.ProtectedArea = this.DBAccess.GetColumnValue<double>(rdr, "protected_area" + columnSuffix);
                o.ProtectedCitizens = this.DBAccess.GetColumnValue<int>(rdr, "protected_citizens" + columnSuffix);
                o.OspMemberCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_member_count" + columnSuffix);
                o.OspCommanderCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_commander_count" + columnSuffix);
                o.OspChiefCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_chief_count" + columnSuffix);
                o.OspFiremanCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_fireman_count" + columnSuffix);
                o.OspEngineTrainedCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_engine_trained_count" + columnSuffix);
                o.OspOtherCoursesCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_other_courses_count" + columnSuffix);
                o.OspMedicalTrainingCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_medical_training_count" + columnSuffix);
                // Each f_ flag is true only for "Y" in either letter case; "N", other text or null
                // all read as false.
                o.OspPhone = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_osp_phone" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.OspHeating = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_osp_heating" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.OspDsp = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_osp_dsp" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // These codes are read as long?, so they can hold null.
                o.OspDspCode = this.DBAccess.GetColumnValue<long?>(rdr, "osp_dsp_code" + columnSuffix);
                o.OspDspTestCode = this.DBAccess.GetColumnValue<long?>(rdr, "osp_dsp_test_code" + columnSuffix);
                o.OspDspPager = this.DBAccess.GetColumnValue<string>(rdr, "osp_dsp_pager" + columnSuffix);
                o.OspAlarm = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_osp_alarm" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // osp_pager_count sits among the flags but is an int count, not a Y/N value.
                o.OspPagerCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_pager_count" + columnSuffix);
                o.OspRadio = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_osp_radio" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.OspOvernightCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_overnight_count" + columnSuffix);
                o.OspLivingRoomCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_living_room_count" + columnSuffix);
                o.OspBetweenCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_between_count" + columnSuffix);
                o.OspBetweenInplaceCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_between_inplace_count" + columnSuffix);
                o.OspDriversCount = this.DBAccess.GetColumnValue<int>(rdr, "osp_drivers_count" + columnSuffix);
                o.ZspEntityName = this.DBAccess.GetColumnValue<string>(rdr, "zsp_entity_name" + columnSuffix);
                // The ZSP and KSRG dates are DateTime?, so a record without them can hold null
                // instead of a date.
                o.ZspFirstAcceptDate = this.DBAccess.GetColumnValue<DateTime?>(rdr, "zsp_first_accept_date" + columnSuffix);
                o.ZspFirstAcceptEntityName = this.DBAccess.GetColumnValue<string>(rdr, "zsp_first_accept_entity_name" + columnSuffix);
                o.ZspFirstRegulationsDate = this.DBAccess.GetColumnValue<DateTime?>(rdr, "zsp_first_regulations_date" + columnSuffix);
                o.ZspLastAcceptDate = this.DBAccess.GetColumnValue<DateTime?>(rdr, "zsp_last_accept_date" + columnSuffix);
                o.ZspLastAcceptEntityName = this.DBAccess.GetColumnValue<string>(rdr, "zsp_last_accept_entity_name" + columnSuffix);
                o.ZspLastRegulationsDate = this.DBAccess.GetColumnValue<DateTime?>(rdr, "zsp_last_regulations_date" + columnSuffix);
                o.OspKsrgSince = this.DBAccess.GetColumnValue<DateTime?>(rdr, "osp_ksrg_since" + columnSuffix);
                o.OspKsrgDocument = this.DBAccess.GetColumnValue<string>(rdr, "osp_ksrg_document" + columnSuffix);
                // ShiftSystemId and MsgRedirectToOuId are optional ids read as long?. Nothing in
                // this class checks them against each other or against MsgDirectRecipient.
                o.ShiftSystemId = this.DBAccess.GetColumnValue<long?>(rdr, "shift_system_id" + columnSuffix);
                // msg_direct is stored as a small integer and cast to the enum. Null stays null,
                // and a stored 2 becomes the MsgDirectRecipient value 2, whether or not a named
                // member has that value.
                o.MsgDirectRecipient = (MsgDirectRecipient?)this.DBAccess.GetColumnValue<short?>(rdr, "msg_direct" + columnSuffix);
                o.MsgRedirectToOuId = this.DBAccess.GetColumnValue<long?>(rdr, "msg_redirect_2_ou_id" + columnSuffix);
                // The ex_ fields are generic: two long?, two string and two short? values, read
                // here and written back in the same order.
                o.ExN1 = this.DBAccess.GetColumnValue<long?>(rdr, "ex_n_1" + columnSuffix);
                o.ExN2 = this.DBAccess.GetColumnValue<long?>(rdr, "ex_n_2" + columnSuffix);
                o.ExS1 = this.DBAccess.GetColumnValue<string>(rdr, "ex_s_1" + columnSuffix);
                o.ExS2 = this.DBAccess.GetColumnValue<string>(rdr, "ex_s_2" + columnSuffix);
                o.ExSn1 = this.DBAccess.GetColumnValue<short?>(rdr, "ex_sn_1" + columnSuffix);
                o.ExSn2 = this.DBAccess.GetColumnValue<short?>(rdr, "ex_sn_2" + columnSuffix);
                // Returning true tells the caller that a row was copied into o.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Base entity parameters go first, then one p_ parameter for each column Read reads, in
        /// the same order. The Y/N flags go through the AddParameter overload that takes no DbType.
        /// </summary>
        protected override void AddProcedureParams(OrganizationUnitPSP o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_category", o.Category, DbType.String, cmd);
            this.DBAccess.AddParameter("p_cryptonym", o.Cryptonym, DbType.String, cmd);
            this.DBAccess.AddParameter("p_rctcss_channel", o.RctcssChannel, DbType.String, cmd);
            // ProtectedArea is sent as Double and the counts as Int32, matching the double and int
            // reads in Read.
            this.DBAccess.AddParameter("p_protected_area", o.ProtectedArea, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_protected_citizens", o.ProtectedCitizens, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_member_count", o.OspMemberCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_commander_count", o.OspCommanderCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_chief_count", o.OspChiefCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_fireman_count", o.OspFiremanCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_engine_trained_count", o.OspEngineTrainedCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_other_courses_count", o.OspOtherCoursesCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_medical_training_count", o.OspMedicalTrainingCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_f_osp_phone", o.OspPhone, cmd);
            this.DBAccess.AddParameter("p_f_osp_heating", o.OspHeating, cmd);
            this.DBAccess.AddParameter("p_f_osp_dsp", o.OspDsp, cmd);
            this.DBAccess.AddParameter("p_osp_dsp_code", o.OspDspCode, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_osp_dsp_test_code", o.OspDspTestCode, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_osp_dsp_pager", o.OspDspPager, DbType.String, cmd);
            this.DBAccess.AddParameter("p_f_osp_alarm", o.OspAlarm, cmd);
            this.DBAccess.AddParameter("p_osp_pager_count", o.OspPagerCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_f_osp_radio", o.OspRadio, cmd);
            this.DBAccess.AddParameter("p_osp_overnight_count", o.OspOvernightCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_living_room_count", o.OspLivingRoomCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_between_count", o.OspBetweenCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_between_inplace_count", o.OspBetweenInplaceCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_osp_drivers_count", o.OspDriversCount, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_zsp_entity_name", o.ZspEntityName, DbType.String, cmd);
            // The nullable dates are sent as DateTime, so a null in the entity goes to the
            // procedure as null.
            this.DBAccess.AddParameter("p_zsp_first_accept_date", o.ZspFirstAcceptDate, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_zsp_first_accept_entity_name", o.ZspFirstAcceptEntityName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_zsp_first_regulations_date", o.ZspFirstRegulationsDate, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_zsp_last_accept_date", o.ZspLastAcceptDate, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_zsp_last_accept_entity_name", o.ZspLastAcceptEntityName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_zsp_last_regulations_date", o.ZspLastRegulationsDate, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_osp_ksrg_since", o.OspKsrgSince, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_osp_ksrg_document", o.OspKsrgDocument, DbType.String, cmd);
            this.DBAccess.AddParameter("p_shift_system_id", o.ShiftSystemId, DbType.Int64, cmd);
            // The enum is cast back to short? and sent as Int16, the reverse of the cast in Read,
            // so a null recipient stays null.
            this.DBAccess.AddParameter("p_msg_direct", (short?)o.MsgDirectRecipient, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_msg_redirect_2_ou_id", o.MsgRedirectToOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_ex_n_1", o.ExN1, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_ex_n_2", o.ExN2, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_ex_s_1", o.ExS1, DbType.String, cmd);
            this.DBAccess.AddParameter("p_ex_s_2", o.ExS2, DbType.String, cmd);
            this.DBAccess.AddParameter("p_ex_sn_1", o.ExSn1, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_ex_sn_2", o.ExSn2, DbType.Int16, cmd);
        }

        /// <summary>
        /// Returned to AbstractDAO as the procedure prefix for this entity.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_OU_PSP";
        }
    }
}
