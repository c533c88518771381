/*
 * Loads and saves Meldunek entities and the rows that hang off them, using the DBAccess helper.
 * The joined Read fetches one SWD_REP_MELDUNEK row together with its live SWD_REP_MELDUNEK_OPIS
 * rows. It maps the "_1" columns to the Meldunek through the column-mapping Read override and the
 * "_2" columns to a MeldunekOpis. That override clears every related object, so the check, KierDz,
 * ONZ and Ranni lists come only from the separate Get... methods, each of which opens and disposes
 * its own connection. Create and Update save the Meldunek first so that its version exists, then
 * copy that version onto MeldunekOpis and save it in the same transaction. UpdateNet and Delete
 * then walk whichever children are set and fold every step into one bool result, while
 * AddProcedureParams supplies the stored procedure parameters for each save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.EWID;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    /// <summary>
    /// Class that implements interface for accessing method for <see cref="Meldunek"/> persistent entity
    /// </summary>
    public class MeldunekDAOImpl : MeldunekGenericDAOImpl<Meldunek>, IMeldunekDAO
    {
        /// <summary>
        /// Full query: report columns with suffix "_1", description columns with suffix "_2". The
        /// suffixes are the columnSuffix values passed to Read, so renaming an alias breaks
        /// loading.
        /// </summary>
        public const string MeldunekSQL =
            "/* SWD:MeldunekDAOImpl */ SELECT\r\n" +
            "                M.ID AS ID_1,\r\n" +
            "                M.F_PRELIMINARY AS F_PRELIMINARY_1,\r\n" +
            "                M.F_SKETCH AS F_SKETCH_1,\r\n" +
            "                M.PARENT_SKETCH_ID AS PARENT_SKETCH_ID_1,\r\n" +
            "                M.OU_ID AS OU_ID_1,\r\n" +
            "                M.OPERATION_TYPE AS OPERATION_TYPE_1,\r\n" +
            "                M.INCIDENT_ID AS INCIDENT_ID_1,\r\n" +
            "                M.NR_JRG AS NR_JRG_1,\r\n" +
            "                M.NR_MELD AS NR_MELD_1,\r\n" +
            "                M.DL_GEOGR AS DL_GEOGR_1,\r\n" +
            "                M.SZ_GEOGR AS SZ_GEOGR_1,\r\n" +
            "                M.F_BEZ_JOP AS F_BEZ_JOP_1,\r\n" +
            "                M.RODZAJ AS RODZAJ_1,\r\n" +
            "                M.AF AS AF_1,\r\n" +
            "                M.POZ_WLK AS POZ_WLK_1,\r\n" +
            "                M.MZ_WLK AS MZ_WLK_1,\r\n" +
            "                M.F_POZ_LAS_1 AS F_POZ_LAS_1_1,\r\n" +
            "                M.F_POZ_LAS_2 AS F_POZ_LAS_2_1,\r\n" +
            "                M.F_POZ_LAS_3 AS F_POZ_LAS_3_1,\r\n" +
            "                M.F_POZ_LAS_4 AS F_POZ_LAS_4_1,\r\n" +
            "                M.F_MZ_RODZ_1 AS F_MZ_RODZ_1_1,\r\n" +
            "                M.F_MZ_RODZ_2 AS F_MZ_RODZ_2_1,\r\n" +
            "                M.F_MZ_RODZ_3 AS F_MZ_RODZ_3_1,\r\n" +
            "                M.F_MZ_RODZ_4 AS F_MZ_RODZ_4_1,\r\n" +
            "                M.F_MZ_RODZ_5 AS F_MZ_RODZ_5_1,\r\n" +
            "                M.F_MZ_RODZ_6 AS F_MZ_RODZ_6_1,\r\n" +
            "                M.F_MZ_RODZ_7 AS F_MZ_RODZ_7_1,\r\n" +
            "                M.F_MZ_RODZ_8 AS F_MZ_RODZ_8_1,\r\n" +
            "                M.F_MZ_RODZ_9 AS F_MZ_RODZ_9_1,\r\n" +
            "                M.F_MZ_RODZ_10 AS F_MZ_RODZ_10_1,\r\n" +
            "                M.F_MZ_RODZ_11 AS F_MZ_RODZ_11_1,\r\n" +
            "                M.F_MZ_RODZ_12 AS F_MZ_RODZ_12_1,\r\n" +
            "                M.F_MZ_RODZ_13 AS F_MZ_RODZ_13_1,\r\n" +
            "                M.F_MZ_RODZ_14 AS F_MZ_RODZ_14_1,\r\n" +
            "                M.ID_GMINY AS ID_GMINY_1,\r\n" +
            "                M.MIEJSCOWOSC AS MIEJSCOWOSC_1,\r\n" +
            "                M.ULICA AS ULICA_1,\r\n" +
            "                M.DOM AS DOM_1,\r\n" +
            "                M.LOKAL AS LOKAL_1,\r\n" +
            "                M.OBIEKT AS OBIEKT_1,\r\n" +
            "                M.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_1,\r\n" +
            "                M.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_1,\r\n" +
            "                M.CPR_EVENT_ID AS CPR_EVENT_ID_1,\r\n" +
            "                M.WLASCICIEL AS WLASCICIEL_1,\r\n" +
            "                M.PERSONAL_DATA_COLLECT_OK AS PERSONAL_DATA_COLLECT_OK_1,\r\n" +
            "                M.PERSONAL_DATA_AGREEMENT AS PERSONAL_DATA_AGREEMENT_1,\r\n" +
            "                M.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_1,\r\n" +
            "                M.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_1,\r\n" +
            "                M.DATA_ZAU AS DATA_ZAU_1,\r\n" +
            "                M.DATA_LOK AS DATA_LOK_1,\r\n" +
            "                M.DATA_USU AS DATA_USU_1,\r\n" +
            "                M.KILOM_1 AS KILOM_1_1,\r\n" +
            "                M.DATA_ZGL AS DATA_ZGL_1,\r\n" +
            "                M.DATA_DOJ AS DATA_DOJ_1,\r\n" +
            "                M.DATA_POW AS DATA_POW_1,\r\n" +
            "                M.SUM_CZAS AS SUM_CZAS_1,\r\n" +
            "                M.F_RODZ_ZAUW_1 AS F_RODZ_ZAUW_1_1,\r\n" +
            "                M.F_RODZ_ZAUW_2 AS F_RODZ_ZAUW_2_1,\r\n" +
            "                M.F_RODZ_ZAUW_3 AS F_RODZ_ZAUW_3_1,\r\n" +
            "                M.F_RODZ_ZAUW_4 AS F_RODZ_ZAUW_4_1,\r\n" +
            "                M.F_RODZ_ZAUW_5 AS F_RODZ_ZAUW_5_1,\r\n" +
            "                M.F_RODZ_ZAUW_6 AS F_RODZ_ZAUW_6_1,\r\n" +
            "                M.F_RODZ_ZGL_1 AS F_RODZ_ZGL_1_1,\r\n" +
            "                M.F_RODZ_ZGL_2 AS F_RODZ_ZGL_2_1,\r\n" +
            "                M.F_RODZ_ZGL_3 AS F_RODZ_ZGL_3_1,\r\n" +
            "                M.F_RODZ_ZGL_4 AS F_RODZ_ZGL_4_1,\r\n" +
            "                M.F_RODZ_ZGL_5 AS F_RODZ_ZGL_5_1,\r\n" +
            "                M.JRG_S AS JRG_S_1,\r\n" +
            "                M.JRG_LUDZ AS JRG_LUDZ_1,\r\n" +
            "                M.OSPK_S AS OSPK_S_1,\r\n" +
            "                M.OSPK_LUDZ AS OSPK_LUDZ_1,\r\n" +
            "                M.OSP_S AS OSP_S_1,\r\n" +
            "                M.OSP_LUDZ AS OSP_LUDZ_1,\r\n" +
            "                M.GSP_S AS GSP_S_1,\r\n" +
            "                M.GSP_LUDZ AS GSP_LUDZ_1,\r\n" +
            "                M.ZSP_S AS ZSP_S_1,\r\n" +
            "                M.ZSP_LUDZ AS ZSP_LUDZ_1,\r\n" +
            "                M.ZSR_S AS ZSR_S_1,\r\n" +
            "                M.ZSR_LUDZ AS ZSR_LUDZ_1,\r\n" +
            "                M.INNE_S AS INNE_S_1,\r\n" +
            "                M.INNE_LUDZ AS INNE_LUDZ_1,\r\n" +
            "                M.PR_SP AS PR_SP_1,\r\n" +
            "                M.PR_LUDZ AS PR_LUDZ_1,\r\n" +
            "                M.PE_SP AS PE_SP_1,\r\n" +
            "                M.PE_LUDZ AS PE_LUDZ_1,\r\n" +
            "                M.PG_SP AS PG_SP_1,\r\n" +
            "                M.PG_LUDZ AS PG_LUDZ_1,\r\n" +
            "                M.SL_SP AS SL_SP_1,\r\n" +
            "                M.SL_LUDZ AS SL_LUDZ_1,\r\n" +
            "                M.WOJ_SP AS WOJ_SP_1,\r\n" +
            "                M.WOJ_LUDZ AS WOJ_LUDZ_1,\r\n" +
            "                M.PP_SP AS PP_SP_1,\r\n" +
            "                M.PP_LUDZ AS PP_LUDZ_1,\r\n" +
            "                M.SM_SP AS SM_SP_1,\r\n" +
            "                M.SM_LUDZ AS SM_LUDZ_1,\r\n" +
            "                M.OS_SP AS OS_SP_1,\r\n" +
            "                M.OS_LUDZ AS OS_LUDZ_1,\r\n" +
            "                M.IN_SP AS IN_SP_1,\r\n" +
            "                M.IN_LUDZ AS IN_LUDZ_1,\r\n" +
            "                M.SG_L AS SG_L_1,\r\n" +
            "                M.SG_S AS SG_S_1,\r\n" +
            "                M.SG_C AS SG_C_1,\r\n" +
            "                M.SG_P AS SG_P_1,\r\n" +
            "                M.SG_IN AS SG_IN_1,\r\n" +
            "                M.SS_SD AS SS_SD_1,\r\n" +
            "                M.SS_SH AS SS_SH_1,\r\n" +
            "                M.SS_SW AS SS_SW_1,\r\n" +
            "                M.SS_SRD AS SS_SRD_1,\r\n" +
            "                M.SS_SRT AS SS_SRT_1,\r\n" +
            "                M.SS_SPGAZ AS SS_SPGAZ_1,\r\n" +
            "                M.SS_SRW AS SS_SRW_1,\r\n" +
            "                M.SS_SRCHEM AS SS_SRCHEM_1,\r\n" +
            "                M.SS_ON AS SS_ON_1,\r\n" +
            "                M.SS_SDL AS SS_SDL_1,\r\n" +
            "                M.SS_SOP AS SS_SOP_1,\r\n" +
            "                M.SS_SRMED AS SS_SRMED_1,\r\n" +
            "                M.SS_IN AS SS_IN_1,\r\n" +
            "                M.SS_PLYW AS SS_PLYW_1,\r\n" +
            "                M.SS_LOT AS SS_LOT_1,\r\n" +
            "                M.SS_ZRZUT AS SS_ZRZUT_1,\r\n" +
            "                M.L_CYS_W AS L_CYS_W_1,\r\n" +
            "                M.L_CYS_P AS L_CYS_P_1,\r\n" +
            "                M.L_AUTOB AS L_AUTOB_1,\r\n" +
            "                M.L_KARETKI AS L_KARETKI_1,\r\n" +
            "                M.L_S_CIEZ AS L_S_CIEZ_1,\r\n" +
            "                M.L_S_OSOB AS L_S_OSOB_1,\r\n" +
            "                M.L_SP_KOP AS L_SP_KOP_1,\r\n" +
            "                M.L_DZWIG AS L_DZWIG_1,\r\n" +
            "                M.L_PLYW AS L_PLYW_1,\r\n" +
            "                M.L_INNE AS L_INNE_1,\r\n" +
            "                M.IL1 AS IL1_1,\r\n" +
            "                M.IL2 AS IL2_1,\r\n" +
            "                M.IL3 AS IL3_1,\r\n" +
            "                M.F_RODZ_DZ_LO_1 AS F_RODZ_DZ_LO_1_1,\r\n" +
            "                M.F_RODZ_DZ_LO_2 AS F_RODZ_DZ_LO_2_1,\r\n" +
            "                M.F_RODZ_DZ_LO_3 AS F_RODZ_DZ_LO_3_1,\r\n" +
            "                M.F_RODZ_DZ_LO_4 AS F_RODZ_DZ_LO_4_1,\r\n" +
            "                M.F_RODZ_DZ_LO_5 AS F_RODZ_DZ_LO_5_1,\r\n" +
            "                M.F_RODZ_DZ_LO_6 AS F_RODZ_DZ_LO_6_1,\r\n" +
            "                M.F_RODZ_DZ_LO_7 AS F_RODZ_DZ_LO_7_1,\r\n" +
            "                M.F_RODZ_DZ_LO_8 AS F_RODZ_DZ_LO_8_1,\r\n" +
            "                M.F_RODZ_DZ_LO_9 AS F_RODZ_DZ_LO_9_1,\r\n" +
            "                M.F_RODZ_DZ_LO_10 AS F_RODZ_DZ_LO_10_1,\r\n" +
            "                M.F_RODZ_DZ_LO_11 AS F_RODZ_DZ_LO_11_1,\r\n" +
            "                M.F_RODZ_DZ_LO_12 AS F_RODZ_DZ_LO_12_1,\r\n" +
            "                M.F_RODZ_DZ_LO_13 AS F_RODZ_DZ_LO_13_1,\r\n" +
            "                M.F_RODZ_DZ_LO_14 AS F_RODZ_DZ_LO_14_1,\r\n" +
            "                M.F_RODZ_DZ_LO_15 AS F_RODZ_DZ_LO_15_1,\r\n" +
            "                M.F_RODZ_DZ_LO_16 AS F_RODZ_DZ_LO_16_1,\r\n" +
            "                M.F_RODZ_DZ_LO_17 AS F_RODZ_DZ_LO_17_1,\r\n" +
            "                M.F_RODZ_DZ_LO_18 AS F_RODZ_DZ_LO_18_1,\r\n" +
            "                M.F_RODZ_DZ_LO_19 AS F_RODZ_DZ_LO_19_1,\r\n" +
            "                M.F_RODZ_DZ_LO_20 AS F_RODZ_DZ_LO_20_1,\r\n" +
            "                M.F_RODZ_DZ_LO_21 AS F_RODZ_DZ_LO_21_1,\r\n" +
            "                M.F_RODZ_DZ_LO_22 AS F_RODZ_DZ_LO_22_1,\r\n" +
            "                M.F_RODZ_DZ_LO_23 AS F_RODZ_DZ_LO_23_1,\r\n" +
            "                M.F_RODZ_DZ_LO_24 AS F_RODZ_DZ_LO_24_1,\r\n" +
            "                M.F_RODZ_DZ_LO_25 AS F_RODZ_DZ_LO_25_1,\r\n" +
            "                M.F_RODZ_DZ_LO_26 AS F_RODZ_DZ_LO_26_1,\r\n" +
            "                M.F_RODZ_DZ_LO_27 AS F_RODZ_DZ_LO_27_1,\r\n" +
            "                M.F_RODZ_DZ_LO_28 AS F_RODZ_DZ_LO_28_1,\r\n" +
            "                M.F_RODZ_DZ_LO_29 AS F_RODZ_DZ_LO_29_1,\r\n" +
            "                M.F_RODZ_DZ_LO_30 AS F_RODZ_DZ_LO_30_1,\r\n" +
            "                M.F_RODZ_DZ_LO_31 AS F_RODZ_DZ_LO_31_1,\r\n" +
            "                M.F_RODZ_DZ_LO_32 AS F_RODZ_DZ_LO_32_1,\r\n" +
            "                M.F_RODZ_DZ_HI_1 AS F_RODZ_DZ_HI_1_1,\r\n" +
            "                M.F_RODZ_DZ_HI_2 AS F_RODZ_DZ_HI_2_1,\r\n" +
            "                M.F_RODZ_DZ_HI_3 AS F_RODZ_DZ_HI_3_1,\r\n" +
            "                M.F_RODZ_DZ_HI_4 AS F_RODZ_DZ_HI_4_1,\r\n" +
            "                M.F_RODZ_DZ_HI_5 AS F_RODZ_DZ_HI_5_1,\r\n" +
            "                M.F_RODZ_DZ_HI_6 AS F_RODZ_DZ_HI_6_1,\r\n" +
            "                M.F_RODZ_DZ_HI_7 AS F_RODZ_DZ_HI_7_1,\r\n" +
            "                M.F_RODZ_DZ_HI_8 AS F_RODZ_DZ_HI_8_1,\r\n" +
            "                M.F_RODZ_DZ_HI_9 AS F_RODZ_DZ_HI_9_1,\r\n" +
            "                M.F_RODZ_DZ_HI_10 AS F_RODZ_DZ_HI_10_1,\r\n" +
            "                M.F_RODZ_DZ_HI_11 AS F_RODZ_DZ_HI_11_1,\r\n" +
            "                M.F_RODZ_DZ_HI_12 AS F_RODZ_DZ_HI_12_1,\r\n" +
            "                M.F_UZYT_SP_1 AS F_UZYT_SP_1_1,\r\n" +
            "                M.F_UZYT_SP_2 AS F_UZYT_SP_2_1,\r\n" +
            "                M.F_UZYT_SP_3 AS F_UZYT_SP_3_1,\r\n" +
            "                M.F_UZYT_SP_4 AS F_UZYT_SP_4_1,\r\n" +
            "                M.F_UZYT_SP_5 AS F_UZYT_SP_5_1,\r\n" +
            "                M.F_UZYT_SP_6 AS F_UZYT_SP_6_1,\r\n" +
            "                M.F_UZYT_SP_7 AS F_UZYT_SP_7_1,\r\n" +
            "                M.F_UZYT_SP_8 AS F_UZYT_SP_8_1,\r\n" +
            "                M.F_UZYT_SP_9 AS F_UZYT_SP_9_1,\r\n" +
            "                M.F_UZYT_SP_10 AS F_UZYT_SP_10_1,\r\n" +
            "                M.F_UZYT_SP_11 AS F_UZYT_SP_11_1,\r\n" +
            "                M.F_UZYT_SP_12 AS F_UZYT_SP_12_1,\r\n" +
            "                M.F_UZYT_SP_13 AS F_UZYT_SP_13_1,\r\n" +
            "                M.F_UZYT_SP_14 AS F_UZYT_SP_14_1,\r\n" +
            "                M.F_UZYT_SP_15 AS F_UZYT_SP_15_1,\r\n" +
            "                M.F_UZYT_SP_16 AS F_UZYT_SP_16_1,\r\n" +
            "                M.F_UZYT_SP_17 AS F_UZYT_SP_17_1,\r\n" +
            "                M.F_UZYT_SP_18 AS F_UZYT_SP_18_1,\r\n" +
            "                M.F_UZYT_SP_19 AS F_UZYT_SP_19_1,\r\n" +
            "                M.F_UZYT_SP_20 AS F_UZYT_SP_20_1,\r\n" +
            "                M.F_UZYT_SP_21 AS F_UZYT_SP_21_1,\r\n" +
            "                M.F_UZYT_SP_22 AS F_UZYT_SP_22_1,\r\n" +
            "                M.F_UZYT_SP_23 AS F_UZYT_SP_23_1,\r\n" +
            "                M.F_UZYT_SP_24 AS F_UZYT_SP_24_1,\r\n" +
            "                M.F_UZYT_SP_25 AS F_UZYT_SP_25_1,\r\n" +
            "                M.F_UZYT_SP_26 AS F_UZYT_SP_26_1,\r\n" +
            "                M.F_UZYT_SP_27 AS F_UZYT_SP_27_1,\r\n" +
            "                M.F_UZYT_SP_28 AS F_UZYT_SP_28_1,\r\n" +
            "                M.F_UZYT_SP_29 AS F_UZYT_SP_29_1,\r\n" +
            "                M.F_UZYT_SP_30 AS F_UZYT_SP_30_1,\r\n" +
            "                M.F_UZYT_SP_31 AS F_UZYT_SP_31_1,\r\n" +
            "                M.F_UZYT_SP_32 AS F_UZYT_SP_32_1,\r\n" +
            "                M.F_MIEJ_DZ_1 AS F_MIEJ_DZ_1_1,\r\n" +
            "                M.F_MIEJ_DZ_2 AS F_MIEJ_DZ_2_1,\r\n" +
            "                M.F_MIEJ_DZ_3 AS F_MIEJ_DZ_3_1,\r\n" +
            "                M.F_MIEJ_DZ_4 AS F_MIEJ_DZ_4_1,\r\n" +
            "                M.F_MIEJ_DZ_5 AS F_MIEJ_DZ_5_1,\r\n" +
            "                M.F_MIEJ_DZ_6 AS F_MIEJ_DZ_6_1,\r\n" +
            "                M.F_MIEJ_DZ_7 AS F_MIEJ_DZ_7_1,\r\n" +
            "                M.F_MIEJ_DZ_8 AS F_MIEJ_DZ_8_1,\r\n" +
            "                M.F_MIEJ_DZ_9 AS F_MIEJ_DZ_9_1,\r\n" +
            "                M.F_MIEJ_DZ_10 AS F_MIEJ_DZ_10_1,\r\n" +
            "                M.F_MIEJ_DZ_11 AS F_MIEJ_DZ_11_1,\r\n" +
            "                M.IL_P_WOD AS IL_P_WOD_1,\r\n" +
            "                M.IL_P_PROSZ AS IL_P_PROSZ_1,\r\n" +
            "                M.IL_P_PIAN AS IL_P_PIAN_1,\r\n" +
            "                M.IL_P_PIANC AS IL_P_PIANC_1,\r\n" +
            "                M.IL_P_PIANS AS IL_P_PIANS_1,\r\n" +
            "                M.IL_P_PIANL AS IL_P_PIANL_1,\r\n" +
            "                M.ZUZ_WODY AS ZUZ_WODY_1,\r\n" +
            "                M.ZUZ_PIANY AS ZUZ_PIANY_1,\r\n" +
            "                M.ZUZ_NEUT AS ZUZ_NEUT_1,\r\n" +
            "                M.ZUZ_SORB AS ZUZ_SORB_1,\r\n" +
            "                M.F_HYDRANT_1 AS F_HYDRANT_1_1,\r\n" +
            "                M.F_HYDRANT_2 AS F_HYDRANT_2_1,\r\n" +
            "                M.F_HYDRANT_3 AS F_HYDRANT_3_1,\r\n" +
            "                M.F_HYDRANT_4 AS F_HYDRANT_4_1,\r\n" +
            "                M.F_WYBUCH_1 AS F_WYBUCH_1_1,\r\n" +
            "                M.F_WYBUCH_2 AS F_WYBUCH_2_1,\r\n" +
            "                M.F_WYBUCH_3 AS F_WYBUCH_3_1,\r\n" +
            "                M.POMOC_ALL AS POMOC_ALL_1,\r\n" +
            "                M.POMOC_PSP AS POMOC_PSP_1,\r\n" +
            "                M.POMOC_SZP AS POMOC_SZP_1,\r\n" +
            "                M.POMOC_EWA AS POMOC_EWA_1,\r\n" +
            "                M.WYP_RAT_S AS WYP_RAT_S_1,\r\n" +
            "                M.WYP_RAT_R AS WYP_RAT_R_1,\r\n" +
            "                M.WYP_PSP_S AS WYP_PSP_S_1,\r\n" +
            "                M.WYP_PSP_R AS WYP_PSP_R_1,\r\n" +
            "                M.WYP_INNI_S AS WYP_INNI_S_1,\r\n" +
            "                M.WYP_INNI_R AS WYP_INNI_R_1,\r\n" +
            "                M.WYP_DZ_S AS WYP_DZ_S_1,\r\n" +
            "                M.WYP_DZ_R AS WYP_DZ_R_1,\r\n" +
            "                M.WLK_POW AS WLK_POW_1,\r\n" +
            "                M.WLK_KUB AS WLK_KUB_1,\r\n" +
            "                M.WLK_OB_DL AS WLK_OB_DL_1,\r\n" +
            "                M.WLK_OB_SZ AS WLK_OB_SZ_1,\r\n" +
            "                M.WLK_OB_WY AS WLK_OB_WY_1,\r\n" +
            "                M.STRATY AS STRATY_1,\r\n" +
            "                M.STRATY_BUD AS STRATY_BUD_1,\r\n" +
            "                M.URATOWANO AS URATOWANO_1,\r\n" +
            "                M.KOD_PRZ_ID AS KOD_PRZ_ID_1,\r\n" +
            "                M.IBL_CAT_ID AS IBL_CAT_ID_1,\r\n" +
            "                M.OPIS_PRZ AS OPIS_PRZ_1,\r\n" +
            "                M.F_INST_1 AS F_INST_1_1,\r\n" +
            "                M.F_INST_2 AS F_INST_2_1,\r\n" +
            "                M.F_INST_3 AS F_INST_3_1,\r\n" +
            "                M.F_INST_4 AS F_INST_4_1,\r\n" +
            "                M.F_INST_5 AS F_INST_5_1,\r\n" +
            "                M.F_INST_6 AS F_INST_6_1,\r\n" +
            "                M.F_INST_7 AS F_INST_7_1,\r\n" +
            "                M.F_INST_8 AS F_INST_8_1,\r\n" +
            "                M.F_INST_9 AS F_INST_9_1,\r\n" +
            "                M.F_INST_10 AS F_INST_10_1,\r\n" +
            "                M.F_INST_11 AS F_INST_11_1,\r\n" +
            "                M.F_INST_12 AS F_INST_12_1,\r\n" +
            "                M.F_INST_13 AS F_INST_13_1,\r\n" +
            "                M.F_INST_14 AS F_INST_14_1,\r\n" +
            "                M.F_INST_15 AS F_INST_15_1,\r\n" +
            "                M.F_OPIS_OB_1 AS F_OPIS_OB_1_1,\r\n" +
            "                M.F_OPIS_OB_2 AS F_OPIS_OB_2_1,\r\n" +
            "                M.F_OPIS_OB_3 AS F_OPIS_OB_3_1,\r\n" +
            "                M.F_OPIS_OB_4 AS F_OPIS_OB_4_1,\r\n" +
            "                M.F_OPIS_OB_5 AS F_OPIS_OB_5_1,\r\n" +
            "                M.F_OPIS_OB_6 AS F_OPIS_OB_6_1,\r\n" +
            "                M.F_OPIS_OB_7 AS F_OPIS_OB_7_1,\r\n" +
            "                M.F_DOST_1 AS F_DOST_1_1,\r\n" +
            "                M.F_DOST_2 AS F_DOST_2_1,\r\n" +
            "                M.F_DOST_3 AS F_DOST_3_1,\r\n" +
            "                M.F_DOST_4 AS F_DOST_4_1,\r\n" +
            "                M.F_DOST_5 AS F_DOST_5_1,\r\n" +
            "                M.F_DOST_6 AS F_DOST_6_1,\r\n" +
            "                M.F_ZABYTEK AS F_ZABYTEK_1,\r\n" +
            "                M.SPORZADZIL_IMIE AS SPORZADZIL_IMIE_1,\r\n" +
            "                M.SPORZADZIL_NAZWISKO AS SPORZADZIL_NAZWISKO_1,\r\n" +
            "                M.SPORZADZIL_BSIS_ID AS SPORZADZIL_BSIS_ID_1,\r\n" +
            "                M.SPORZADZIL_ST_CAT_ID AS SPORZADZIL_ST_CAT_ID_1,\r\n" +
            "                M.MIEJSCE1 AS MIEJSCE1_1,\r\n" +
            "                M.DATA AS DATA_1,\r\n" +
            "                M.DATA_WPR AS DATA_WPR_1,\r\n" +
            "                M.WPROWADZIL_IMIE AS WPROWADZIL_IMIE_1,\r\n" +
            "                M.WPROWADZIL_NAZWISKO AS WPROWADZIL_NAZWISKO_1,\r\n" +
            "                M.WPROWADZIL_BSIS_ID AS WPROWADZIL_BSIS_ID_1,\r\n" +
            "                M.WPROWADZIL_ST_CAT_ID AS WPROWADZIL_ST_CAT_ID_1,\r\n" +
            "                M.POWOD_USUNIECIA AS POWOD_USUNIECIA_1,\r\n" +
            "                M.DRUK AS DRUK_1,\r\n" +
            "                M.ID_MELD_OLD AS ID_MELD_OLD_1,\r\n" +
            "                M.WOP_S AS WOP_S_1,\r\n" +
            "                M.WOP_LUDZ AS WOP_LUDZ_1,\r\n" +
            "                M.WOPR_SP AS WOPR_SP_1,\r\n" +
            "                M.WOPR_LUDZ AS WOPR_LUDZ_1,\r\n" +
            "                M.GOPR_SP AS GOPR_SP_1,\r\n" +
            "                M.GOPR_LUDZ AS GOPR_LUDZ_1,\r\n" +
            "                M.GS_CHEM_EKO_S AS GS_CHEM_EKO_S_1,\r\n" +
            "                M.GS_CHEM_EKO_LUDZ AS GS_CHEM_EKO_LUDZ_1,\r\n" +
            "                M.GS_WYS_S AS GS_WYS_S_1,\r\n" +
            "                M.GS_WYS_LUDZ AS GS_WYS_LUDZ_1,\r\n" +
            "                M.GS_POSZ_S AS GS_POSZ_S_1,\r\n" +
            "                M.GS_POSZ_LUDZ AS GS_POSZ_LUDZ_1,\r\n" +
            "                M.GS_WOD_NUR_S AS GS_WOD_NUR_S_1,\r\n" +
            "                M.GS_WOD_NUR_LUDZ AS GS_WOD_NUR_LUDZ_1,\r\n" +
            "                M.GS_INNE_S AS GS_INNE_S_1,\r\n" +
            "                M.GS_INNE_LUDZ AS GS_INNE_LUDZ_1,\r\n" +
            "                M.GO_KW_S AS GO_KW_S_1,\r\n" +
            "                M.GO_KW_LUDZ AS GO_KW_LUDZ_1,\r\n" +
            "                M.GO_KP_S AS GO_KP_S_1,\r\n" +
            "                M.GO_KP_LUDZ AS GO_KP_LUDZ_1,\r\n" +
            "                M.L_MOTORY AS L_MOTORY_1,\r\n" +
            "                M.L_RADIOWOZY AS L_RADIOWOZY_1,\r\n" +
            "                M.ZUZ_PROSZKU AS ZUZ_PROSZKU_1,\r\n" +
            "                M.ZUZ_WODY_HZ AS ZUZ_WODY_HZ_1,\r\n" +
            "                M.ZUZ_WODY_ZS AS ZUZ_WODY_ZS_1,\r\n" +
            "                M.ZUZ_WODY_ZN AS ZUZ_WODY_ZN_1,\r\n" +
            "                M.ZUZ_WODY_RZEKI AS ZUZ_WODY_RZEKI_1,\r\n" +
            "                M.F_ADR AS F_ADR_1,\r\n" +
            "                M.ZL AS ZL_1,\r\n" +
            "                M.DZIAL_1_CAT_ID AS DZIAL_1_CAT_ID_1,\r\n" +
            "                M.DZIAL_2_CAT_ID AS DZIAL_2_CAT_ID_1,\r\n" +
            "                M.KOD_WL_1_CAT_ID AS KOD_WL_1_CAT_ID_1,\r\n" +
            "                M.KOD_WL_2_CAT_ID AS KOD_WL_2_CAT_ID_1,\r\n" +
            "                M.NO_ERRORS AS NO_ERRORS_1,\r\n" +
            "                M.NO_WARNINGS AS NO_WARNINGS_1,\r\n" +
            "                M.ERRORS AS ERRORS_1,\r\n" +
            "                M.WARNINGS AS WARNINGS_1,\r\n" +
            "                M.DATA_VERSION AS DATA_VERSION_1,\r\n" +
            "                M.DATA_METADATA AS DATA_METADATA_1,\r\n" +
            "                M.REC_VER_NO AS REC_VER_NO_1,\r\n" +
            "                M.CREATED AS CREATED_1,\r\n" +
            "                M.CREATOR_ID AS CREATOR_ID_1,\r\n" +
            "                M.MODIFIED AS MODIFIED_1,\r\n" +
            "                M.MODIFIER_ID AS MODIFIER_ID_1,\r\n" +
            "                M.F_DELETED AS F_DELETED_1,\r\n" +
            "                M.REC_OWNER AS REC_OWNER_1,\r\n" +
            "                M.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,\r\n" +
            "                M.CONTROL_VERSION AS CONTROL_VERSION_1,\r\n" +
            "                M.NR_MELD_ROK AS NR_MELD_ROK_1,\r\n" +
            "                M.F_MIGRACJA AS F_MIGRACJA_1,\r\n" +
            "                M.SKETCH_OU_ID AS SKETCH_OU_ID_1,\r\n" +
            "                NULL AS ZASTEPY_1,\r\n" +
            "                MO.ID AS ID_2,\r\n" +
            "                MO.MELDUNEK_ID AS MELDUNEK_ID_2,\r\n" +
            "                MO.OPIS AS OPIS_2,\r\n" +
            "                MO.OPIS_1 AS OPIS_1_2,\r\n" +
            "                MO.OPIS_2 AS OPIS_2_2,\r\n" +
            "                MO.OPIS_3 AS OPIS_3_2,\r\n" +
            "                MO.OPIS_4 AS OPIS_4_2,\r\n" +
            "                MO.OPIS_5 AS OPIS_5_2,\r\n" +
            "                MO.OPIS_6 AS OPIS_6_2,\r\n" +
            "                MO.REC_VER_NO AS REC_VER_NO_2,\r\n" +
            "                MO.CREATED AS CREATED_2,\r\n" +
            "                MO.CREATOR_ID AS CREATOR_ID_2,\r\n" +
            "                MO.MODIFIED AS MODIFIED_2,\r\n" +
            "                MO.MODIFIER_ID AS MODIFIER_ID_2,\r\n" +
            "                MO.F_DELETED AS F_DELETED_2,\r\n" +
            "                MO.REC_OWNER AS REC_OWNER_2,\r\n" +
            "                MO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,\r\n" +
            "                MO.MELDUNEK_REC_VER_NO AS MELDUNEK_REC_VER_NO_2" +
            "  FROM SWD_REP_MELDUNEK M\r\n" +
            "            LEFT JOIN SWD_REP_MELDUNEK_OPIS MO ON MO.MELDUNEK_ID = M.ID AND MO.F_DELETED = 'N' ";

        /// <summary>
        /// The same column list as MeldunekSQL, without FROM. Together with MeldunekFROM it gives
        /// the same text as MeldunekSQL, so callers can put their own parts between the two. A
        /// column added in one of these places must be added in all of them.
        /// </summary>
        public const string MeldunekSELECT =
            "/* SWD:MeldunekDAOImpl */ SELECT\r\n" +
            "                M.ID AS ID_1,\r\n" +
            "                M.F_PRELIMINARY AS F_PRELIMINARY_1,\r\n" +
            "                M.F_SKETCH AS F_SKETCH_1,\r\n" +
            "                M.PARENT_SKETCH_ID AS PARENT_SKETCH_ID_1,\r\n" +
            "                M.OU_ID AS OU_ID_1,\r\n" +
            "                M.OPERATION_TYPE AS OPERATION_TYPE_1,\r\n" +
            "                M.INCIDENT_ID AS INCIDENT_ID_1,\r\n" +
            "                M.NR_JRG AS NR_JRG_1,\r\n" +
            "                M.NR_MELD AS NR_MELD_1,\r\n" +
            "                M.DL_GEOGR AS DL_GEOGR_1,\r\n" +
            "                M.SZ_GEOGR AS SZ_GEOGR_1,\r\n" +
            "                M.F_BEZ_JOP AS F_BEZ_JOP_1,\r\n" +
            "                M.RODZAJ AS RODZAJ_1,\r\n" +
            "                M.AF AS AF_1,\r\n" +
            "                M.POZ_WLK AS POZ_WLK_1,\r\n" +
            "                M.MZ_WLK AS MZ_WLK_1,\r\n" +
            "                M.F_POZ_LAS_1 AS F_POZ_LAS_1_1,\r\n" +
            "                M.F_POZ_LAS_2 AS F_POZ_LAS_2_1,\r\n" +
            "                M.F_POZ_LAS_3 AS F_POZ_LAS_3_1,\r\n" +
            "                M.F_POZ_LAS_4 AS F_POZ_LAS_4_1,\r\n" +
            "                M.F_MZ_RODZ_1 AS F_MZ_RODZ_1_1,\r\n" +
            "                M.F_MZ_RODZ_2 AS F_MZ_RODZ_2_1,\r\n" +
            "                M.F_MZ_RODZ_3 AS F_MZ_RODZ_3_1,\r\n" +
            "                M.F_MZ_RODZ_4 AS F_MZ_RODZ_4_1,\r\n" +
            "                M.F_MZ_RODZ_5 AS F_MZ_RODZ_5_1,\r\n" +
            "                M.F_MZ_RODZ_6 AS F_MZ_RODZ_6_1,\r\n" +
            "                M.F_MZ_RODZ_7 AS F_MZ_RODZ_7_1,\r\n" +
            "                M.F_MZ_RODZ_8 AS F_MZ_RODZ_8_1,\r\n" +
            "                M.F_MZ_RODZ_9 AS F_MZ_RODZ_9_1,\r\n" +
            "                M.F_MZ_RODZ_10 AS F_MZ_RODZ_10_1,\r\n" +
            "                M.F_MZ_RODZ_11 AS F_MZ_RODZ_11_1,\r\n" +
            "                M.F_MZ_RODZ_12 AS F_MZ_RODZ_12_1,\r\n" +
            "                M.F_MZ_RODZ_13 AS F_MZ_RODZ_13_1,\r\n" +
            "                M.F_MZ_RODZ_14 AS F_MZ_RODZ_14_1,\r\n" +
            "                M.ID_GMINY AS ID_GMINY_1,\r\n" +
            "                M.MIEJSCOWOSC AS MIEJSCOWOSC_1,\r\n" +
            "                M.ULICA AS ULICA_1,\r\n" +
            "                M.DOM AS DOM_1,\r\n" +
            "                M.LOKAL AS LOKAL_1,\r\n" +
            "                M.OBIEKT AS OBIEKT_1,\r\n" +
            "                M.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_1,\r\n" +
            "                M.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_1,\r\n" +
            "                M.CPR_EVENT_ID AS CPR_EVENT_ID_1,\r\n" +
            "                M.WLASCICIEL AS WLASCICIEL_1,\r\n" +
            "                M.PERSONAL_DATA_COLLECT_OK AS PERSONAL_DATA_COLLECT_OK_1,\r\n" +
            "                M.PERSONAL_DATA_AGREEMENT AS PERSONAL_DATA_AGREEMENT_1,\r\n" +
            "                M.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_1,\r\n" +
            "                M.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_1,\r\n" +
            "                M.DATA_ZAU AS DATA_ZAU_1,\r\n" +
            "                M.DATA_LOK AS DATA_LOK_1,\r\n" +
            "                M.DATA_USU AS DATA_USU_1,\r\n" +
            "                M.KILOM_1 AS KILOM_1_1,\r\n" +
            "                M.DATA_ZGL AS DATA_ZGL_1,\r\n" +
            "                M.DATA_DOJ AS DATA_DOJ_1,\r\n" +
            "                M.DATA_POW AS DATA_POW_1,\r\n" +
            "                M.SUM_CZAS AS SUM_CZAS_1,\r\n" +
            "                M.F_RODZ_ZAUW_1 AS F_RODZ_ZAUW_1_1,\r\n" +
            "                M.F_RODZ_ZAUW_2 AS F_RODZ_ZAUW_2_1,\r\n" +
            "                M.F_RODZ_ZAUW_3 AS F_RODZ_ZAUW_3_1,\r\n" +
            "                M.F_RODZ_ZAUW_4 AS F_RODZ_ZAUW_4_1,\r\n" +
            "                M.F_RODZ_ZAUW_5 AS F_RODZ_ZAUW_5_1,\r\n" +
            "                M.F_RODZ_ZAUW_6 AS F_RODZ_ZAUW_6_1,\r\n" +
            "                M.F_RODZ_ZGL_1 AS F_RODZ_ZGL_1_1,\r\n" +
            "                M.F_RODZ_ZGL_2 AS F_RODZ_ZGL_2_1,\r\n" +
            "                M.F_RODZ_ZGL_3 AS F_RODZ_ZGL_3_1,\r\n" +
            "                M.F_RODZ_ZGL_4 AS F_RODZ_ZGL_4_1,\r\n" +
            "                M.F_RODZ_ZGL_5 AS F_RODZ_ZGL_5_1,\r\n" +
            "                M.JRG_S AS JRG_S_1,\r\n" +
            "                M.JRG_LUDZ AS JRG_LUDZ_1,\r\n" +
            "                M.OSPK_S AS OSPK_S_1,\r\n" +
            "                M.OSPK_LUDZ AS OSPK_LUDZ_1,\r\n" +
            "                M.OSP_S AS OSP_S_1,\r\n" +
            "                M.OSP_LUDZ AS OSP_LUDZ_1,\r\n" +
            "                M.GSP_S AS GSP_S_1,\r\n" +
            "                M.GSP_LUDZ AS GSP_LUDZ_1,\r\n" +
            "                M.ZSP_S AS ZSP_S_1,\r\n" +
            "                M.ZSP_LUDZ AS ZSP_LUDZ_1,\r\n" +
            "                M.ZSR_S AS ZSR_S_1,\r\n" +
            "                M.ZSR_LUDZ AS ZSR_LUDZ_1,\r\n" +
            "                M.INNE_S AS INNE_S_1,\r\n" +
            "                M.INNE_LUDZ AS INNE_LUDZ_1,\r\n" +
            "                M.PR_SP AS PR_SP_1,\r\n" +
            "                M.PR_LUDZ AS PR_LUDZ_1,\r\n" +
            "                M.PE_SP AS PE_SP_1,\r\n" +
            "                M.PE_LUDZ AS PE_LUDZ_1,\r\n" +
            "                M.PG_SP AS PG_SP_1,\r\n" +
            "                M.PG_LUDZ AS PG_LUDZ_1,\r\n" +
            "                M.SL_SP AS SL_SP_1,\r\n" +
            "                M.SL_LUDZ AS SL_LUDZ_1,\r\n" +
            "                M.WOJ_SP AS WOJ_SP_1,\r\n" +
            "                M.WOJ_LUDZ AS WOJ_LUDZ_1,\r\n" +
            "                M.PP_SP AS PP_SP_1,\r\n" +
            "                M.PP_LUDZ AS PP_LUDZ_1,\r\n" +
            "                M.SM_SP AS SM_SP_1,\r\n" +
            "                M.SM_LUDZ AS SM_LUDZ_1,\r\n" +
            "                M.OS_SP AS OS_SP_1,\r\n" +
            "                M.OS_LUDZ AS OS_LUDZ_1,\r\n" +
            "                M.IN_SP AS IN_SP_1,\r\n" +
            "                M.IN_LUDZ AS IN_LUDZ_1,\r\n" +
            "                M.SG_L AS SG_L_1,\r\n" +
            "                M.SG_S AS SG_S_1,\r\n" +
            "                M.SG_C AS SG_C_1,\r\n" +
            "                M.SG_P AS SG_P_1,\r\n" +
            "                M.SG_IN AS SG_IN_1,\r\n" +
            "                M.SS_SD AS SS_SD_1,\r\n" +
            "                M.SS_SH AS SS_SH_1,\r\n" +
            "                M.SS_SW AS SS_SW_1,\r\n" +
            "                M.SS_SRD AS SS_SRD_1,\r\n" +
            "                M.SS_SRT AS SS_SRT_1,\r\n" +
            "                M.SS_SPGAZ AS SS_SPGAZ_1,\r\n" +
            "                M.SS_SRW AS SS_SRW_1,\r\n" +
            "                M.SS_SRCHEM AS SS_SRCHEM_1,\r\n" +
            "                M.SS_ON AS SS_ON_1,\r\n" +
            "                M.SS_SDL AS SS_SDL_1,\r\n" +
            "                M.SS_SOP AS SS_SOP_1,\r\n" +
            "                M.SS_SRMED AS SS_SRMED_1,\r\n" +
            "                M.SS_IN AS SS_IN_1,\r\n" +
            "                M.SS_PLYW AS SS_PLYW_1,\r\n" +
            "                M.SS_LOT AS SS_LOT_1,\r\n" +
            "                M.SS_ZRZUT AS SS_ZRZUT_1,\r\n" +
            "                M.L_CYS_W AS L_CYS_W_1,\r\n" +
            "                M.L_CYS_P AS L_CYS_P_1,\r\n" +
            "                M.L_AUTOB AS L_AUTOB_1,\r\n" +
            "                M.L_KARETKI AS L_KARETKI_1,\r\n" +
            "                M.L_S_CIEZ AS L_S_CIEZ_1,\r\n" +
            "                M.L_S_OSOB AS L_S_OSOB_1,\r\n" +
            "                M.L_SP_KOP AS L_SP_KOP_1,\r\n" +
            "                M.L_DZWIG AS L_DZWIG_1,\r\n" +
            "                M.L_PLYW AS L_PLYW_1,\r\n" +
            "                M.L_INNE AS L_INNE_1,\r\n" +
            "                M.IL1 AS IL1_1,\r\n" +
            "                M.IL2 AS IL2_1,\r\n" +
            "                M.IL3 AS IL3_1,\r\n" +
            "                M.F_RODZ_DZ_LO_1 AS F_RODZ_DZ_LO_1_1,\r\n" +
            "                M.F_RODZ_DZ_LO_2 AS F_RODZ_DZ_LO_2_1,\r\n" +
            "                M.F_RODZ_DZ_LO_3 AS F_RODZ_DZ_LO_3_1,\r\n" +
            "                M.F_RODZ_DZ_LO_4 AS F_RODZ_DZ_LO_4_1,\r\n" +
            "                M.F_RODZ_DZ_LO_5 AS F_RODZ_DZ_LO_5_1,\r\n" +
            "                M.F_RODZ_DZ_LO_6 AS F_RODZ_DZ_LO_6_1,\r\n" +
            "                M.F_RODZ_DZ_LO_7 AS F_RODZ_DZ_LO_7_1,\r\n" +
            "                M.F_RODZ_DZ_LO_8 AS F_RODZ_DZ_LO_8_1,\r\n" +
            "                M.F_RODZ_DZ_LO_9 AS F_RODZ_DZ_LO_9_1,\r\n" +
            "                M.F_RODZ_DZ_LO_10 AS F_RODZ_DZ_LO_10_1,\r\n" +
            "                M.F_RODZ_DZ_LO_11 AS F_RODZ_DZ_LO_11_1,\r\n" +
            "                M.F_RODZ_DZ_LO_12 AS F_RODZ_DZ_LO_12_1,\r\n" +
            "                M.F_RODZ_DZ_LO_13 AS F_RODZ_DZ_LO_13_1,\r\n" +
            "                M.F_RODZ_DZ_LO_14 AS F_RODZ_DZ_LO_14_1,\r\n" +
            "                M.F_RODZ_DZ_LO_15 AS F_RODZ_DZ_LO_15_1,\r\n" +
            "                M.F_RODZ_DZ_LO_16 AS F_RODZ_DZ_LO_16_1,\r\n" +
            "                M.F_RODZ_DZ_LO_17 AS F_RODZ_DZ_LO_17_1,\r\n" +
            "                M.F_RODZ_DZ_LO_18 AS F_RODZ_DZ_LO_18_1,\r\n" +
            "                M.F_RODZ_DZ_LO_19 AS F_RODZ_DZ_LO_19_1,\r\n" +
            "                M.F_RODZ_DZ_LO_20 AS F_RODZ_DZ_LO_20_1,\r\n" +
            "                M.F_RODZ_DZ_LO_21 AS F_RODZ_DZ_LO_21_1,\r\n" +
            "                M.F_RODZ_DZ_LO_22 AS F_RODZ_DZ_LO_22_1,\r\n" +
            "                M.F_RODZ_DZ_LO_23 AS F_RODZ_DZ_LO_23_1,\r\n" +
            "                M.F_RODZ_DZ_LO_24 AS F_RODZ_DZ_LO_24_1,\r\n" +
            "                M.F_RODZ_DZ_LO_25 AS F_RODZ_DZ_LO_25_1,\r\n" +
            "                M.F_RODZ_DZ_LO_26 AS F_RODZ_DZ_LO_26_1,\r\n" +
            "                M.F_RODZ_DZ_LO_27 AS F_RODZ_DZ_LO_27_1,\r\n" +
            "                M.F_RODZ_DZ_LO_28 AS F_RODZ_DZ_LO_28_1,\r\n" +
            "                M.F_RODZ_DZ_LO_29 AS F_RODZ_DZ_LO_29_1,\r\n" +
            "                M.F_RODZ_DZ_LO_30 AS F_RODZ_DZ_LO_30_1,\r\n" +
            "                M.F_RODZ_DZ_LO_31 AS F_RODZ_DZ_LO_31_1,\r\n" +
            "                M.F_RODZ_DZ_LO_32 AS F_RODZ_DZ_LO_32_1,\r\n" +
            "                M.F_RODZ_DZ_HI_1 AS F_RODZ_DZ_HI_1_1,\r\n" +
            "                M.F_RODZ_DZ_HI_2 AS F_RODZ_DZ_HI_2_1,\r\n" +
            "                M.F_RODZ_DZ_HI_3 AS F_RODZ_DZ_HI_3_1,\r\n" +
            "                M.F_RODZ_DZ_HI_4 AS F_RODZ_DZ_HI_4_1,\r\n" +
            "                M.F_RODZ_DZ_HI_5 AS F_RODZ_DZ_HI_5_1,\r\n" +
            "                M.F_RODZ_DZ_HI_6 AS F_RODZ_DZ_HI_6_1,\r\n" +
            "                M.F_RODZ_DZ_HI_7 AS F_RODZ_DZ_HI_7_1,\r\n" +
            "                M.F_RODZ_DZ_HI_8 AS F_RODZ_DZ_HI_8_1,\r\n" +
            "                M.F_RODZ_DZ_HI_9 AS F_RODZ_DZ_HI_9_1,\r\n" +
            "                M.F_RODZ_DZ_HI_10 AS F_RODZ_DZ_HI_10_1,\r\n" +
            "                M.F_RODZ_DZ_HI_11 AS F_RODZ_DZ_HI_11_1,\r\n" +
            "                M.F_RODZ_DZ_HI_12 AS F_RODZ_DZ_HI_12_1,\r\n" +
            "                M.F_UZYT_SP_1 AS F_UZYT_SP_1_1,\r\n" +
            "                M.F_UZYT_SP_2 AS F_UZYT_SP_2_1,\r\n" +
            "                M.F_UZYT_SP_3 AS F_UZYT_SP_3_1,\r\n" +
            "                M.F_UZYT_SP_4 AS F_UZYT_SP_4_1,\r\n" +
            "                M.F_UZYT_SP_5 AS F_UZYT_SP_5_1,\r\n" +
            "                M.F_UZYT_SP_6 AS F_UZYT_SP_6_1,\r\n" +
            "                M.F_UZYT_SP_7 AS F_UZYT_SP_7_1,\r\n" +
            "                M.F_UZYT_SP_8 AS F_UZYT_SP_8_1,\r\n" +
            "                M.F_UZYT_SP_9 AS F_UZYT_SP_9_1,\r\n" +
            "                M.F_UZYT_SP_10 AS F_UZYT_SP_10_1,\r\n" +
            "                M.F_UZYT_SP_11 AS F_UZYT_SP_11_1,\r\n" +
            "                M.F_UZYT_SP_12 AS F_UZYT_SP_12_1,\r\n" +
            "                M.F_UZYT_SP_13 AS F_UZYT_SP_13_1,\r\n" +
            "                M.F_UZYT_SP_14 AS F_UZYT_SP_14_1,\r\n" +
            "                M.F_UZYT_SP_15 AS F_UZYT_SP_15_1,\r\n" +
            "                M.F_UZYT_SP_16 AS F_UZYT_SP_16_1,\r\n" +
            "                M.F_UZYT_SP_17 AS F_UZYT_SP_17_1,\r\n" +
            "                M.F_UZYT_SP_18 AS F_UZYT_SP_18_1,\r\n" +
            "                M.F_UZYT_SP_19 AS F_UZYT_SP_19_1,\r\n" +
            "                M.F_UZYT_SP_20 AS F_UZYT_SP_20_1,\r\n" +
            "                M.F_UZYT_SP_21 AS F_UZYT_SP_21_1,\r\n" +
            "                M.F_UZYT_SP_22 AS F_UZYT_SP_22_1,\r\n" +
            "                M.F_UZYT_SP_23 AS F_UZYT_SP_23_1,\r\n" +
            "                M.F_UZYT_SP_24 AS F_UZYT_SP_24_1,\r\n" +
            "                M.F_UZYT_SP_25 AS F_UZYT_SP_25_1,\r\n" +
            "                M.F_UZYT_SP_26 AS F_UZYT_SP_26_1,\r\n" +
            "                M.F_UZYT_SP_27 AS F_UZYT_SP_27_1,\r\n" +
            "                M.F_UZYT_SP_28 AS F_UZYT_SP_28_1,\r\n" +
            "                M.F_UZYT_SP_29 AS F_UZYT_SP_29_1,\r\n" +
            "                M.F_UZYT_SP_30 AS F_UZYT_SP_30_1,\r\n" +
            "                M.F_UZYT_SP_31 AS F_UZYT_SP_31_1,\r\n" +
            "                M.F_UZYT_SP_32 AS F_UZYT_SP_32_1,\r\n" +
            "                M.F_MIEJ_DZ_1 AS F_MIEJ_DZ_1_1,\r\n" +
            "                M.F_MIEJ_DZ_2 AS F_MIEJ_DZ_2_1,\r\n" +
            "                M.F_MIEJ_DZ_3 AS F_MIEJ_DZ_3_1,\r\n" +
            "                M.F_MIEJ_DZ_4 AS F_MIEJ_DZ_4_1,\r\n" +
            "                M.F_MIEJ_DZ_5 AS F_MIEJ_DZ_5_1,\r\n" +
            "                M.F_MIEJ_DZ_6 AS F_MIEJ_DZ_6_1,\r\n" +
            "                M.F_MIEJ_DZ_7 AS F_MIEJ_DZ_7_1,\r\n" +
            "                M.F_MIEJ_DZ_8 AS F_MIEJ_DZ_8_1,\r\n" +
            "                M.F_MIEJ_DZ_9 AS F_MIEJ_DZ_9_1,\r\n" +
            "                M.F_MIEJ_DZ_10 AS F_MIEJ_DZ_10_1,\r\n" +
            "                M.F_MIEJ_DZ_11 AS F_MIEJ_DZ_11_1,\r\n" +
            "                M.IL_P_WOD AS IL_P_WOD_1,\r\n" +
            "                M.IL_P_PROSZ AS IL_P_PROSZ_1,\r\n" +
            "                M.IL_P_PIAN AS IL_P_PIAN_1,\r\n" +
            "                M.IL_P_PIANC AS IL_P_PIANC_1,\r\n" +
            "                M.IL_P_PIANS AS IL_P_PIANS_1,\r\n" +
            "                M.IL_P_PIANL AS IL_P_PIANL_1,\r\n" +
            "                M.ZUZ_WODY AS ZUZ_WODY_1,\r\n" +
            "                M.ZUZ_PIANY AS ZUZ_PIANY_1,\r\n" +
            "                M.ZUZ_NEUT AS ZUZ_NEUT_1,\r\n" +
            "                M.ZUZ_SORB AS ZUZ_SORB_1,\r\n" +
            "                M.F_HYDRANT_1 AS F_HYDRANT_1_1,\r\n" +
            "                M.F_HYDRANT_2 AS F_HYDRANT_2_1,\r\n" +
            "                M.F_HYDRANT_3 AS F_HYDRANT_3_1,\r\n" +
            "                M.F_HYDRANT_4 AS F_HYDRANT_4_1,\r\n" +
            "                M.F_WYBUCH_1 AS F_WYBUCH_1_1,\r\n" +
            "                M.F_WYBUCH_2 AS F_WYBUCH_2_1,\r\n" +
            "                M.F_WYBUCH_3 AS F_WYBUCH_3_1,\r\n" +
            "                M.POMOC_ALL AS POMOC_ALL_1,\r\n" +
            "                M.POMOC_PSP AS POMOC_PSP_1,\r\n" +
            "                M.POMOC_SZP AS POMOC_SZP_1,\r\n" +
            "                M.POMOC_EWA AS POMOC_EWA_1,\r\n" +
            "                M.WYP_RAT_S AS WYP_RAT_S_1,\r\n" +
            "                M.WYP_RAT_R AS WYP_RAT_R_1,\r\n" +
            "                M.WYP_PSP_S AS WYP_PSP_S_1,\r\n" +
            "                M.WYP_PSP_R AS WYP_PSP_R_1,\r\n" +
            "                M.WYP_INNI_S AS WYP_INNI_S_1,\r\n" +
            "                M.WYP_INNI_R AS WYP_INNI_R_1,\r\n" +
            "                M.WYP_DZ_S AS WYP_DZ_S_1,\r\n" +
            "                M.WYP_DZ_R AS WYP_DZ_R_1,\r\n" +
            "                M.WLK_POW AS WLK_POW_1,\r\n" +
            "                M.WLK_KUB AS WLK_KUB_1,\r\n" +
            "                M.WLK_OB_DL AS WLK_OB_DL_1,\r\n" +
            "                M.WLK_OB_SZ AS WLK_OB_SZ_1,\r\n" +
            "                M.WLK_OB_WY AS WLK_OB_WY_1,\r\n" +
            "                M.STRATY AS STRATY_1,\r\n" +
            "                M.STRATY_BUD AS STRATY_BUD_1,\r\n" +
            "                M.URATOWANO AS URATOWANO_1,\r\n" +
            "                M.KOD_PRZ_ID AS KOD_PRZ_ID_1,\r\n" +
            "                M.IBL_CAT_ID AS IBL_CAT_ID_1,\r\n" +
            "                M.OPIS_PRZ AS OPIS_PRZ_1,\r\n" +
            "                M.F_INST_1 AS F_INST_1_1,\r\n" +
            "                M.F_INST_2 AS F_INST_2_1,\r\n" +
            "                M.F_INST_3 AS F_INST_3_1,\r\n" +
            "                M.F_INST_4 AS F_INST_4_1,\r\n" +
            "                M.F_INST_5 AS F_INST_5_1,\r\n" +
            "                M.F_INST_6 AS F_INST_6_1,\r\n" +
            "                M.F_INST_7 AS F_INST_7_1,\r\n" +
            "                M.F_INST_8 AS F_INST_8_1,\r\n" +
            "                M.F_INST_9 AS F_INST_9_1,\r\n" +
            "                M.F_INST_10 AS F_INST_10_1,\r\n" +
            "                M.F_INST_11 AS F_INST_11_1,\r\n" +
            "                M.F_INST_12 AS F_INST_12_1,\r\n" +
            "                M.F_INST_13 AS F_INST_13_1,\r\n" +
            "                M.F_INST_14 AS F_INST_14_1,\r\n" +
            "                M.F_INST_15 AS F_INST_15_1,\r\n" +
            "                M.F_OPIS_OB_1 AS F_OPIS_OB_1_1,\r\n" +
            "                M.F_OPIS_OB_2 AS F_OPIS_OB_2_1,\r\n" +
            "                M.F_OPIS_OB_3 AS F_OPIS_OB_3_1,\r\n" +
            "                M.F_OPIS_OB_4 AS F_OPIS_OB_4_1,\r\n" +
            "                M.F_OPIS_OB_5 AS F_OPIS_OB_5_1,\r\n" +
            "                M.F_OPIS_OB_6 AS F_OPIS_OB_6_1,\r\n" +
            "                M.F_OPIS_OB_7 AS F_OPIS_OB_7_1,\r\n" +
            "                M.F_DOST_1 AS F_DOST_1_1,\r\n" +
            "                M.F_DOST_2 AS F_DOST_2_1,\r\n" +
            "                M.F_DOST_3 AS F_DOST_3_1,\r\n" +
            "                M.F_DOST_4 AS F_DOST_4_1,\r\n" +
            "                M.F_DOST_5 AS F_DOST_5_1,\r\n" +
            "                M.F_DOST_6 AS F_DOST_6_1,\r\n" +
            "                M.F_ZABYTEK AS F_ZABYTEK_1,\r\n" +
            "                M.SPORZADZIL_IMIE AS SPORZADZIL_IMIE_1,\r\n" +
            "                M.SPORZADZIL_NAZWISKO AS SPORZADZIL_NAZWISKO_1,\r\n" +
            "                M.SPORZADZIL_BSIS_ID AS SPORZADZIL_BSIS_ID_1,\r\n" +
            "                M.SPORZADZIL_ST_CAT_ID AS SPORZADZIL_ST_CAT_ID_1,\r\n" +
            "                M.MIEJSCE1 AS MIEJSCE1_1,\r\n" +
            "                M.DATA AS DATA_1,\r\n" +
            "                M.DATA_WPR AS DATA_WPR_1,\r\n" +
            "                M.WPROWADZIL_IMIE AS WPROWADZIL_IMIE_1,\r\n" +
            "                M.WPROWADZIL_NAZWISKO AS WPROWADZIL_NAZWISKO_1,\r\n" +
            "                M.WPROWADZIL_BSIS_ID AS WPROWADZIL_BSIS_ID_1,\r\n" +
            "                M.WPROWADZIL_ST_CAT_ID AS WPROWADZIL_ST_CAT_ID_1,\r\n" +
            "                M.POWOD_USUNIECIA AS POWOD_USUNIECIA_1,\r\n" +
            "                M.DRUK AS DRUK_1,\r\n" +
            "                M.ID_MELD_OLD AS ID_MELD_OLD_1,\r\n" +
            "                M.WOP_S AS WOP_S_1,\r\n" +
            "                M.WOP_LUDZ AS WOP_LUDZ_1,\r\n" +
            "                M.WOPR_SP AS WOPR_SP_1,\r\n" +
            "                M.WOPR_LUDZ AS WOPR_LUDZ_1,\r\n" +
            "                M.GOPR_SP AS GOPR_SP_1,\r\n" +
            "                M.GOPR_LUDZ AS GOPR_LUDZ_1,\r\n" +
            "                M.GS_CHEM_EKO_S AS GS_CHEM_EKO_S_1,\r\n" +
            "                M.GS_CHEM_EKO_LUDZ AS GS_CHEM_EKO_LUDZ_1,\r\n" +
            "                M.GS_WYS_S AS GS_WYS_S_1,\r\n" +
            "                M.GS_WYS_LUDZ AS GS_WYS_LUDZ_1,\r\n" +
            "                M.GS_POSZ_S AS GS_POSZ_S_1,\r\n" +
            "                M.GS_POSZ_LUDZ AS GS_POSZ_LUDZ_1,\r\n" +
            "                M.GS_WOD_NUR_S AS GS_WOD_NUR_S_1,\r\n" +
            "                M.GS_WOD_NUR_LUDZ AS GS_WOD_NUR_LUDZ_1,\r\n" +
            "                M.GS_INNE_S AS GS_INNE_S_1,\r\n" +
            "                M.GS_INNE_LUDZ AS GS_INNE_LUDZ_1,\r\n" +
            "                M.GO_KW_S AS GO_KW_S_1,\r\n" +
            "                M.GO_KW_LUDZ AS GO_KW_LUDZ_1,\r\n" +
            "                M.GO_KP_S AS GO_KP_S_1,\r\n" +
            "                M.GO_KP_LUDZ AS GO_KP_LUDZ_1,\r\n" +
            "                M.L_MOTORY AS L_MOTORY_1,\r\n" +
            "                M.L_RADIOWOZY AS L_RADIOWOZY_1,\r\n" +
            "                M.ZUZ_PROSZKU AS ZUZ_PROSZKU_1,\r\n" +
            "                M.ZUZ_WODY_HZ AS ZUZ_WODY_HZ_1,\r\n" +
            "                M.ZUZ_WODY_ZS AS ZUZ_WODY_ZS_1,\r\n" +
            "                M.ZUZ_WODY_ZN AS ZUZ_WODY_ZN_1,\r\n" +
            "                M.ZUZ_WODY_RZEKI AS ZUZ_WODY_RZEKI_1,\r\n" +
            "                M.F_ADR AS F_ADR_1,\r\n" +
            "                M.ZL AS ZL_1,\r\n" +
            "                M.DZIAL_1_CAT_ID AS DZIAL_1_CAT_ID_1,\r\n" +
            "                M.DZIAL_2_CAT_ID AS DZIAL_2_CAT_ID_1,\r\n" +
            "                M.KOD_WL_1_CAT_ID AS KOD_WL_1_CAT_ID_1,\r\n" +
            "                M.KOD_WL_2_CAT_ID AS KOD_WL_2_CAT_ID_1,\r\n" +
            "                M.NO_ERRORS AS NO_ERRORS_1,\r\n" +
            "                M.NO_WARNINGS AS NO_WARNINGS_1,\r\n" +
            "                M.ERRORS AS ERRORS_1,\r\n" +
            "                M.WARNINGS AS WARNINGS_1,\r\n" +
            "                M.DATA_VERSION AS DATA_VERSION_1,\r\n" +
            "                M.DATA_METADATA AS DATA_METADATA_1,\r\n" +
            "                M.REC_VER_NO AS REC_VER_NO_1,\r\n" +
            "                M.CREATED AS CREATED_1,\r\n" +
            "                M.CREATOR_ID AS CREATOR_ID_1,\r\n" +
            "                M.MODIFIED AS MODIFIED_1,\r\n" +
            "                M.MODIFIER_ID AS MODIFIER_ID_1,\r\n" +
            "                M.F_DELETED AS F_DELETED_1,\r\n" +
            "                M.REC_OWNER AS REC_OWNER_1,\r\n" +
            "                M.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,\r\n" +
            "                M.CONTROL_VERSION AS CONTROL_VERSION_1,\r\n" +
            "                M.NR_MELD_ROK AS NR_MELD_ROK_1,\r\n" +
            "                M.F_MIGRACJA AS F_MIGRACJA_1,\r\n" +
            "                M.SKETCH_OU_ID AS SKETCH_OU_ID_1,\r\n" +
            "                NULL AS ZASTEPY_1,\r\n" +
            "                MO.ID AS ID_2,\r\n" +
            "                MO.MELDUNEK_ID AS MELDUNEK_ID_2,\r\n" +
            "                MO.OPIS AS OPIS_2,\r\n" +
            "                MO.OPIS_1 AS OPIS_1_2,\r\n" +
            "                MO.OPIS_2 AS OPIS_2_2,\r\n" +
            "                MO.OPIS_3 AS OPIS_3_2,\r\n" +
            "                MO.OPIS_4 AS OPIS_4_2,\r\n" +
            "                MO.OPIS_5 AS OPIS_5_2,\r\n" +
            "                MO.OPIS_6 AS OPIS_6_2,\r\n" +
            "                MO.REC_VER_NO AS REC_VER_NO_2,\r\n" +
            "                MO.CREATED AS CREATED_2,\r\n" +
            "                MO.CREATOR_ID AS CREATOR_ID_2,\r\n" +
            "                MO.MODIFIED AS MODIFIED_2,\r\n" +
            "                MO.MODIFIER_ID AS MODIFIER_ID_2,\r\n" +
            "                MO.F_DELETED AS F_DELETED_2,\r\n" +
            "                MO.REC_OWNER AS REC_OWNER_2,\r\n" +
            "                MO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,\r\n" +
            "                MO.MELDUNEK_REC_VER_NO AS MELDUNEK_REC_VER_NO_2 ";

        /// <summary>
        /// Must join on the same condition as MeldunekSQL, so the "_2" columns mean the same thing
        /// in every query built from these parts.
        /// </summary>
        public const string MeldunekFROM =
            " FROM SWD_REP_MELDUNEK M\r\n" +
            "            LEFT JOIN SWD_REP_MELDUNEK_OPIS MO ON MO.MELDUNEK_ID = M.ID AND MO.F_DELETED = 'N' ";

        /// <summary>
        /// Pobiera obiekt <see cref="MeldunekOpis"/> związany ze wskaząnym obiektem
        /// <see cref="Meldunek"/>.
        /// </summary>
        /// <param name="meldunek">
        /// Obiekt reprezentujący meldunek, dla którego chcemy pobrać
        /// dodatkowe dane.
        /// </param>
        /// <returns>Obiekt <see cref="MeldunekOpis"/></returns>
        public MeldunekOpis GetMeldunekOpis(Meldunek meldunek)
        {
            // Unlike the list queries below, this one has no f_deleted filter. It reads whatever
            // row matches the report id.
            const string SQL_SELECT_MELDUNEK_EXT =
                "/* SWD:MeldunekDAOImpl */ SELECT * FROM swd_rep_meldunek_opis WHERE meldunek_id = @id";

            // Each Get... method opens its own connection and command and disposes them in
            // finally. These calls are not part of any save transaction.
            IDbConnection conn = DBAccess.GetConnection();
            // The command starts as null so that the finally block below can refer to it. Only the
            // connection is obtained before try, so a failure inside GetConnection leaves nothing
            // here for this method to dispose.
            IDbCommand cmd = null;
            // rdr stays null unless GetReader returns. A throw from GetCommand or AddParameter
            // therefore leaves it unset, which is why finally tests it before disposing.
            IDataReader rdr = null;

            // Every step after the connection exists runs inside try. The finally block therefore
            // runs whether the method returns the object or an exception escapes to the caller.
            try
            {
                // The SQL text is a constant and is attached to this connection. Only the Meldunek
                // id varies between calls, and it is supplied as a parameter, so the text never
                // changes from call to call.
                cmd = DBAccess.GetCommand(conn, SQL_SELECT_MELDUNEK_EXT);
                // The name "id" pairs with @id in the SQL. Every Get... method in this class uses
                // the same name and the same Int64 type for meldunek.Id. A null meldunek throws
                // here, before any query runs.
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                // The reader starts before the first row. The rdr.Read() call below therefore both
                // moves to the first row and reports whether the query returned any row at all.
                rdr = DBAccess.GetReader(cmd);
                // The object is created before the branch, so the found path and the not-found
                // path return the same instance and both get the Meldunek link and version set
                // after the if.
                MeldunekOpis meldunekExt = new MeldunekOpis();

                // Only the first matching row is used.
                if (rdr.Read())
                {
                    // No suffix is passed here. The query is SELECT *, so the columns arrive under
                    // the table's own names rather than the "_2" aliases that the joined Read uses
                    // for the same table.
                    meldunekExt.Read(rdr);
                }
                else
                {
                    // When no description row exists, an empty one tied to the report id is
                    // returned, never null, so a later save has an object to store.
                    meldunekExt.MeldunekId = meldunek.Id;
                }

                // ustaw persistent fields
                meldunekExt.Meldunek = meldunek;
                // An unsaved report has no version, so 0 is recorded instead.
                meldunekExt.MeldunekRecVerNo = meldunek.Version.HasValue ? meldunek.Version.Value : 0;

                // The return happens inside try, and the finally block below still runs before the
                // caller receives meldunekExt. Example: a Meldunek with Id 42 and Version 3 that
                // has no description row yields a MeldunekOpis with MeldunekId 42, Meldunek set to
                // that same object and MeldunekRecVerNo 3.
                return meldunekExt;
            }
            finally
            {
                // This covers the case where GetReader never returned, for instance when building
                // the command or adding the parameter threw.
                if (rdr != null)
                    rdr.Dispose();

                // Disposal runs in reverse order of creation: the reader first, then the command,
                // then the connection.
                cmd.Dispose();
                // This connection was obtained for this one call and is not tied to any
                // transaction, so disposing it here ends its use.
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobiera obiekt <see cref="MeldunekCheck"/> związany ze wskaząnym obiektem
        /// <see cref="Meldunek"/>.
        /// </summary>
        /// <param name="meldunek">
        /// Obiekt reprezentujący meldunek, dla którego chcemy pobrać
        /// dodatkowe dane.
        /// </param>
        /// <returns>Obiekt <see cref="MeldunekCheck"/></returns>
        public List<MeldunekCheck> GetCheckList(Meldunek meldunek)
        {
            // Only live check rows (f_deleted = 'N') are loaded. When none exist, the result is an
            // empty list, not null.
            const string SQL_SELECT_MELDUNEK_CHECK =
                "/* SWD:MeldunekDAOImpl */ SELECT * FROM swd_rep_meldunek_check WHERE meldunek_id = @id AND f_deleted = 'N'";

            // Like GetMeldunekOpis, each call makes its own GetConnection request. Loading the
            // description and all four lists for one Meldunek therefore means five separate
            // queries, each run on its own connection object.
            IDbConnection conn = DBAccess.GetConnection();
            // cmd and rdr start as null for the same reason as in GetMeldunekOpis: the finally
            // block must be able to refer to them even when an earlier step throws.
            IDbCommand cmd = null;
            IDataReader rdr = null;

            // The try covers building the command, reading every row and returning the list. The
            // finally block runs on both success and failure.
            try
            {
                // The SQL is a constant, so the soft-delete filter is part of the text itself and
                // not something the caller can switch off.
                cmd = DBAccess.GetCommand(conn, SQL_SELECT_MELDUNEK_CHECK);
                // Only meldunek.Id is taken from the argument for the query. The object itself is
                // used again further down, as the back link on each check.
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                // The reader is consumed row by row in the loop below and is not handed out of
                // this method.
                rdr = DBAccess.GetReader(cmd);
                // Rows are added in the order the reader returns them. The query has no ORDER BY,
                // so that order is whatever the database returns.
                List<MeldunekCheck> checkList = new List<MeldunekCheck>();

                // Each row gives one MeldunekCheck. Example: three rows with f_deleted 'N' and one
                // with 'Y' for the same meldunek_id make the loop run three times, so the list
                // holds three objects.
                while (rdr.Read())
                {
                    // A fresh object is built for every row, so no field set from one row can
                    // remain on the next.
                    MeldunekCheck check = new MeldunekCheck();
                    // Read(rdr) without a suffix matches the plain column names that SELECT *
                    // returns from swd_rep_meldunek_check.
                    check.Read(rdr);
                    // Every child points back to the report passed in, not to a copy.
                    check.Meldunek = meldunek; // ustaw persistent fields
                    // The list keeps the same object that was just filled and linked. Nothing is
                    // copied between the reader and the list.
                    checkList.Add(check);
                }

                // The list is returned but is not stored in meldunek.CheckList. Where the result
                // goes is up to the caller.
                return checkList;
            }
            finally
            {
                // The reader is null only if GetReader never returned.
                if (rdr != null)
                    rdr.Dispose();

                // The command is disposed after the reader that was created from it.
                cmd.Dispose();
                // The connection goes last. This method makes it no part of any save transaction.
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobiera listę obiektów <see cref="MeldunekKierDz"/>.
        /// </summary>
        /// <param name="meldunek">
        /// Obiekt reprezentujący meldunek, dla którego chcemy pobrać
        /// dodatkowe dane.
        /// </param>
        /// <returns>Obiekt <see cref="MeldunekKierDz"/></returns>
        public List<MeldunekKierDz> GetKierDzList(Meldunek meldunek)
        {
            // This table links to the report through id_meldunek, not meldunek_id. The ONZ and
            // injured-person queries below use the same column. Only live rows are loaded, and an
            // empty list is returned when none exist.
            const string SQL_SELECT_MELDUNEK_KIER_DZ =
                "/* SWD:MeldunekDAOImpl */ SELECT * FROM swd_rep_meldunek_kier_dz WHERE id_meldunek = @id AND f_deleted = 'N'";

            // This is a separate connection from the other Get... methods. Calls made one after
            // another do not share a transaction or a snapshot of the data.
            IDbConnection conn = DBAccess.GetConnection();
            // cmd starts as null so that it is in scope for the finally block below.
            IDbCommand cmd = null;
            // rdr stays null when a step before GetReader throws, and the finally block checks for
            // that.
            IDataReader rdr = null;

            // The try encloses both the query and the loop, so a failure while mapping a row still
            // reaches the finally block.
            try
            {
                // The constant SQL filters on id_meldunek and f_deleted. Only the id is supplied
                // at run time.
                cmd = DBAccess.GetCommand(conn, SQL_SELECT_MELDUNEK_KIER_DZ);
                // meldunek.Id is bound as Int64 under the name "id", to match @id in the text.
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                // The reader is used only inside this method and is disposed in finally.
                rdr = DBAccess.GetReader(cmd);
                // The list is created before any row is read. When the loop never runs, it is
                // returned as it is.
                List<MeldunekKierDz> kierDzList = new List<MeldunekKierDz>();

                // Example: two live rows for id 15 make two passes, and the list ends with Count
                // 2.
                while (rdr.Read())
                {
                    // A new MeldunekKierDz is built for each row, so one row's values never leak
                    // into the next.
                    MeldunekKierDz obj = new MeldunekKierDz();
                    // With no suffix, the columns are read under the names SELECT * gives them.
                    obj.Read(rdr);
                    // Each child gets the same Meldunek instance that was passed in, as its parent
                    // link.
                    obj.Meldunek = meldunek; // ustaw persistent fields
                    // Objects are appended in reader order. Without ORDER BY in the SQL, that
                    // order is not fixed by this code.
                    kierDzList.Add(obj);
                }

                // The result is not assigned to meldunek.KierDzList. UpdateNet and Delete work
                // from KierDzList, so a caller that wants these rows saved or deleted must put the
                // list there.
                return kierDzList;
            }
            finally
            {
                // This is null only if the query never produced a reader.
                if (rdr != null)
                    rdr.Dispose();

                // The command is disposed before its connection.
                cmd.Dispose();
                // The connection is released last, whether the method returned or threw.
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobiera listę obiektów <see cref="MeldunekONZ"/>.
        /// </summary>
        /// <param name="meldunek">
        /// Obiekt reprezentujący meldunek, dla którego chcemy pobrać
        /// dodatkowe dane.
        /// </param>
        /// <returns>Obiekt <see cref="MeldunekONZ"/></returns>
        public List<MeldunekONZ> GetOnzList(Meldunek meldunek)
        {
            // Same pattern as GetKierDzList. The result is an empty list when the report has no
            // live rows.
            const string SQL_SELECT_MELDUNEK_ONZ =
                "/* SWD:MeldunekDAOImpl */ SELECT * FROM swd_rep_meldunek_onz WHERE id_meldunek = @id AND f_deleted = 'N'";

            // Again a connection of its own: the ONZ rows are read independently of any other load
            // of the same Meldunek.
            IDbConnection conn = DBAccess.GetConnection();
            // cmd starts as null so that the finally block can refer to it.
            IDbCommand cmd = null;
            // rdr starts as null and is tested in finally before it is disposed.
            IDataReader rdr = null;

            // The query and the loop both sit inside this try.
            try
            {
                // The SQL filters on id_meldunek, the same link column used by the KierDz and
                // Ranni queries.
                cmd = DBAccess.GetCommand(conn, SQL_SELECT_MELDUNEK_ONZ);
                // meldunek.Id is bound as Int64. A null meldunek fails here with an exception
                // before any SQL is sent.
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                // The reader is read forward only, once, in the loop below.
                rdr = DBAccess.GetReader(cmd);
                // The list begins empty and grows by one entry per row.
                List<MeldunekONZ> onzList = new List<MeldunekONZ>();

                // Example: with no live ONZ rows the loop body never runs and the returned list
                // has Count 0.
                while (rdr.Read())
                {
                    // One new MeldunekONZ is created per row.
                    MeldunekONZ obj = new MeldunekONZ();
                    // The mapping uses the unaliased column names from SELECT *.
                    obj.Read(rdr);
                    // The back link to the parent points at the same Meldunek object for every
                    // entry.
                    obj.Meldunek = meldunek; // ustaw persistent fields
                    // Entries keep the order in which the reader produced them.
                    onzList.Add(obj);
                }

                // The list is not stored in meldunek.OnzList. UpdateNet and Delete look only at
                // OnzList, so the caller must set it there.
                return onzList;
            }
            finally
            {
                // This guards against a failure before the reader existed.
                if (rdr != null)
                    rdr.Dispose();

                // The command goes before the connection.
                cmd.Dispose();
                // The connection is released at the end of each call, on success and on failure.
                conn.Dispose();
            }
        }

        /// <summary>
        /// Pobiera obiekt <see cref="MeldunekRanni"/>.
        /// </summary>
        /// <param name="meldunek">
        /// Obiekt reprezentujący meldunek, dla którego chcemy pobrać
        /// dodatkowe dane.
        /// </param>
        /// <returns>Obiekt <see cref="MeldunekRanni"/></returns>
        public List<MeldunekRanni> GetRanniList(Meldunek meldunek)
        {
            // Same pattern as GetKierDzList, for the injured-person rows.
            const string SQL_SELECT_MELDUNEK_RANNI =
                "/* SWD:MeldunekDAOImpl */ SELECT * FROM swd_rep_meldunek_ranni WHERE id_meldunek = @id AND f_deleted = 'N'";

            // This query also gets a fresh connection, so it runs outside any transaction used for
            // saving.
            IDbConnection conn = DBAccess.GetConnection();
            // cmd starts as null so that it is visible in finally.
            IDbCommand cmd = null;
            // rdr stays null until GetReader returns.
            IDataReader rdr = null;

            // Both the reading and the building of the list are protected by the finally block.
            try
            {
                // The SQL filters on id_meldunek and on f_deleted = 'N', both fixed in the
                // constant text.
                cmd = DBAccess.GetCommand(conn, SQL_SELECT_MELDUNEK_RANNI);
                // The id is bound as Int64, matching the other Get... methods.
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                // The reader is disposed in finally and is never returned.
                rdr = DBAccess.GetReader(cmd);
                // The list is created empty. A Meldunek with no live injured-person rows gets it
                // back with Count 0.
                List<MeldunekRanni> ranniList = new List<MeldunekRanni>();

                // The loop makes one pass per returned row, in reader order.
                while (rdr.Read())
                {
                    // A new MeldunekRanni is built for each row.
                    MeldunekRanni obj = new MeldunekRanni();
                    // With no suffix, the columns are read as named by SELECT *.
                    obj.Read(rdr);
                    // Every entry points back to the argument meldunek.
                    obj.Meldunek = meldunek; // ustaw persistent fields
                    // The same object that was just filled is added to the list.
                    ranniList.Add(obj);
                }

                // This does not set meldunek.RanniList. UpdateNet saves and Delete removes only
                // the objects found in RanniList.
                return ranniList;
            }
            finally
            {
                // The reader is null only if GetReader did not return.
                if (rdr != null)
                    rdr.Dispose();

                // The command is disposed before the connection.
                cmd.Dispose();
                // The connection is released last.
                conn.Dispose();
            }
        }

        /// <exclude/>
        public override bool Read(Meldunek o)
        {
            // This overload runs its own query. The other Read override only maps a row that the
            // caller has already positioned, so that override is usable inside this loop and from
            // other queries built on MeldunekSELECT and MeldunekFROM.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                #region SQL
                // This repeats MeldunekSQL with a WHERE on the report id. The column list, the
                // aliases and the join must stay the same as in MeldunekSQL, MeldunekSELECT and
                // MeldunekFROM.
                const string SQL = 
                    "/* SWD:MeldunekDAOImpl */ " +
                    "SELECT\r\n" +
"                M.ID AS ID_1,\r\n" +
"                M.F_PRELIMINARY AS F_PRELIMINARY_1,\r\n" +
"                M.F_SKETCH AS F_SKETCH_1,\r\n" +
"                M.PARENT_SKETCH_ID AS PARENT_SKETCH_ID_1,\r\n" +
"                M.OU_ID AS OU_ID_1,\r\n" +
"                M.OPERATION_TYPE AS OPERATION_TYPE_1,\r\n" +
"                M.INCIDENT_ID AS INCIDENT_ID_1,\r\n" +
"                M.NR_JRG AS NR_JRG_1,\r\n" +
"                M.NR_MELD AS NR_MELD_1,\r\n" +
"                M.DL_GEOGR AS DL_GEOGR_1,\r\n" +
"                M.SZ_GEOGR AS SZ_GEOGR_1,\r\n" +
"                M.F_BEZ_JOP AS F_BEZ_JOP_1,\r\n" +
"                M.RODZAJ AS RODZAJ_1,\r\n" +
"                M.AF AS AF_1,\r\n" +
"                M.POZ_WLK AS POZ_WLK_1,\r\n" +
"                M.MZ_WLK AS MZ_WLK_1,\r\n" +
"                M.F_POZ_LAS_1 AS F_POZ_LAS_1_1,\r\n" +
"                M.F_POZ_LAS_2 AS F_POZ_LAS_2_1,\r\n" +
"                M.F_POZ_LAS_3 AS F_POZ_LAS_3_1,\r\n" +
"                M.F_POZ_LAS_4 AS F_POZ_LAS_4_1,\r\n" +
"                M.F_MZ_RODZ_1 AS F_MZ_RODZ_1_1,\r\n" +
"                M.F_MZ_RODZ_2 AS F_MZ_RODZ_2_1,\r\n" +
"                M.F_MZ_RODZ_3 AS F_MZ_RODZ_3_1,\r\n" +
"                M.F_MZ_RODZ_4 AS F_MZ_RODZ_4_1,\r\n" +
"                M.F_MZ_RODZ_5 AS F_MZ_RODZ_5_1,\r\n" +
"                M.F_MZ_RODZ_6 AS F_MZ_RODZ_6_1,\r\n" +
"                M.F_MZ_RODZ_7 AS F_MZ_RODZ_7_1,\r\n" +
"                M.F_MZ_RODZ_8 AS F_MZ_RODZ_8_1,\r\n" +
"                M.F_MZ_RODZ_9 AS F_MZ_RODZ_9_1,\r\n" +
"                M.F_MZ_RODZ_10 AS F_MZ_RODZ_10_1,\r\n" +
"                M.F_MZ_RODZ_11 AS F_MZ_RODZ_11_1,\r\n" +
"                M.F_MZ_RODZ_12 AS F_MZ_RODZ_12_1,\r\n" +
"                M.F_MZ_RODZ_13 AS F_MZ_RODZ_13_1,\r\n" +
"                M.F_MZ_RODZ_14 AS F_MZ_RODZ_14_1,\r\n" +
"                M.ID_GMINY AS ID_GMINY_1,\r\n" +
"                M.MIEJSCOWOSC AS MIEJSCOWOSC_1,\r\n" +
"                M.ULICA AS ULICA_1,\r\n" +
"                M.DOM AS DOM_1,\r\n" +
"                M.LOKAL AS LOKAL_1,\r\n" +
"                M.OBIEKT AS OBIEKT_1,\r\n" +
"                M.LOC_ROAD_NUMBER AS LOC_ROAD_NUMBER_1,\r\n" +
"                M.LOC_ROAD_CHAINAGE AS LOC_ROAD_CHAINAGE_1,\r\n" +
"                M.CPR_EVENT_ID AS CPR_EVENT_ID_1,\r\n" +
"                M.WLASCICIEL AS WLASCICIEL_1,\r\n" +
"                M.PERSONAL_DATA_COLLECT_OK AS PERSONAL_DATA_COLLECT_OK_1,\r\n" +
"                M.PERSONAL_DATA_AGREEMENT AS PERSONAL_DATA_AGREEMENT_1,\r\n" +
"                M.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_1,\r\n" +
"                M.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_1,\r\n" +
"                M.DATA_ZAU AS DATA_ZAU_1,\r\n" +
"                M.DATA_LOK AS DATA_LOK_1,\r\n" +
"                M.DATA_USU AS DATA_USU_1,\r\n" +
"                M.KILOM_1 AS KILOM_1_1,\r\n" +
"                M.DATA_ZGL AS DATA_ZGL_1,\r\n" +
"                M.DATA_DOJ AS DATA_DOJ_1,\r\n" +
"                M.DATA_POW AS DATA_POW_1,\r\n" +
"                M.SUM_CZAS AS SUM_CZAS_1,\r\n" +
"                M.F_RODZ_ZAUW_1 AS F_RODZ_ZAUW_1_1,\r\n" +
"                M.F_RODZ_ZAUW_2 AS F_RODZ_ZAUW_2_1,\r\n" +
"                M.F_RODZ_ZAUW_3 AS F_RODZ_ZAUW_3_1,\r\n" +
"                M.F_RODZ_ZAUW_4 AS F_RODZ_ZAUW_4_1,\r\n" +
"                M.F_RODZ_ZAUW_5 AS F_RODZ_ZAUW_5_1,\r\n" +
"                M.F_RODZ_ZAUW_6 AS F_RODZ_ZAUW_6_1,\r\n" +
"                M.F_RODZ_ZGL_1 AS F_RODZ_ZGL_1_1,\r\n" +
"                M.F_RODZ_ZGL_2 AS F_RODZ_ZGL_2_1,\r\n" +
"                M.F_RODZ_ZGL_3 AS F_RODZ_ZGL_3_1,\r\n" +
"                M.F_RODZ_ZGL_4 AS F_RODZ_ZGL_4_1,\r\n" +
"                M.F_RODZ_ZGL_5 AS F_RODZ_ZGL_5_1,\r\n" +
"                M.JRG_S AS JRG_S_1,\r\n" +
"                M.JRG_LUDZ AS JRG_LUDZ_1,\r\n" +
"                M.OSPK_S AS OSPK_S_1,\r\n" +
"                M.OSPK_LUDZ AS OSPK_LUDZ_1,\r\n" +
"                M.OSP_S AS OSP_S_1,\r\n" +
"                M.OSP_LUDZ AS OSP_LUDZ_1,\r\n" +
"                M.GSP_S AS GSP_S_1,\r\n" +
"                M.GSP_LUDZ AS GSP_LUDZ_1,\r\n" +
"                M.ZSP_S AS ZSP_S_1,\r\n" +
"                M.ZSP_LUDZ AS ZSP_LUDZ_1,\r\n" +
"                M.ZSR_S AS ZSR_S_1,\r\n" +
"                M.ZSR_LUDZ AS ZSR_LUDZ_1,\r\n" +
"                M.INNE_S AS INNE_S_1,\r\n" +
"                M.INNE_LUDZ AS INNE_LUDZ_1,\r\n" +
"                M.PR_SP AS PR_SP_1,\r\n" +
"                M.PR_LUDZ AS PR_LUDZ_1,\r\n" +
"                M.PE_SP AS PE_SP_1,\r\n" +
"                M.PE_LUDZ AS PE_LUDZ_1,\r\n" +
"                M.PG_SP AS PG_SP_1,\r\n" +
"                M.PG_LUDZ AS PG_LUDZ_1,\r\n" +
"                M.SL_SP AS SL_SP_1,\r\n" +
"                M.SL_LUDZ AS SL_LUDZ_1,\r\n" +
"                M.WOJ_SP AS WOJ_SP_1,\r\n" +
"                M.WOJ_LUDZ AS WOJ_LUDZ_1,\r\n" +
"                M.PP_SP AS PP_SP_1,\r\n" +
"                M.PP_LUDZ AS PP_LUDZ_1,\r\n" +
"                M.SM_SP AS SM_SP_1,\r\n" +
"                M.SM_LUDZ AS SM_LUDZ_1,\r\n" +
"                M.OS_SP AS OS_SP_1,\r\n" +
"                M.OS_LUDZ AS OS_LUDZ_1,\r\n" +
"                M.IN_SP AS IN_SP_1,\r\n" +
"                M.IN_LUDZ AS IN_LUDZ_1,\r\n" +
"                M.SG_L AS SG_L_1,\r\n" +
"                M.SG_S AS SG_S_1,\r\n" +
"                M.SG_C AS SG_C_1,\r\n" +
"                M.SG_P AS SG_P_1,\r\n" +
"                M.SG_IN AS SG_IN_1,\r\n" +
"                M.SS_SD AS SS_SD_1,\r\n" +
"                M.SS_SH AS SS_SH_1,\r\n" +
"                M.SS_SW AS SS_SW_1,\r\n" +
"                M.SS_SRD AS SS_SRD_1,\r\n" +
"                M.SS_SRT AS SS_SRT_1,\r\n" +
"                M.SS_SPGAZ AS SS_SPGAZ_1,\r\n" +
"                M.SS_SRW AS SS_SRW_1,\r\n" +
"                M.SS_SRCHEM AS SS_SRCHEM_1,\r\n" +
"                M.SS_ON AS SS_ON_1,\r\n" +
"                M.SS_SDL AS SS_SDL_1,\r\n" +
"                M.SS_SOP AS SS_SOP_1,\r\n" +
"                M.SS_SRMED AS SS_SRMED_1,\r\n" +
"                M.SS_IN AS SS_IN_1,\r\n" +
"                M.SS_PLYW AS SS_PLYW_1,\r\n" +
"                M.SS_LOT AS SS_LOT_1,\r\n" +
"                M.SS_ZRZUT AS SS_ZRZUT_1,\r\n" +
"                M.L_CYS_W AS L_CYS_W_1,\r\n" +
"                M.L_CYS_P AS L_CYS_P_1,\r\n" +
"                M.L_AUTOB AS L_AUTOB_1,\r\n" +
"                M.L_KARETKI AS L_KARETKI_1,\r\n" +
"                M.L_S_CIEZ AS L_S_CIEZ_1,\r\n" +
"                M.L_S_OSOB AS L_S_OSOB_1,\r\n" +
"                M.L_SP_KOP AS L_SP_KOP_1,\r\n" +
"                M.L_DZWIG AS L_DZWIG_1,\r\n" +
"                M.L_PLYW AS L_PLYW_1,\r\n" +
"                M.L_INNE AS L_INNE_1,\r\n" +
"                M.IL1 AS IL1_1,\r\n" +
"                M.IL2 AS IL2_1,\r\n" +
"                M.IL3 AS IL3_1,\r\n" +
"                M.F_RODZ_DZ_LO_1 AS F_RODZ_DZ_LO_1_1,\r\n" +
"                M.F_RODZ_DZ_LO_2 AS F_RODZ_DZ_LO_2_1,\r\n" +
"                M.F_RODZ_DZ_LO_3 AS F_RODZ_DZ_LO_3_1,\r\n" +
"                M.F_RODZ_DZ_LO_4 AS F_RODZ_DZ_LO_4_1,\r\n" +
"                M.F_RODZ_DZ_LO_5 AS F_RODZ_DZ_LO_5_1,\r\n" +
"                M.F_RODZ_DZ_LO_6 AS F_RODZ_DZ_LO_6_1,\r\n" +
"                M.F_RODZ_DZ_LO_7 AS F_RODZ_DZ_LO_7_1,\r\n" +
"                M.F_RODZ_DZ_LO_8 AS F_RODZ_DZ_LO_8_1,\r\n" +
"                M.F_RODZ_DZ_LO_9 AS F_RODZ_DZ_LO_9_1,\r\n" +
"                M.F_RODZ_DZ_LO_10 AS F_RODZ_DZ_LO_10_1,\r\n" +
"                M.F_RODZ_DZ_LO_11 AS F_RODZ_DZ_LO_11_1,\r\n" +
"                M.F_RODZ_DZ_LO_12 AS F_RODZ_DZ_LO_12_1,\r\n" +
"                M.F_RODZ_DZ_LO_13 AS F_RODZ_DZ_LO_13_1,\r\n" +
"                M.F_RODZ_DZ_LO_14 AS F_RODZ_DZ_LO_14_1,\r\n" +
"                M.F_RODZ_DZ_LO_15 AS F_RODZ_DZ_LO_15_1,\r\n" +
"                M.F_RODZ_DZ_LO_16 AS F_RODZ_DZ_LO_16_1,\r\n" +
"                M.F_RODZ_DZ_LO_17 AS F_RODZ_DZ_LO_17_1,\r\n" +
"                M.F_RODZ_DZ_LO_18 AS F_RODZ_DZ_LO_18_1,\r\n" +
"                M.F_RODZ_DZ_LO_19 AS F_RODZ_DZ_LO_19_1,\r\n" +
"                M.F_RODZ_DZ_LO_20 AS F_RODZ_DZ_LO_20_1,\r\n" +
"                M.F_RODZ_DZ_LO_21 AS F_RODZ_DZ_LO_21_1,\r\n" +
"                M.F_RODZ_DZ_LO_22 AS F_RODZ_DZ_LO_22_1,\r\n" +
"                M.F_RODZ_DZ_LO_23 AS F_RODZ_DZ_LO_23_1,\r\n" +
"                M.F_RODZ_DZ_LO_24 AS F_RODZ_DZ_LO_24_1,\r\n" +
"                M.F_RODZ_DZ_LO_25 AS F_RODZ_DZ_LO_25_1,\r\n" +
"                M.F_RODZ_DZ_LO_26 AS F_RODZ_DZ_LO_26_1,\r\n" +
"                M.F_RODZ_DZ_LO_27 AS F_RODZ_DZ_LO_27_1,\r\n" +
"                M.F_RODZ_DZ_LO_28 AS F_RODZ_DZ_LO_28_1,\r\n" +
"                M.F_RODZ_DZ_LO_29 AS F_RODZ_DZ_LO_29_1,\r\n" +
"                M.F_RODZ_DZ_LO_30 AS F_RODZ_DZ_LO_30_1,\r\n" +
"                M.F_RODZ_DZ_LO_31 AS F_RODZ_DZ_LO_31_1,\r\n" +
"                M.F_RODZ_DZ_LO_32 AS F_RODZ_DZ_LO_32_1,\r\n" +
"                M.F_RODZ_DZ_HI_1 AS F_RODZ_DZ_HI_1_1,\r\n" +
"                M.F_RODZ_DZ_HI_2 AS F_RODZ_DZ_HI_2_1,\r\n" +
"                M.F_RODZ_DZ_HI_3 AS F_RODZ_DZ_HI_3_1,\r\n" +
"                M.F_RODZ_DZ_HI_4 AS F_RODZ_DZ_HI_4_1,\r\n" +
"                M.F_RODZ_DZ_HI_5 AS F_RODZ_DZ_HI_5_1,\r\n" +
"                M.F_RODZ_DZ_HI_6 AS F_RODZ_DZ_HI_6_1,\r\n" +
"                M.F_RODZ_DZ_HI_7 AS F_RODZ_DZ_HI_7_1,\r\n" +
"                M.F_RODZ_DZ_HI_8 AS F_RODZ_DZ_HI_8_1,\r\n" +
"                M.F_RODZ_DZ_HI_9 AS F_RODZ_DZ_HI_9_1,\r\n" +
"                M.F_RODZ_DZ_HI_10 AS F_RODZ_DZ_HI_10_1,\r\n" +
"                M.F_RODZ_DZ_HI_11 AS F_RODZ_DZ_HI_11_1,\r\n" +
"                M.F_RODZ_DZ_HI_12 AS F_RODZ_DZ_HI_12_1,\r\n" +
"                M.F_UZYT_SP_1 AS F_UZYT_SP_1_1,\r\n" +
"                M.F_UZYT_SP_2 AS F_UZYT_SP_2_1,\r\n" +
"                M.F_UZYT_SP_3 AS F_UZYT_SP_3_1,\r\n" +
"                M.F_UZYT_SP_4 AS F_UZYT_SP_4_1,\r\n" +
"                M.F_UZYT_SP_5 AS F_UZYT_SP_5_1,\r\n" +
"                M.F_UZYT_SP_6 AS F_UZYT_SP_6_1,\r\n" +
"                M.F_UZYT_SP_7 AS F_UZYT_SP_7_1,\r\n" +
"                M.F_UZYT_SP_8 AS F_UZYT_SP_8_1,\r\n" +
"                M.F_UZYT_SP_9 AS F_UZYT_SP_9_1,\r\n" +
"                M.F_UZYT_SP_10 AS F_UZYT_SP_10_1,\r\n" +
"                M.F_UZYT_SP_11 AS F_UZYT_SP_11_1,\r\n" +
"                M.F_UZYT_SP_12 AS F_UZYT_SP_12_1,\r\n" +
"                M.F_UZYT_SP_13 AS F_UZYT_SP_13_1,\r\n" +
"                M.F_UZYT_SP_14 AS F_UZYT_SP_14_1,\r\n" +
"                M.F_UZYT_SP_15 AS F_UZYT_SP_15_1,\r\n" +
"                M.F_UZYT_SP_16 AS F_UZYT_SP_16_1,\r\n" +
"                M.F_UZYT_SP_17 AS F_UZYT_SP_17_1,\r\n" +
"                M.F_UZYT_SP_18 AS F_UZYT_SP_18_1,\r\n" +
"                M.F_UZYT_SP_19 AS F_UZYT_SP_19_1,\r\n" +
"                M.F_UZYT_SP_20 AS F_UZYT_SP_20_1,\r\n" +
"                M.F_UZYT_SP_21 AS F_UZYT_SP_21_1,\r\n" +
"                M.F_UZYT_SP_22 AS F_UZYT_SP_22_1,\r\n" +
"                M.F_UZYT_SP_23 AS F_UZYT_SP_23_1,\r\n" +
"                M.F_UZYT_SP_24 AS F_UZYT_SP_24_1,\r\n" +
"                M.F_UZYT_SP_25 AS F_UZYT_SP_25_1,\r\n" +
"                M.F_UZYT_SP_26 AS F_UZYT_SP_26_1,\r\n" +
"                M.F_UZYT_SP_27 AS F_UZYT_SP_27_1,\r\n" +
"                M.F_UZYT_SP_28 AS F_UZYT_SP_28_1,\r\n" +
"                M.F_UZYT_SP_29 AS F_UZYT_SP_29_1,\r\n" +
"                M.F_UZYT_SP_30 AS F_UZYT_SP_30_1,\r\n" +
"                M.F_UZYT_SP_31 AS F_UZYT_SP_31_1,\r\n" +
"                M.F_UZYT_SP_32 AS F_UZYT_SP_32_1,\r\n" +
"                M.F_MIEJ_DZ_1 AS F_MIEJ_DZ_1_1,\r\n" +
"                M.F_MIEJ_DZ_2 AS F_MIEJ_DZ_2_1,\r\n" +
"                M.F_MIEJ_DZ_3 AS F_MIEJ_DZ_3_1,\r\n" +
"                M.F_MIEJ_DZ_4 AS F_MIEJ_DZ_4_1,\r\n" +
"                M.F_MIEJ_DZ_5 AS F_MIEJ_DZ_5_1,\r\n" +
"                M.F_MIEJ_DZ_6 AS F_MIEJ_DZ_6_1,\r\n" +
"                M.F_MIEJ_DZ_7 AS F_MIEJ_DZ_7_1,\r\n" +
"                M.F_MIEJ_DZ_8 AS F_MIEJ_DZ_8_1,\r\n" +
"                M.F_MIEJ_DZ_9 AS F_MIEJ_DZ_9_1,\r\n" +
"                M.F_MIEJ_DZ_10 AS F_MIEJ_DZ_10_1,\r\n" +
"                M.F_MIEJ_DZ_11 AS F_MIEJ_DZ_11_1,\r\n" +
"                M.IL_P_WOD AS IL_P_WOD_1,\r\n" +
"                M.IL_P_PROSZ AS IL_P_PROSZ_1,\r\n" +
"                M.IL_P_PIAN AS IL_P_PIAN_1,\r\n" +
"                M.IL_P_PIANC AS IL_P_PIANC_1,\r\n" +
"                M.IL_P_PIANS AS IL_P_PIANS_1,\r\n" +
"                M.IL_P_PIANL AS IL_P_PIANL_1,\r\n" +
"                M.ZUZ_WODY AS ZUZ_WODY_1,\r\n" +
"                M.ZUZ_PIANY AS ZUZ_PIANY_1,\r\n" +
"                M.ZUZ_NEUT AS ZUZ_NEUT_1,\r\n" +
"                M.ZUZ_SORB AS ZUZ_SORB_1,\r\n" +
"                M.F_HYDRANT_1 AS F_HYDRANT_1_1,\r\n" +
"                M.F_HYDRANT_2 AS F_HYDRANT_2_1,\r\n" +
"                M.F_HYDRANT_3 AS F_HYDRANT_3_1,\r\n" +
"                M.F_HYDRANT_4 AS F_HYDRANT_4_1,\r\n" +
"                M.F_WYBUCH_1 AS F_WYBUCH_1_1,\r\n" +
"                M.F_WYBUCH_2 AS F_WYBUCH_2_1,\r\n" +
"                M.F_WYBUCH_3 AS F_WYBUCH_3_1,\r\n" +
"                M.POMOC_ALL AS POMOC_ALL_1,\r\n" +
"                M.POMOC_PSP AS POMOC_PSP_1,\r\n" +
"                M.POMOC_SZP AS POMOC_SZP_1,\r\n" +
"                M.POMOC_EWA AS POMOC_EWA_1,\r\n" +
"                M.WYP_RAT_S AS WYP_RAT_S_1,\r\n" +
"                M.WYP_RAT_R AS WYP_RAT_R_1,\r\n" +
"                M.WYP_PSP_S AS WYP_PSP_S_1,\r\n" +
"                M.WYP_PSP_R AS WYP_PSP_R_1,\r\n" +
"                M.WYP_INNI_S AS WYP_INNI_S_1,\r\n" +
"                M.WYP_INNI_R AS WYP_INNI_R_1,\r\n" +
"                M.WYP_DZ_S AS WYP_DZ_S_1,\r\n" +
"                M.WYP_DZ_R AS WYP_DZ_R_1,\r\n" +
"                M.WLK_POW AS WLK_POW_1,\r\n" +
"                M.WLK_KUB AS WLK_KUB_1,\r\n" +
"                M.WLK_OB_DL AS WLK_OB_DL_1,\r\n" +
"                M.WLK_OB_SZ AS WLK_OB_SZ_1,\r\n" +
"                M.WLK_OB_WY AS WLK_OB_WY_1,\r\n" +
"                M.STRATY AS STRATY_1,\r\n" +
"                M.STRATY_BUD AS STRATY_BUD_1,\r\n" +
"                M.URATOWANO AS URATOWANO_1,\r\n" +
"                M.KOD_PRZ_ID AS KOD_PRZ_ID_1,\r\n" +
"                M.IBL_CAT_ID AS IBL_CAT_ID_1,\r\n" +
"                M.OPIS_PRZ AS OPIS_PRZ_1,\r\n" +
"                M.F_INST_1 AS F_INST_1_1,\r\n" +
"                M.F_INST_2 AS F_INST_2_1,\r\n" +
"                M.F_INST_3 AS F_INST_3_1,\r\n" +
"                M.F_INST_4 AS F_INST_4_1,\r\n" +
"                M.F_INST_5 AS F_INST_5_1,\r\n" +
"                M.F_INST_6 AS F_INST_6_1,\r\n" +
"                M.F_INST_7 AS F_INST_7_1,\r\n" +
"                M.F_INST_8 AS F_INST_8_1,\r\n" +
"                M.F_INST_9 AS F_INST_9_1,\r\n" +
"                M.F_INST_10 AS F_INST_10_1,\r\n" +
"                M.F_INST_11 AS F_INST_11_1,\r\n" +
"                M.F_INST_12 AS F_INST_12_1,\r\n" +
"                M.F_INST_13 AS F_INST_13_1,\r\n" +
"                M.F_INST_14 AS F_INST_14_1,\r\n" +
"                M.F_INST_15 AS F_INST_15_1,\r\n" +
"                M.F_OPIS_OB_1 AS F_OPIS_OB_1_1,\r\n" +
"                M.F_OPIS_OB_2 AS F_OPIS_OB_2_1,\r\n" +
"                M.F_OPIS_OB_3 AS F_OPIS_OB_3_1,\r\n" +
"                M.F_OPIS_OB_4 AS F_OPIS_OB_4_1,\r\n" +
"                M.F_OPIS_OB_5 AS F_OPIS_OB_5_1,\r\n" +
"                M.F_OPIS_OB_6 AS F_OPIS_OB_6_1,\r\n" +
"                M.F_OPIS_OB_7 AS F_OPIS_OB_7_1,\r\n" +
"                M.F_DOST_1 AS F_DOST_1_1,\r\n" +
"                M.F_DOST_2 AS F_DOST_2_1,\r\n" +
"                M.F_DOST_3 AS F_DOST_3_1,\r\n" +
"                M.F_DOST_4 AS F_DOST_4_1,\r\n" +
"                M.F_DOST_5 AS F_DOST_5_1,\r\n" +
"                M.F_DOST_6 AS F_DOST_6_1,\r\n" +
"                M.F_ZABYTEK AS F_ZABYTEK_1,\r\n" +
"                M.SPORZADZIL_IMIE AS SPORZADZIL_IMIE_1,\r\n" +
"                M.SPORZADZIL_NAZWISKO AS SPORZADZIL_NAZWISKO_1,\r\n" +
"                M.SPORZADZIL_BSIS_ID AS SPORZADZIL_BSIS_ID_1,\r\n" +
"                M.SPORZADZIL_ST_CAT_ID AS SPORZADZIL_ST_CAT_ID_1,\r\n" +
"                M.MIEJSCE1 AS MIEJSCE1_1,\r\n" +
"                M.DATA AS DATA_1,\r\n" +
"                M.DATA_WPR AS DATA_WPR_1,\r\n" +
"                M.WPROWADZIL_IMIE AS WPROWADZIL_IMIE_1,\r\n" +
"                M.WPROWADZIL_NAZWISKO AS WPROWADZIL_NAZWISKO_1,\r\n" +
"                M.WPROWADZIL_BSIS_ID AS WPROWADZIL_BSIS_ID_1,\r\n" +
"                M.WPROWADZIL_ST_CAT_ID AS WPROWADZIL_ST_CAT_ID_1,\r\n" +
"                M.POWOD_USUNIECIA AS POWOD_USUNIECIA_1,\r\n" +
"                M.DRUK AS DRUK_1,\r\n" +
"                M.ID_MELD_OLD AS ID_MELD_OLD_1,\r\n" +
"                M.WOP_S AS WOP_S_1,\r\n" +
"                M.WOP_LUDZ AS WOP_LUDZ_1,\r\n" +
"                M.WOPR_SP AS WOPR_SP_1,\r\n" +
"                M.WOPR_LUDZ AS WOPR_LUDZ_1,\r\n" +
"                M.GOPR_SP AS GOPR_SP_1,\r\n" +
"                M.GOPR_LUDZ AS GOPR_LUDZ_1,\r\n" +
"                M.GS_CHEM_EKO_S AS GS_CHEM_EKO_S_1,\r\n" +
"                M.GS_CHEM_EKO_LUDZ AS GS_CHEM_EKO_LUDZ_1,\r\n" +
"                M.GS_WYS_S AS GS_WYS_S_1,\r\n" +
"                M.GS_WYS_LUDZ AS GS_WYS_LUDZ_1,\r\n" +
"                M.GS_POSZ_S AS GS_POSZ_S_1,\r\n" +
"                M.GS_POSZ_LUDZ AS GS_POSZ_LUDZ_1,\r\n" +
"                M.GS_WOD_NUR_S AS GS_WOD_NUR_S_1,\r\n" +
"                M.GS_WOD_NUR_LUDZ AS GS_WOD_NUR_LUDZ_1,\r\n" +
"                M.GS_INNE_S AS GS_INNE_S_1,\r\n" +
"                M.GS_INNE_LUDZ AS GS_INNE_LUDZ_1,\r\n" +
"                M.GO_KW_S AS GO_KW_S_1,\r\n" +
"                M.GO_KW_LUDZ AS GO_KW_LUDZ_1,\r\n" +
"                M.GO_KP_S AS GO_KP_S_1,\r\n" +
"                M.GO_KP_LUDZ AS GO_KP_LUDZ_1,\r\n" +
"                M.L_MOTORY AS L_MOTORY_1,\r\n" +
"                M.L_RADIOWOZY AS L_RADIOWOZY_1,\r\n" +
"                M.ZUZ_PROSZKU AS ZUZ_PROSZKU_1,\r\n" +
"                M.ZUZ_WODY_HZ AS ZUZ_WODY_HZ_1,\r\n" +
"                M.ZUZ_WODY_ZS AS ZUZ_WODY_ZS_1,\r\n" +
"                M.ZUZ_WODY_ZN AS ZUZ_WODY_ZN_1,\r\n" +
"                M.ZUZ_WODY_RZEKI AS ZUZ_WODY_RZEKI_1,\r\n" +
"                M.F_ADR AS F_ADR_1,\r\n" +
"                M.ZL AS ZL_1,\r\n" +
"                M.DZIAL_1_CAT_ID AS DZIAL_1_CAT_ID_1,\r\n" +
"                M.DZIAL_2_CAT_ID AS DZIAL_2_CAT_ID_1,\r\n" +
"                M.KOD_WL_1_CAT_ID AS KOD_WL_1_CAT_ID_1,\r\n" +
"                M.KOD_WL_2_CAT_ID AS KOD_WL_2_CAT_ID_1,\r\n" +
"                M.NO_ERRORS AS NO_ERRORS_1,\r\n" +
"                M.NO_WARNINGS AS NO_WARNINGS_1,\r\n" +
"                M.ERRORS AS ERRORS_1,\r\n" +
"                M.WARNINGS AS WARNINGS_1,\r\n" +
"                M.DATA_VERSION AS DATA_VERSION_1,\r\n" +
"                M.DATA_METADATA AS DATA_METADATA_1,\r\n" +
"                M.REC_VER_NO AS REC_VER_NO_1,\r\n" +
"                M.CREATED AS CREATED_1,\r\n" +
"                M.CREATOR_ID AS CREATOR_ID_1,\r\n" +
"                M.MODIFIED AS MODIFIED_1,\r\n" +
"                M.MODIFIER_ID AS MODIFIER_ID_1,\r\n" +
"                M.F_DELETED AS F_DELETED_1,\r\n" +
"                M.REC_OWNER AS REC_OWNER_1,\r\n" +
"                M.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,\r\n" +
"                M.CONTROL_VERSION AS CONTROL_VERSION_1,\r\n" +
"                M.NR_MELD_ROK AS NR_MELD_ROK_1,\r\n" +
"                M.F_MIGRACJA AS F_MIGRACJA_1,\r\n" +
"                M.SKETCH_OU_ID AS SKETCH_OU_ID_1,\r\n" +
"                NULL AS ZASTEPY_1,\r\n" +
"                MO.ID AS ID_2,\r\n" +
"                MO.MELDUNEK_ID AS MELDUNEK_ID_2,\r\n" +
"                MO.OPIS AS OPIS_2,\r\n" +
"                MO.OPIS_1 AS OPIS_1_2,\r\n" +
"                MO.OPIS_2 AS OPIS_2_2,\r\n" +
"                MO.OPIS_3 AS OPIS_3_2,\r\n" +
"                MO.OPIS_4 AS OPIS_4_2,\r\n" +
"                MO.OPIS_5 AS OPIS_5_2,\r\n" +
"                MO.OPIS_6 AS OPIS_6_2,\r\n" +
"                MO.REC_VER_NO AS REC_VER_NO_2,\r\n" +
"                MO.CREATED AS CREATED_2,\r\n" +
"                MO.CREATOR_ID AS CREATOR_ID_2,\r\n" +
"                MO.MODIFIED AS MODIFIED_2,\r\n" +
"                MO.MODIFIER_ID AS MODIFIER_ID_2,\r\n" +
"                MO.F_DELETED AS F_DELETED_2,\r\n" +
"                MO.REC_OWNER AS REC_OWNER_2,\r\n" +
"                MO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,\r\n" +
"                MO.MELDUNEK_REC_VER_NO AS MELDUNEK_REC_VER_NO_2" +
"  FROM SWD_REP_MELDUNEK M\r\n" +
"            LEFT JOIN SWD_REP_MELDUNEK_OPIS MO ON MO.MELDUNEK_ID = M.ID AND MO.F_DELETED = 'N' " +
                    " WHERE M.ID = @id ORDER BY ID_1, ID_2";
                #endregion

                // The report id is bound as an Int64 parameter, not pasted into the SQL text.
                cmd = DBAccess.GetCommand(conn, SQL);
                // o.Id must already be set. It is the only value from o that the query uses, and
                // the rest of o is filled from the row.
                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                // Every row returned belongs to the same Meldunek, because the WHERE clause fixes
                // M.ID. The rows differ only in their "_2" columns.
                rdr = DBAccess.GetReader(cmd);

                // Stays false when the id matches no row, so the caller can tell a missing report
                // apart from a loaded one.
                bool result = false;
                // Reset whenever the report is read, so a description from the first row cannot be
                // treated as already set.
                MeldunekOpis childMeldunekOpis = null;
                // Example: a Meldunek with Id 7 and live descriptions 10 and 11 gives two rows,
                // (7,10) then (7,11), because of ORDER BY ID_1, ID_2. Row one reads the Meldunek
                // and, if AddFromJoin accepts it, description 10. Row two skips the Meldunek and
                // may read description 11. With no live description the LEFT JOIN still returns
                // one row whose "_2" columns are all null.
                while (rdr.Read())
                {
                    // result also serves as the "Meldunek already read" marker. If o.Read returns
                    // false, or a description read later sets result to false, the next row enters
                    // this branch again and rereads the "_1" columns.
                    if (!result)
                    {
                        // The first joined row fills the report from the columns ending in "_1".
                        // Later rows only repeat those columns next to another description row, so
                        // the report is read once, and only while no read has succeeded yet.
                        result = o.Read(rdr, "_1");
                        // AddFromJoin below therefore receives null right after the Meldunek has
                        // been read, and the previous child on later rows.
                        childMeldunekOpis = null;
                    }
                    // Builds a description only when AddFromJoin returns true for the "id_2"
                    // column of this row. The row where LEFT JOIN found no live description gives
                    // no child, so the report keeps the null set by Read.
                    if (AbstractDAO<MeldunekOpis>.AddFromJoin(childMeldunekOpis, rdr, "id_2", DBAccess))
                    {
                        // A new MeldunekOpis is built for each accepted row. The child from an
                        // earlier row is no longer held by this loop.
                        childMeldunekOpis = new MeldunekOpis();
                        // A failed description read turns the whole result false, even though the
                        // report itself was read.
                        result &= childMeldunekOpis.Read(rdr, "_2");
                        // The back link is set before the child is stored on o, so both objects
                        // refer to each other once the assignment below runs.
                        childMeldunekOpis.Meldunek = o;
                        // If several live description rows exist, the one read last stays on the
                        // report. ORDER BY ID_1, ID_2 keeps that choice stable between calls.
                        o.MeldunekOpis = childMeldunekOpis;
                    }
                }

                // Example outcomes: no row for the id gives false. One row with both reads
                // succeeding gives true. A description read that returns false leaves false unless
                // a later row rereads the Meldunek and its own reads succeed.
                return result;
            }
            finally
            {
                // The reader is null only when the query never ran.
                if (rdr != null)
                    rdr.Dispose();

                // The command is disposed after its reader.
                cmd.Dispose();
                // The connection goes last. This Read never joins a caller's transaction.
                conn.Dispose();
            }
        }

        /// <exclude/>
        public override bool Read(Meldunek o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true this method moves the reader forward itself and returns
            // false when there is no row. When it is false the caller must already have a current
            // row.
            if (initialRead)
            {
            // Returning here happens before base.Read and before any assignment, so o keeps
            // whatever values it held before the call.
            if (!rdr.Read()) return false; // brak danych
            }

            // The base class reads the columns shared by all reports first. The assignments below
            // add the columns that only this entity has.
            base.Read(o, rdr, initialRead, columnSuffix);

            // A flag column counts as true only when it holds "Y", in any letter case. Null or any
            // other value gives false.
            o.Migracja = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_migracja" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // This uses the same "Y" test as f_migracja: "y" or "Y" gives true, while "N", any
            // other text or a null column gives false. After loading, false and a missing value
            // therefore cannot be told apart.
            o.Sketch = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_sketch" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // A nullable long, so a null column can stay null. AddProcedureParams sends it back as
            // Int64.
            o.SketchOuId = DBAccess.GetColumnValue<long?>(rdr, "sketch_ou_id" + columnSuffix);
            // Only the id is loaded. The ParentSketch object itself is set to null at the end of
            // this method, so a caller that needs it has to fetch it separately.
            o.ParentSketchId = DBAccess.GetColumnValue<long?>(rdr, "parent_sketch_id" + columnSuffix);
            // Read as a nullable short and saved as Int16, so the year part of the number may be
            // missing.
            o.NrMeldRok = DBAccess.GetColumnValue<short?>(rdr, "nr_meld_rok" + columnSuffix);
            // f_bez_jop maps to BezJop and goes back out as p_f_bez_jop, with the same "Y" rule.
            o.BezJop = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_bez_jop" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // The four f_poz_las flags map one to one to PozLas1 to PozLas4 and return as
            // p_f_poz_las_1 to 4. The numbers in the column, property and parameter names must
            // stay aligned.
            o.PozLas1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_poz_las_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.PozLas2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_poz_las_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.PozLas3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_poz_las_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.PozLas4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_poz_las_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // f_mz_rodz_1 to f_mz_rodz_14 are fourteen flags, each read on its own with the same
            // "Y" rule and each saved through its own parameter.
            o.MzRodz1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz12 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_12" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz13 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_13" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MzRodz14 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_mz_rodz_14" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // loc_road_number maps to RoadNumber, a property name that does not follow the column
            // name. The pairing is visible only here and in AddProcedureParams, under
            // p_loc_road_number.
            o.RoadNumber = DBAccess.GetColumnValue<string>(rdr, "loc_road_number" + columnSuffix);
            // RoadChainage is a nullable float, so a missing chainage stays null instead of zero.
            o.RoadChainage = DBAccess.GetColumnValue<float?>(rdr, "loc_road_chainage" + columnSuffix);
            // The cpr_event_id column is read as a string. The save side binds it with
            // DbType.String.
            o.CprEventId = DBAccess.GetColumnValue<string>(rdr, "cpr_event_id" + columnSuffix);
            // The wlasciciel column is a plain string, saved back through p_wlasciciel.
            o.Wlasciciel = DBAccess.GetColumnValue<string>(rdr, "wlasciciel" + columnSuffix);
            // Read as a short and cast to the enum. AddProcedureParams writes it back as Int16, so
            // both sides must keep the same numeric values.
            o.PersonalDataCollectOk = (MeldunekPersonalDataCollectKind)DBAccess.GetColumnValue<short>(rdr, "personal_data_collect_ok" + columnSuffix);
            // The two personal_data text columns are read as strings, and the date after them as a
            // nullable DateTime. AddProcedureParams writes them with DbType.String and
            // DbType.DateTime.
            o.PersonalDataAgreement = DBAccess.GetColumnValue<string>(rdr, "personal_data_agreement" + columnSuffix);
            o.PersonalDataSource = DBAccess.GetColumnValue<string>(rdr, "personal_data_source" + columnSuffix);
            // A nullable date, so the mapping can keep a missing value as null instead of
            // inventing a default.
            o.PersonalDataDate = DBAccess.GetColumnValue<DateTime?>(rdr, "personal_data_date" + columnSuffix);
            // DATA_ZAU, DATA_LOK and DATA_USU are all read as nullable DateTime values and saved
            // with DbType.DateTime.
            o.DataZau = DBAccess.GetColumnValue<DateTime?>(rdr, "data_zau" + columnSuffix);
            o.DataLok = DBAccess.GetColumnValue<DateTime?>(rdr, "data_lok" + columnSuffix);
            o.DataUsu = DBAccess.GetColumnValue<DateTime?>(rdr, "data_usu" + columnSuffix);
            // Kilom1, SumCzas and the counts below are read as non-nullable types. How a database
            // null is mapped is left to DBAccess.GetColumnValue.
            o.Kilom1 = DBAccess.GetColumnValue<float>(rdr, "kilom_1" + columnSuffix);
            // DATA_DOJ and DATA_POW follow the same nullable DateTime pattern.
            o.DataDoj = DBAccess.GetColumnValue<DateTime?>(rdr, "data_doj" + columnSuffix);
            o.DataPow = DBAccess.GetColumnValue<DateTime?>(rdr, "data_pow" + columnSuffix);
            // SumCzas is a non-nullable long and is saved back as Int64.
            o.SumCzas = DBAccess.GetColumnValue<long>(rdr, "sum_czas" + columnSuffix);
            // f_rodz_zauw_1 to 6 are six separate flags under the usual "Y" rule.
            o.RodzZauw1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZauw2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZauw3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZauw4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZauw5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZauw6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zauw_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // f_rodz_zgl_1 to 5 are five flags, read the same way.
            o.RodzZgl1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zgl_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZgl2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zgl_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZgl3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zgl_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZgl4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zgl_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzZgl5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_zgl_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // The counts come in pairs: a column ending in _s and one ending in _ludz, each read
            // as ushort, which holds 0 to 65535. The save side uses DbType.UInt16 for the same
            // properties.
            o.JrgS = DBAccess.GetColumnValue<ushort>(rdr, "jrg_s" + columnSuffix);
            o.JrgLudz = DBAccess.GetColumnValue<ushort>(rdr, "jrg_ludz" + columnSuffix);
            o.OspkS = DBAccess.GetColumnValue<ushort>(rdr, "ospk_s" + columnSuffix);
            o.OspkLudz = DBAccess.GetColumnValue<ushort>(rdr, "ospk_ludz" + columnSuffix);
            o.OspS = DBAccess.GetColumnValue<ushort>(rdr, "osp_s" + columnSuffix);
            o.OspLudz = DBAccess.GetColumnValue<ushort>(rdr, "osp_ludz" + columnSuffix);
            o.GspS = DBAccess.GetColumnValue<ushort>(rdr, "gsp_s" + columnSuffix);
            o.GspLudz = DBAccess.GetColumnValue<ushort>(rdr, "gsp_ludz" + columnSuffix);
            o.ZspS = DBAccess.GetColumnValue<ushort>(rdr, "zsp_s" + columnSuffix);
            o.ZspLudz = DBAccess.GetColumnValue<ushort>(rdr, "zsp_ludz" + columnSuffix);
            o.ZsrS = DBAccess.GetColumnValue<ushort>(rdr, "zsr_s" + columnSuffix);
            o.ZsrLudz = DBAccess.GetColumnValue<ushort>(rdr, "zsr_ludz" + columnSuffix);
            o.InneS = DBAccess.GetColumnValue<ushort>(rdr, "inne_s" + columnSuffix);
            o.InneLudz = DBAccess.GetColumnValue<ushort>(rdr, "inne_ludz" + columnSuffix);
            // From pr_sp on, the pairs end in _sp rather than _s. The property names follow that,
            // as in PrSp and PrLudz.
            o.PrSp = DBAccess.GetColumnValue<ushort>(rdr, "pr_sp" + columnSuffix);
            o.PrLudz = DBAccess.GetColumnValue<ushort>(rdr, "pr_ludz" + columnSuffix);
            o.PeSp = DBAccess.GetColumnValue<ushort>(rdr, "pe_sp" + columnSuffix);
            o.PeLudz = DBAccess.GetColumnValue<ushort>(rdr, "pe_ludz" + columnSuffix);
            o.PgSp = DBAccess.GetColumnValue<ushort>(rdr, "pg_sp" + columnSuffix);
            o.PgLudz = DBAccess.GetColumnValue<ushort>(rdr, "pg_ludz" + columnSuffix);
            o.SlSp = DBAccess.GetColumnValue<ushort>(rdr, "sl_sp" + columnSuffix);
            o.SlLudz = DBAccess.GetColumnValue<ushort>(rdr, "sl_ludz" + columnSuffix);
            o.WojSp = DBAccess.GetColumnValue<ushort>(rdr, "woj_sp" + columnSuffix);
            o.WojLudz = DBAccess.GetColumnValue<ushort>(rdr, "woj_ludz" + columnSuffix);
            o.PpSp = DBAccess.GetColumnValue<ushort>(rdr, "pp_sp" + columnSuffix);
            o.PpLudz = DBAccess.GetColumnValue<ushort>(rdr, "pp_ludz" + columnSuffix);
            o.SmSp = DBAccess.GetColumnValue<ushort>(rdr, "sm_sp" + columnSuffix);
            o.SmLudz = DBAccess.GetColumnValue<ushort>(rdr, "sm_ludz" + columnSuffix);
            o.OsSp = DBAccess.GetColumnValue<ushort>(rdr, "os_sp" + columnSuffix);
            o.OsLudz = DBAccess.GetColumnValue<ushort>(rdr, "os_ludz" + columnSuffix);
            o.InSp = DBAccess.GetColumnValue<ushort>(rdr, "in_sp" + columnSuffix);
            o.InLudz = DBAccess.GetColumnValue<ushort>(rdr, "in_ludz" + columnSuffix);
            // Five sg_ counts, all ushort, with no _ludz partner.
            o.SgL = DBAccess.GetColumnValue<ushort>(rdr, "sg_l" + columnSuffix);
            o.SgS = DBAccess.GetColumnValue<ushort>(rdr, "sg_s" + columnSuffix);
            o.SgC = DBAccess.GetColumnValue<ushort>(rdr, "sg_c" + columnSuffix);
            o.SgP = DBAccess.GetColumnValue<ushort>(rdr, "sg_p" + columnSuffix);
            o.SgIn = DBAccess.GetColumnValue<ushort>(rdr, "sg_in" + columnSuffix);
            // The ss_ block holds seventeen counts. All are ushort except ss_srd three lines down.
            o.SsSd = DBAccess.GetColumnValue<ushort>(rdr, "ss_sd" + columnSuffix);
            o.SsSh = DBAccess.GetColumnValue<ushort>(rdr, "ss_sh" + columnSuffix);
            o.SsSw = DBAccess.GetColumnValue<ushort>(rdr, "ss_sw" + columnSuffix);
            // The one nullable count in this block: ss_srd is read as ushort? while every
            // neighbour is a plain ushort.
            o.SsSrd = DBAccess.GetColumnValue<ushort?>(rdr, "ss_srd" + columnSuffix);
            o.SsSrt = DBAccess.GetColumnValue<ushort>(rdr, "ss_srt" + columnSuffix);
            o.SsSpgaz = DBAccess.GetColumnValue<ushort>(rdr, "ss_spgaz" + columnSuffix);
            o.SsSrw = DBAccess.GetColumnValue<ushort>(rdr, "ss_srw" + columnSuffix);
            o.SsSrchem = DBAccess.GetColumnValue<ushort>(rdr, "ss_srchem" + columnSuffix);
            o.SsOn = DBAccess.GetColumnValue<ushort>(rdr, "ss_on" + columnSuffix);
            o.SsSdl = DBAccess.GetColumnValue<ushort>(rdr, "ss_sdl" + columnSuffix);
            o.SsSop = DBAccess.GetColumnValue<ushort>(rdr, "ss_sop" + columnSuffix);
            o.SsSrmed = DBAccess.GetColumnValue<ushort>(rdr, "ss_srmed" + columnSuffix);
            o.SsIn = DBAccess.GetColumnValue<ushort>(rdr, "ss_in" + columnSuffix);
            o.SsPlyw = DBAccess.GetColumnValue<ushort>(rdr, "ss_plyw" + columnSuffix);
            o.SsLot = DBAccess.GetColumnValue<ushort>(rdr, "ss_lot" + columnSuffix);
            o.SsZrzut = DBAccess.GetColumnValue<ushort>(rdr, "ss_zrzut" + columnSuffix);
            // The l_ counts, l_cys_w to l_inne, are ten ushort values.
            o.LCysW = DBAccess.GetColumnValue<ushort>(rdr, "l_cys_w" + columnSuffix);
            o.LCysP = DBAccess.GetColumnValue<ushort>(rdr, "l_cys_p" + columnSuffix);
            o.LAutob = DBAccess.GetColumnValue<ushort>(rdr, "l_autob" + columnSuffix);
            o.LKaretki = DBAccess.GetColumnValue<ushort>(rdr, "l_karetki" + columnSuffix);
            o.LSCiez = DBAccess.GetColumnValue<ushort>(rdr, "l_s_ciez" + columnSuffix);
            o.LSOsob = DBAccess.GetColumnValue<ushort>(rdr, "l_s_osob" + columnSuffix);
            o.LSpKop = DBAccess.GetColumnValue<ushort>(rdr, "l_sp_kop" + columnSuffix);
            o.LDzwig = DBAccess.GetColumnValue<ushort>(rdr, "l_dzwig" + columnSuffix);
            o.LPlyw = DBAccess.GetColumnValue<ushort>(rdr, "l_plyw" + columnSuffix);
            o.LInne = DBAccess.GetColumnValue<ushort>(rdr, "l_inne" + columnSuffix);
            // il1, il2 and il3 map to Il1 to Il3 as ushort.
            o.Il1 = DBAccess.GetColumnValue<ushort>(rdr, "il1" + columnSuffix);
            o.Il2 = DBAccess.GetColumnValue<ushort>(rdr, "il2" + columnSuffix);
            o.Il3 = DBAccess.GetColumnValue<ushort>(rdr, "il3" + columnSuffix);
            // RodzDzLo1 to 32 and RodzDzHi1 to 12 are 44 separate bool properties. Each column is
            // read and saved on its own under the "Y" rule.
            o.RodzDzLo1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo12 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_12" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo13 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_13" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo14 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_14" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo15 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_15" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo16 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_16" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo17 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_17" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo18 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_18" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo19 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_19" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo20 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_20" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo21 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_21" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo22 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_22" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo23 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_23" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo24 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_24" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo25 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_25" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo26 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_26" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo27 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_27" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo28 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_28" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo29 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_29" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo30 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_30" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo31 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_31" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzLo32 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_lo_32" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // The _hi_ flags continue the same scheme with twelve more columns.
            o.RodzDzHi1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.RodzDzHi12 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_rodz_dz_hi_12" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // UzytSp1 to UzytSp32 are thirty-two flags. All follow the plain "Y" rule except 28
            // and 32, which are read as nullable.
            o.UzytSp1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp12 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_12" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp13 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_13" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp14 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_14" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp15 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_15" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp16 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_16" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp17 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_17" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp18 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_18" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp19 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_19" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp20 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_20" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp21 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_21" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp22 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_22" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp23 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_23" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp24 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_24" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp25 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_25" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp26 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_26" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp27 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_27" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // This flag, f_uzyt_sp_32 and f_zabytek are nullable. IsDBNull is checked first so
            // that a database null stays null and is not turned into false.
            o.UzytSp28 = !rdr.IsDBNull(rdr.GetOrdinal("f_uzyt_sp_28" + columnSuffix)) ? "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_28" + columnSuffix), StringComparison.OrdinalIgnoreCase) : null;
            // UzytSp29 to 31 return to the non-nullable rule, where a null column becomes false.
            o.UzytSp29 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_29" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp30 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_30" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp31 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_31" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.UzytSp32 = !rdr.IsDBNull(rdr.GetOrdinal("f_uzyt_sp_32" + columnSuffix)) ? "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_uzyt_sp_32" + columnSuffix), StringComparison.OrdinalIgnoreCase) : null;
            // f_miej_dz_1 to 11 are eleven flags read with the "Y" rule.
            o.MiejDz1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.MiejDz11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_miej_dz_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // The six il_p_ counts are ushort and are saved as UInt16.
            o.IlPWod = DBAccess.GetColumnValue<ushort>(rdr, "il_p_wod" + columnSuffix);
            o.IlPProsz = DBAccess.GetColumnValue<ushort>(rdr, "il_p_prosz" + columnSuffix);
            o.IlPPian = DBAccess.GetColumnValue<ushort>(rdr, "il_p_pian" + columnSuffix);
            o.IlPPianc = DBAccess.GetColumnValue<ushort>(rdr, "il_p_pianc" + columnSuffix);
            o.IlPPians = DBAccess.GetColumnValue<ushort>(rdr, "il_p_pians" + columnSuffix);
            o.IlPPianl = DBAccess.GetColumnValue<ushort>(rdr, "il_p_pianl" + columnSuffix);
            // zuz_wody is read as a float, while zuz_piany, zuz_neut and zuz_sorb right after it
            // are ushort. The save side uses DbType.Single and DbType.UInt16 to match.
            o.ZuzWody = DBAccess.GetColumnValue<float>(rdr, "zuz_wody" + columnSuffix);
            o.ZuzPiany = DBAccess.GetColumnValue<ushort>(rdr, "zuz_piany" + columnSuffix);
            o.ZuzNeut = DBAccess.GetColumnValue<ushort>(rdr, "zuz_neut" + columnSuffix);
            o.ZuzSorb = DBAccess.GetColumnValue<ushort>(rdr, "zuz_sorb" + columnSuffix);
            // Four hydrant flags under the "Y" rule.
            o.Hydrant1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_hydrant_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Hydrant2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_hydrant_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Hydrant3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_hydrant_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Hydrant4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_hydrant_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // Three wybuch flags under the same rule.
            o.Wybuch1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_wybuch_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Wybuch2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_wybuch_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Wybuch3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_wybuch_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // The four pomoc_ values are ushort counts.
            o.PomocAll = DBAccess.GetColumnValue<ushort>(rdr, "pomoc_all" + columnSuffix);
            o.PomocPsp = DBAccess.GetColumnValue<ushort>(rdr, "pomoc_psp" + columnSuffix);
            o.PomocSzp = DBAccess.GetColumnValue<ushort>(rdr, "pomoc_szp" + columnSuffix);
            o.PomocEwa = DBAccess.GetColumnValue<ushort>(rdr, "pomoc_ewa" + columnSuffix);
            // The wyp_ values come in pairs ending in _s and _r, all ushort.
            o.WypRatS = DBAccess.GetColumnValue<ushort>(rdr, "wyp_rat_s" + columnSuffix);
            o.WypRatR = DBAccess.GetColumnValue<ushort>(rdr, "wyp_rat_r" + columnSuffix);
            o.WypPspS = DBAccess.GetColumnValue<ushort>(rdr, "wyp_psp_s" + columnSuffix);
            o.WypPspR = DBAccess.GetColumnValue<ushort>(rdr, "wyp_psp_r" + columnSuffix);
            o.WypInniS = DBAccess.GetColumnValue<ushort>(rdr, "wyp_inni_s" + columnSuffix);
            o.WypInniR = DBAccess.GetColumnValue<ushort>(rdr, "wyp_inni_r" + columnSuffix);
            o.WypDzS = DBAccess.GetColumnValue<ushort>(rdr, "wyp_dz_s" + columnSuffix);
            o.WypDzR = DBAccess.GetColumnValue<ushort>(rdr, "wyp_dz_r" + columnSuffix);
            // wlk_pow and wlk_kub are floats and are saved with DbType.Single.
            o.WlkPow = DBAccess.GetColumnValue<float>(rdr, "wlk_pow" + columnSuffix);
            o.WlkKub = DBAccess.GetColumnValue<float>(rdr, "wlk_kub" + columnSuffix);
            // The three wlk_ob_ values are ushort, not float, even though they sit next to wlk_pow
            // and wlk_kub.
            o.WlkObDl = DBAccess.GetColumnValue<ushort>(rdr, "wlk_ob_dl" + columnSuffix);
            o.WlkObSz = DBAccess.GetColumnValue<ushort>(rdr, "wlk_ob_sz" + columnSuffix);
            o.WlkObWy = DBAccess.GetColumnValue<ushort>(rdr, "wlk_ob_wy" + columnSuffix);
            // straty_bud and uratowano are read as float and saved as Single.
            o.StratyBud = DBAccess.GetColumnValue<float>(rdr, "straty_bud" + columnSuffix);
            o.Uratowano = DBAccess.GetColumnValue<float>(rdr, "uratowano" + columnSuffix);
            // kod_prz_id and ibl_cat_id are nullable long ids that map to KodPrzyczynyId and
            // IblCategoryId, names that differ from the columns.
            o.KodPrzyczynyId = DBAccess.GetColumnValue<long?>(rdr, "kod_prz_id" + columnSuffix);
            o.IblCategoryId = DBAccess.GetColumnValue<long?>(rdr, "ibl_cat_id" + columnSuffix);
            // opis_prz maps to OpisPrzyczyny as a string.
            o.OpisPrzyczyny = DBAccess.GetColumnValue<string>(rdr, "opis_prz" + columnSuffix);
            // f_inst_1 to 15 are fifteen flags under the "Y" rule.
            o.Inst1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst8 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_8" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst9 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_9" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst10 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_10" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst11 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_11" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst12 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_12" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst13 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_13" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst14 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_14" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Inst15 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inst_15" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // f_opis_ob_1 to 7 are seven flags.
            o.OpisOb1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OpisOb7 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_opis_ob_7" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // f_dost_1 to 6 are six flags, followed by the nullable f_zabytek.
            o.Dost1 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_1" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Dost2 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_2" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Dost3 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_3" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Dost4 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_4" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Dost5 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_5" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Dost6 = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_dost_6" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.Zabytek = !rdr.IsDBNull(rdr.GetOrdinal("f_zabytek" + columnSuffix)) ? "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_zabytek" + columnSuffix), StringComparison.OrdinalIgnoreCase) : null;
            // miejsce1 maps to MiejsceSporzadzenia and is saved back as p_miejsce1.
            o.MiejsceSporzadzenia = DBAccess.GetColumnValue<string>(rdr, "miejsce1" + columnSuffix);
            // Nullable short to nullable enum: a null column leaves Druk null.
            o.Druk = (MeldunekPrintType?)DBAccess.GetColumnValue<short?>(rdr, "druk" + columnSuffix);
            // A nullable long. The save side binds it as Int64 under p_id_meld_old.
            o.IdMeldOld = DBAccess.GetColumnValue<long?>(rdr, "id_meld_old" + columnSuffix);
            // From here the wop_, wopr_ and gopr_ pairs are ushort counts, like the earlier _s and
            // _ludz pairs.
            o.WopS = DBAccess.GetColumnValue<ushort>(rdr, "wop_s" + columnSuffix);
            o.WopLudz = DBAccess.GetColumnValue<ushort>(rdr, "wop_ludz" + columnSuffix);
            o.WoprSp = DBAccess.GetColumnValue<ushort>(rdr, "wopr_sp" + columnSuffix);
            o.WoprLudz = DBAccess.GetColumnValue<ushort>(rdr, "wopr_ludz" + columnSuffix);
            o.GoprSp = DBAccess.GetColumnValue<ushort>(rdr, "gopr_sp" + columnSuffix);
            o.GoprLudz = DBAccess.GetColumnValue<ushort>(rdr, "gopr_ludz" + columnSuffix);
            // The gs_ pairs end in _s and _ludz, all ushort.
            o.GsChemEkoS = DBAccess.GetColumnValue<ushort>(rdr, "gs_chem_eko_s" + columnSuffix);
            o.GsChemEkoLudz = DBAccess.GetColumnValue<ushort>(rdr, "gs_chem_eko_ludz" + columnSuffix);
            o.GsWysS = DBAccess.GetColumnValue<ushort>(rdr, "gs_wys_s" + columnSuffix);
            o.GsWysLudz = DBAccess.GetColumnValue<ushort>(rdr, "gs_wys_ludz" + columnSuffix);
            o.GsPoszS = DBAccess.GetColumnValue<ushort>(rdr, "gs_posz_s" + columnSuffix);
            o.GsPoszLudz = DBAccess.GetColumnValue<ushort>(rdr, "gs_posz_ludz" + columnSuffix);
            o.GsWodNurS = DBAccess.GetColumnValue<ushort>(rdr, "gs_wod_nur_s" + columnSuffix);
            o.GsWodNurLudz = DBAccess.GetColumnValue<ushort>(rdr, "gs_wod_nur_ludz" + columnSuffix);
            o.GsInneS = DBAccess.GetColumnValue<ushort>(rdr, "gs_inne_s" + columnSuffix);
            o.GsInneLudz = DBAccess.GetColumnValue<ushort>(rdr, "gs_inne_ludz" + columnSuffix);
            // The go_kw_ and go_kp_ pairs are ushort as well.
            o.GoKwS = DBAccess.GetColumnValue<ushort>(rdr, "go_kw_s" + columnSuffix);
            o.GoKwLudz = DBAccess.GetColumnValue<ushort>(rdr, "go_kw_ludz" + columnSuffix);
            o.GoKpS = DBAccess.GetColumnValue<ushort>(rdr, "go_kp_s" + columnSuffix);
            o.GoKpLudz = DBAccess.GetColumnValue<ushort>(rdr, "go_kp_ludz" + columnSuffix);
            // l_motory and l_radiowozy are ushort counts.
            o.LMotory = DBAccess.GetColumnValue<ushort>(rdr, "l_motory" + columnSuffix);
            o.LRadiowozy = DBAccess.GetColumnValue<ushort>(rdr, "l_radiowozy" + columnSuffix);
            // zuz_proszku is a ushort, unlike the four zuz_wody_ values after it.
            o.ZuzProszku = DBAccess.GetColumnValue<ushort>(rdr, "zuz_proszku" + columnSuffix);
            // zuz_wody_hz, zs, zn and rzeki are floats, saved with DbType.Single.
            o.ZuzWodyHz = DBAccess.GetColumnValue<float>(rdr, "zuz_wody_hz" + columnSuffix);
            o.ZuzWodyZs = DBAccess.GetColumnValue<float>(rdr, "zuz_wody_zs" + columnSuffix);
            o.ZuzWodyZn = DBAccess.GetColumnValue<float>(rdr, "zuz_wody_zn" + columnSuffix);
            o.ZuzWodyRzeki = DBAccess.GetColumnValue<float>(rdr, "zuz_wody_rzeki" + columnSuffix);
            // f_adr maps to Adr under the "Y" rule.
            o.Adr = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_adr" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // Cast from short. The save side writes (short)ZlCategory with Int16 to match.
            o.ZlCategory = (MeldunekZLKind)DBAccess.GetColumnValue<short>(rdr, "zl" + columnSuffix);
            // The four category ids are nullable longs. The save side binds them as Int64.
            o.Dzial1CategoryId = DBAccess.GetColumnValue<long?>(rdr, "dzial_1_cat_id" + columnSuffix);
            o.Dzial2CategoryId = DBAccess.GetColumnValue<long?>(rdr, "dzial_2_cat_id" + columnSuffix);
            o.KodWl1CategoryId = DBAccess.GetColumnValue<long?>(rdr, "kod_wl_1_cat_id" + columnSuffix);
            o.KodWl2CategoryId = DBAccess.GetColumnValue<long?>(rdr, "kod_wl_2_cat_id" + columnSuffix);
            // control_version is kept as a string and written back unchanged through
            // p_control_version.
            o.ControlVersion = DBAccess.GetColumnValue<string>(rdr, "control_version" + columnSuffix);
            // powod_usuniecia is a plain string and goes back as p_powod_usuniecia.
            o.PowodUsuniecia = DBAccess.GetColumnValue<string>(rdr, "powod_usuniecia" + columnSuffix);

            // ustaw pozostałe persistent fields
            o.ParentSketch = null;
            // Related objects are cleared, so a reused entity keeps nothing from an earlier load.
            // Lists and the description must be loaded again through the Get... methods or the
            // joined Read.
            o.Incident = null;
            // In the joined Read, o.MeldunekOpis is assigned after the "_1" columns have been
            // read, so the description set there is the one that stays.
            o.MeldunekOpis = null;
            // These lists end up null, not empty. UpdateNet checks the Is...ListSet methods before
            // walking them, while Delete walks KierDzList, OnzList and RanniList directly.
            o.CheckList = null;
            o.KierDzList = null;
            o.OnzList = null;
            o.RanniList = null;

            // Returns true once the columns are mapped. The only false result is the empty reader
            // on an initial read.
            return true;
        }

        /// <exclude/>
        public override bool Create(Meldunek o, IDbTransaction transaction)
        {
            // The base call runs first because it sets o.Version. The description copies that
            // version next, so the order of these two steps must stay.
            bool result = base.Create(o, transaction);

            // ustaw persistent fields
            o.MeldunekOpis.MeldunekRecVerNo = o.Version.Value;

            // Uses a single &, not &&, so the description is saved even when the report save
            // returned false. Version.Value and MeldunekOpis must be non-null here, otherwise an
            // exception is thrown.
            return result & o.MeldunekOpis.Save(transaction);
        }

        /// <exclude/>
        public override bool Update(Meldunek o, IDbTransaction transaction)
        {
            // Same order as Create: the base update sets the new report version before the
            // description records it.
            bool result = base.Update(o, transaction);

            // ustaw persistent fields
            o.MeldunekOpis.MeldunekRecVerNo = o.Version.Value;

            // Single & again, so the description save always runs. The result is true only when
            // both saves succeed.
            return result & o.MeldunekOpis.Save(transaction);
        }

        /// <exclude/>
        public override bool UpdateNet(Meldunek o, IDbTransaction transaction)
        {
            // Saves only the parts that were changed or loaded. Each step uses &=, so later
            // children are still saved after an earlier failure, and the result is false if any
            // step failed.
            bool result = true;

            // The report row is written only when it is marked modified. Children are handled
            // below whatever the report state is.
            if (o.State == Meldunek.EntityState.esModified)
            {
                // Update is this class's override, so a modified Meldunek also writes MeldunekOpis
                // through Save with the new version, ahead of the SaveNet call below.
                result &= Update(o, transaction);
            }

            // Only parts that are loaded or set are sent. Parts that were never fetched are left
            // as they are in the database.
            if (o.IsMeldunekOpisSet())
            {
                // SaveNet on the description decides by itself what to write. This method only
                // decides whether to call it.
                result &= o.MeldunekOpis.SaveNet(transaction);
            }

            // The same check guards each list. A list that was never loaded or set is skipped
            // entirely, not treated as empty.
            if (o.IsKierDzListSet())
            {
                // Every object in the list is offered to SaveNet. Deciding whether an item has
                // anything to write is left to that item.
                foreach (MeldunekKierDz obj in o.KierDzList)
                {
                    // A false from one item leaves result false, but the loop still continues with
                    // the next item.
                    result &= obj.SaveNet(transaction);
                }
            }

            // ONZ rows follow the same rule as KierDz: they are visited only when OnzList is set.
            if (o.IsOnzListSet())
            {
                // Each ONZ object is visited in list order.
                foreach (MeldunekONZ obj in o.OnzList)
                {
                    // The outcome of each SaveNet call is combined into result with &=.
                    result &= obj.SaveNet(transaction);
                }
            }

            // Injured-person rows are visited only when RanniList is set.
            if (o.IsRanniListSet())
            {
                // The items are walked in the order they were added.
                foreach (MeldunekRanni obj in o.RanniList)
                {
                    // Again &=, so a failure does not stop the remaining items from being saved.
                    result &= obj.SaveNet(transaction);
                }
            }

            // Example: KierDzList holds two objects and the second SaveNet returns false. result
            // becomes false, but OnzList and RanniList are still saved, and the caller sees false.
            return result;
        }

        /// <exclude/>
        public override bool Delete(Meldunek o, IDbTransaction transaction)
        {
            // The report is deleted first, then each stored child. Every step uses &=, so all
            // deletes are attempted and the result shows whether any of them failed.
            bool result = base.Delete(o, transaction);

            // A description still marked new was never written, so there is no row to delete.
            if (o.MeldunekOpis != null && o.MeldunekOpis.State != Meldunek.EntityState.esNew)
            {
                // The description delete runs after base.Delete, inside the same transaction that
                // was passed in. A false here lowers result but does not stop the loops below.
                result &= o.MeldunekOpis.Delete(transaction);
            }

            // This loop and the next two walk the lists directly, so each list must be set before
            // Delete is called.
            foreach (MeldunekKierDz obj in o.KierDzList)
            {
                // Children still in the new state have no database row and are skipped.
                if (obj.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    // Each stored KierDz child is deleted in the same transaction, and its result
                    // is folded into result.
                    result &= obj.Delete(transaction);
                }
            }

            // The ONZ children get the same treatment: every item in the list is looked at.
            foreach (MeldunekONZ obj in o.OnzList)
            {
                // Items still in the esNew state were never written, so there is nothing in the
                // database to delete for them.
                if (obj.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    // A failed delete sets result to false but does not end the loop.
                    result &= obj.Delete(transaction);
                }
            }

            // Injured-person children are handled last, in list order.
            foreach (MeldunekRanni obj in o.RanniList)
            {
                // Unsaved items are skipped, exactly as for KierDz and ONZ.
                if (obj.State != Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    // Each remaining item is deleted within the caller's transaction.
                    result &= obj.Delete(transaction);
                }
            }

            // Example: base.Delete succeeds, the description delete succeeds and one of two ONZ
            // deletes returns false. Every step still runs, and the method returns false.
            return result;
        }

        /// <exclude/>
        public override object Clone()
        {
            // Creates a new DAO and copies this one's settings through CloneDAO. No entity state
            // is shared.
            MeldunekDAOImpl daoClone = new MeldunekDAOImpl();
            // CloneDAO fills the new instance with this DAO's settings before it is handed out.
            CloneDAO(daoClone);
            // The return type is object, so callers cast the clone back to MeldunekDAOImpl or to
            // IMeldunekDAO.
            return daoClone;
        }

        /// <exclude/>
        protected override string GetIOUProcedurePrefix()
        {
            // Start of the stored procedure names used for saving. It must match the procedure
            // names in the database.
            return "SWD_REP_MELDUNEK";
        }

        /// <exclude/>
        protected override void AddProcedureParams(Meldunek o, IDbCommand cmd)
        {
            // The parameters shared by all reports come from the base class first. The names below
            // must match the procedure parameters exactly.
            base.AddProcedureParams(o, cmd);

            // Flags are passed as bool with no DbType. How they are turned into column values is
            // left to DBAccess.
            DBAccess.AddParameter("p_f_migracja", o.Migracja, cmd);
            // Sketch is sent as a bool with no DbType, like every flag in this method. The read
            // side turns the stored value back into a bool only when it equals "Y".
            DBAccess.AddParameter("p_f_sketch", o.Sketch, cmd);
            // A nullable long bound as Int64. A null SketchOuId stays null on the way to the
            // procedure.
            DBAccess.AddParameter("p_sketch_ou_id", o.SketchOuId, DbType.Int64, cmd);
            // ParentSketchId is sent, while the ParentSketch object that Read clears plays no part
            // in saving.
            DBAccess.AddParameter("p_parent_sketch_id", o.ParentSketchId, DbType.Int64, cmd);
            // Enum values are sent as Int16, matching the short reads in Read.
            DBAccess.AddParameter("p_operation_type", (short)o.OperationType, DbType.Int16, cmd);
            // NrMeldRok is a nullable short bound as Int16, so values are limited to -32768 to
            // 32767 and null can be passed.
            DBAccess.AddParameter("p_nr_meld_rok", o.NrMeldRok, DbType.Int16, cmd);
            // Every flag parameter name is the column name with a "p_" prefix. For example,
            // f_bez_jop becomes p_f_bez_jop.
            DBAccess.AddParameter("p_f_bez_jop", o.BezJop, cmd);
            // The numbered flags are sent in the same order and with the same numbers as Read maps
            // them.
            DBAccess.AddParameter("p_f_poz_las_1", o.PozLas1, cmd);
            DBAccess.AddParameter("p_f_poz_las_2", o.PozLas2, cmd);
            DBAccess.AddParameter("p_f_poz_las_3", o.PozLas3, cmd);
            DBAccess.AddParameter("p_f_poz_las_4", o.PozLas4, cmd);
            // All fourteen f_mz_rodz parameters follow, one per property.
            DBAccess.AddParameter("p_f_mz_rodz_1", o.MzRodz1, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_2", o.MzRodz2, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_3", o.MzRodz3, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_4", o.MzRodz4, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_5", o.MzRodz5, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_6", o.MzRodz6, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_7", o.MzRodz7, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_8", o.MzRodz8, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_9", o.MzRodz9, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_10", o.MzRodz10, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_11", o.MzRodz11, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_12", o.MzRodz12, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_13", o.MzRodz13, cmd);
            DBAccess.AddParameter("p_f_mz_rodz_14", o.MzRodz14, cmd);
            // RoadNumber goes out as DbType.String under the column-based parameter name, not the
            // property name.
            DBAccess.AddParameter("p_loc_road_number", o.RoadNumber, DbType.String, cmd);
            // RoadChainage is a nullable float sent as Single, so a missing chainage stays null.
            DBAccess.AddParameter("p_loc_road_chainage", o.RoadChainage, DbType.Single, cmd);
            // cpr_event_id is sent as a string.
            DBAccess.AddParameter("p_cpr_event_id", o.CprEventId, DbType.String, cmd);
            DBAccess.AddParameter("p_wlasciciel", o.Wlasciciel, DbType.String, cmd);
            // This enum is sent as a short, the same width Read casts it from. Example: a value
            // whose numeric form is 1 goes out as the Int16 1.
            DBAccess.AddParameter("p_personal_data_collect_ok", (short)o.PersonalDataCollectOk, DbType.Int16, cmd);
            DBAccess.AddParameter("p_personal_data_agreement", o.PersonalDataAgreement, DbType.String, cmd);
            DBAccess.AddParameter("p_personal_data_source", o.PersonalDataSource, DbType.String, cmd);
            // The nullable date is bound as DbType.DateTime.
            DBAccess.AddParameter("p_personal_data_date", o.PersonalDataDate, DbType.DateTime, cmd);
            // The three dates DATA_ZAU, DATA_LOK and DATA_USU are each bound as DbType.DateTime.
            DBAccess.AddParameter("p_data_zau", o.DataZau, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_data_lok", o.DataLok, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_data_usu", o.DataUsu, DbType.DateTime, cmd);
            // Kilom1 is a float sent as Single, matching the float read.
            DBAccess.AddParameter("p_kilom_1", o.Kilom1, DbType.Single, cmd);
            DBAccess.AddParameter("p_data_doj", o.DataDoj, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_data_pow", o.DataPow, DbType.DateTime, cmd);
            // SumCzas is a long sent as Int64.
            DBAccess.AddParameter("p_sum_czas", o.SumCzas, DbType.Int64, cmd);
            // The six rodz_zauw flags are bound without a DbType, like all the other flags.
            DBAccess.AddParameter("p_f_rodz_zauw_1", o.RodzZauw1, cmd);
            DBAccess.AddParameter("p_f_rodz_zauw_2", o.RodzZauw2, cmd);
            DBAccess.AddParameter("p_f_rodz_zauw_3", o.RodzZauw3, cmd);
            DBAccess.AddParameter("p_f_rodz_zauw_4", o.RodzZauw4, cmd);
            DBAccess.AddParameter("p_f_rodz_zauw_5", o.RodzZauw5, cmd);
            DBAccess.AddParameter("p_f_rodz_zauw_6", o.RodzZauw6, cmd);
            // The five rodz_zgl flags follow the same pattern.
            DBAccess.AddParameter("p_f_rodz_zgl_1", o.RodzZgl1, cmd);
            DBAccess.AddParameter("p_f_rodz_zgl_2", o.RodzZgl2, cmd);
            DBAccess.AddParameter("p_f_rodz_zgl_3", o.RodzZgl3, cmd);
            DBAccess.AddParameter("p_f_rodz_zgl_4", o.RodzZgl4, cmd);
            DBAccess.AddParameter("p_f_rodz_zgl_5", o.RodzZgl5, cmd);
            // Counts are sent as UInt16, the type Read uses for the same columns.
            DBAccess.AddParameter("p_jrg_s", o.JrgS, DbType.UInt16, cmd);
            // The _ludz count is sent right after its _s partner, in the same order Read maps
            // them.
            DBAccess.AddParameter("p_jrg_ludz", o.JrgLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ospk_s", o.OspkS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ospk_ludz", o.OspkLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_osp_s", o.OspS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_osp_ludz", o.OspLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gsp_s", o.GspS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gsp_ludz", o.GspLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zsp_s", o.ZspS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zsp_ludz", o.ZspLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zsr_s", o.ZsrS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zsr_ludz", o.ZsrLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_inne_s", o.InneS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_inne_ludz", o.InneLudz, DbType.UInt16, cmd);
            // From pr_sp on, the parameter names end in _sp, mirroring the columns.
            DBAccess.AddParameter("p_pr_sp", o.PrSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pr_ludz", o.PrLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pe_sp", o.PeSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pe_ludz", o.PeLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pg_sp", o.PgSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pg_ludz", o.PgLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sl_sp", o.SlSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sl_ludz", o.SlLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_woj_sp", o.WojSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_woj_ludz", o.WojLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pp_sp", o.PpSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pp_ludz", o.PpLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sm_sp", o.SmSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sm_ludz", o.SmLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_os_sp", o.OsSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_os_ludz", o.OsLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_in_sp", o.InSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_in_ludz", o.InLudz, DbType.UInt16, cmd);
            // The five sg_ counts are sent as UInt16.
            DBAccess.AddParameter("p_sg_l", o.SgL, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sg_s", o.SgS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sg_c", o.SgC, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sg_p", o.SgP, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_sg_in", o.SgIn, DbType.UInt16, cmd);
            // The ss_ counts go out as UInt16, with only ss_srd being nullable.
            DBAccess.AddParameter("p_ss_sd", o.SsSd, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_sh", o.SsSh, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_sw", o.SsSw, DbType.UInt16, cmd);
            // SsSrd is nullable, unlike the counts around it, so null can reach the procedure.
            DBAccess.AddParameter("p_ss_srd", o.SsSrd, DbType.UInt16, cmd);
            // The rest of the ss_ block is plain ushort values.
            DBAccess.AddParameter("p_ss_srt", o.SsSrt, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_spgaz", o.SsSpgaz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_srw", o.SsSrw, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_srchem", o.SsSrchem, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_on", o.SsOn, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_sdl", o.SsSdl, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_sop", o.SsSop, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_srmed", o.SsSrmed, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_in", o.SsIn, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_plyw", o.SsPlyw, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_lot", o.SsLot, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_ss_zrzut", o.SsZrzut, DbType.UInt16, cmd);
            // The ten l_ counts are sent as UInt16.
            DBAccess.AddParameter("p_l_cys_w", o.LCysW, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_cys_p", o.LCysP, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_autob", o.LAutob, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_karetki", o.LKaretki, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_s_ciez", o.LSCiez, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_s_osob", o.LSOsob, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_sp_kop", o.LSpKop, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_dzwig", o.LDzwig, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_plyw", o.LPlyw, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_inne", o.LInne, DbType.UInt16, cmd);
            // il1 to il3 are sent as UInt16.
            DBAccess.AddParameter("p_il1", o.Il1, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il2", o.Il2, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il3", o.Il3, DbType.UInt16, cmd);
            // The 32 _lo_ flags are sent one parameter each, with no packing into a single value.
            DBAccess.AddParameter("p_f_rodz_dz_lo_1", o.RodzDzLo1, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_2", o.RodzDzLo2, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_3", o.RodzDzLo3, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_4", o.RodzDzLo4, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_5", o.RodzDzLo5, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_6", o.RodzDzLo6, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_7", o.RodzDzLo7, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_8", o.RodzDzLo8, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_9", o.RodzDzLo9, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_10", o.RodzDzLo10, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_11", o.RodzDzLo11, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_12", o.RodzDzLo12, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_13", o.RodzDzLo13, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_14", o.RodzDzLo14, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_15", o.RodzDzLo15, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_16", o.RodzDzLo16, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_17", o.RodzDzLo17, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_18", o.RodzDzLo18, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_19", o.RodzDzLo19, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_20", o.RodzDzLo20, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_21", o.RodzDzLo21, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_22", o.RodzDzLo22, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_23", o.RodzDzLo23, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_24", o.RodzDzLo24, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_25", o.RodzDzLo25, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_26", o.RodzDzLo26, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_27", o.RodzDzLo27, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_28", o.RodzDzLo28, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_29", o.RodzDzLo29, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_30", o.RodzDzLo30, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_31", o.RodzDzLo31, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_lo_32", o.RodzDzLo32, cmd);
            // The 12 _hi_ flags follow the same scheme.
            DBAccess.AddParameter("p_f_rodz_dz_hi_1", o.RodzDzHi1, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_2", o.RodzDzHi2, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_3", o.RodzDzHi3, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_4", o.RodzDzHi4, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_5", o.RodzDzHi5, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_6", o.RodzDzHi6, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_7", o.RodzDzHi7, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_8", o.RodzDzHi8, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_9", o.RodzDzHi9, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_10", o.RodzDzHi10, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_11", o.RodzDzHi11, cmd);
            DBAccess.AddParameter("p_f_rodz_dz_hi_12", o.RodzDzHi12, cmd);
            // UzytSp1 to 27 are plain bools, and 28 and 32 are nullable.
            DBAccess.AddParameter("p_f_uzyt_sp_1", o.UzytSp1, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_2", o.UzytSp2, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_3", o.UzytSp3, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_4", o.UzytSp4, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_5", o.UzytSp5, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_6", o.UzytSp6, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_7", o.UzytSp7, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_8", o.UzytSp8, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_9", o.UzytSp9, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_10", o.UzytSp10, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_11", o.UzytSp11, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_12", o.UzytSp12, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_13", o.UzytSp13, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_14", o.UzytSp14, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_15", o.UzytSp15, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_16", o.UzytSp16, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_17", o.UzytSp17, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_18", o.UzytSp18, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_19", o.UzytSp19, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_20", o.UzytSp20, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_21", o.UzytSp21, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_22", o.UzytSp22, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_23", o.UzytSp23, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_24", o.UzytSp24, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_25", o.UzytSp25, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_26", o.UzytSp26, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_27", o.UzytSp27, cmd);
            // UzytSp28, UzytSp32 and Zabytek are nullable bools, so a null here stays separate
            // from false.
            DBAccess.AddParameter("p_f_uzyt_sp_28", o.UzytSp28, cmd);
            // 29 to 31 are plain bools again.
            DBAccess.AddParameter("p_f_uzyt_sp_29", o.UzytSp29, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_30", o.UzytSp30, cmd);
            DBAccess.AddParameter("p_f_uzyt_sp_31", o.UzytSp31, cmd);
            // UzytSp32 is a nullable bool, so null reaches the procedure as it is.
            DBAccess.AddParameter("p_f_uzyt_sp_32", o.UzytSp32, cmd);
            // The eleven f_miej_dz flags are sent without a DbType.
            DBAccess.AddParameter("p_f_miej_dz_1", o.MiejDz1, cmd);
            DBAccess.AddParameter("p_f_miej_dz_2", o.MiejDz2, cmd);
            DBAccess.AddParameter("p_f_miej_dz_3", o.MiejDz3, cmd);
            DBAccess.AddParameter("p_f_miej_dz_4", o.MiejDz4, cmd);
            DBAccess.AddParameter("p_f_miej_dz_5", o.MiejDz5, cmd);
            DBAccess.AddParameter("p_f_miej_dz_6", o.MiejDz6, cmd);
            DBAccess.AddParameter("p_f_miej_dz_7", o.MiejDz7, cmd);
            DBAccess.AddParameter("p_f_miej_dz_8", o.MiejDz8, cmd);
            DBAccess.AddParameter("p_f_miej_dz_9", o.MiejDz9, cmd);
            DBAccess.AddParameter("p_f_miej_dz_10", o.MiejDz10, cmd);
            DBAccess.AddParameter("p_f_miej_dz_11", o.MiejDz11, cmd);
            // The il_p_ counts are sent as UInt16.
            DBAccess.AddParameter("p_il_p_wod", o.IlPWod, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il_p_prosz", o.IlPProsz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il_p_pian", o.IlPPian, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il_p_pianc", o.IlPPianc, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il_p_pians", o.IlPPians, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_il_p_pianl", o.IlPPianl, DbType.UInt16, cmd);
            // ZuzWody is a float and is sent as Single, unlike the ushort zuz_ values after it.
            DBAccess.AddParameter("p_zuz_wody", o.ZuzWody, DbType.Single, cmd);
            // zuz_piany, zuz_neut and zuz_sorb are sent as UInt16.
            DBAccess.AddParameter("p_zuz_piany", o.ZuzPiany, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zuz_neut", o.ZuzNeut, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_zuz_sorb", o.ZuzSorb, DbType.UInt16, cmd);
            // The four hydrant flags are sent as bools.
            DBAccess.AddParameter("p_f_hydrant_1", o.Hydrant1, cmd);
            DBAccess.AddParameter("p_f_hydrant_2", o.Hydrant2, cmd);
            DBAccess.AddParameter("p_f_hydrant_3", o.Hydrant3, cmd);
            DBAccess.AddParameter("p_f_hydrant_4", o.Hydrant4, cmd);
            // The three wybuch flags are sent as bools.
            DBAccess.AddParameter("p_f_wybuch_1", o.Wybuch1, cmd);
            DBAccess.AddParameter("p_f_wybuch_2", o.Wybuch2, cmd);
            DBAccess.AddParameter("p_f_wybuch_3", o.Wybuch3, cmd);
            // The pomoc_ counts are sent as UInt16.
            DBAccess.AddParameter("p_pomoc_all", o.PomocAll, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pomoc_psp", o.PomocPsp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pomoc_szp", o.PomocSzp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_pomoc_ewa", o.PomocEwa, DbType.UInt16, cmd);
            // The wyp_ pairs ending in _s and _r are sent as UInt16.
            DBAccess.AddParameter("p_wyp_rat_s", o.WypRatS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_rat_r", o.WypRatR, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_psp_s", o.WypPspS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_psp_r", o.WypPspR, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_inni_s", o.WypInniS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_inni_r", o.WypInniR, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_dz_s", o.WypDzS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wyp_dz_r", o.WypDzR, DbType.UInt16, cmd);
            // wlk_pow and wlk_kub are sent as Single.
            DBAccess.AddParameter("p_wlk_pow", o.WlkPow, DbType.Single, cmd);
            DBAccess.AddParameter("p_wlk_kub", o.WlkKub, DbType.Single, cmd);
            // The three wlk_ob_ dimensions are sent as UInt16, matching their ushort read.
            DBAccess.AddParameter("p_wlk_ob_dl", o.WlkObDl, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wlk_ob_sz", o.WlkObSz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wlk_ob_wy", o.WlkObWy, DbType.UInt16, cmd);
            // straty_bud and uratowano are sent as Single.
            DBAccess.AddParameter("p_straty_bud", o.StratyBud, DbType.Single, cmd);
            DBAccess.AddParameter("p_uratowano", o.Uratowano, DbType.Single, cmd);
            // The nullable ids are bound as Int64 under parameter names based on the columns, not
            // on the properties.
            DBAccess.AddParameter("p_kod_prz_id", o.KodPrzyczynyId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ibl_cat_id", o.IblCategoryId, DbType.Int64, cmd);
            // OpisPrzyczyny goes out as DbType.String under p_opis_prz.
            DBAccess.AddParameter("p_opis_prz", o.OpisPrzyczyny, DbType.String, cmd);
            // The fifteen f_inst flags are sent as bools.
            DBAccess.AddParameter("p_f_inst_1", o.Inst1, cmd);
            DBAccess.AddParameter("p_f_inst_2", o.Inst2, cmd);
            DBAccess.AddParameter("p_f_inst_3", o.Inst3, cmd);
            DBAccess.AddParameter("p_f_inst_4", o.Inst4, cmd);
            DBAccess.AddParameter("p_f_inst_5", o.Inst5, cmd);
            DBAccess.AddParameter("p_f_inst_6", o.Inst6, cmd);
            DBAccess.AddParameter("p_f_inst_7", o.Inst7, cmd);
            DBAccess.AddParameter("p_f_inst_8", o.Inst8, cmd);
            DBAccess.AddParameter("p_f_inst_9", o.Inst9, cmd);
            DBAccess.AddParameter("p_f_inst_10", o.Inst10, cmd);
            DBAccess.AddParameter("p_f_inst_11", o.Inst11, cmd);
            DBAccess.AddParameter("p_f_inst_12", o.Inst12, cmd);
            DBAccess.AddParameter("p_f_inst_13", o.Inst13, cmd);
            DBAccess.AddParameter("p_f_inst_14", o.Inst14, cmd);
            DBAccess.AddParameter("p_f_inst_15", o.Inst15, cmd);
            // The seven f_opis_ob flags are sent as bools.
            DBAccess.AddParameter("p_f_opis_ob_1", o.OpisOb1, cmd);
            DBAccess.AddParameter("p_f_opis_ob_2", o.OpisOb2, cmd);
            DBAccess.AddParameter("p_f_opis_ob_3", o.OpisOb3, cmd);
            DBAccess.AddParameter("p_f_opis_ob_4", o.OpisOb4, cmd);
            DBAccess.AddParameter("p_f_opis_ob_5", o.OpisOb5, cmd);
            DBAccess.AddParameter("p_f_opis_ob_6", o.OpisOb6, cmd);
            DBAccess.AddParameter("p_f_opis_ob_7", o.OpisOb7, cmd);
            // The six f_dost flags are sent as bools.
            DBAccess.AddParameter("p_f_dost_1", o.Dost1, cmd);
            DBAccess.AddParameter("p_f_dost_2", o.Dost2, cmd);
            DBAccess.AddParameter("p_f_dost_3", o.Dost3, cmd);
            DBAccess.AddParameter("p_f_dost_4", o.Dost4, cmd);
            DBAccess.AddParameter("p_f_dost_5", o.Dost5, cmd);
            DBAccess.AddParameter("p_f_dost_6", o.Dost6, cmd);
            // Zabytek is a nullable bool, so a null value stays separate from false.
            DBAccess.AddParameter("p_f_zabytek", o.Zabytek, cmd);
            // MiejsceSporzadzenia goes out under the column-based name p_miejsce1.
            DBAccess.AddParameter("p_miejsce1", o.MiejsceSporzadzenia, DbType.String, cmd);
            // The cast keeps a missing print type as null instead of a number.
            DBAccess.AddParameter("p_druk", (short?)o.Druk, DbType.Int16, cmd);
            // IdMeldOld is a nullable long bound as Int64.
            DBAccess.AddParameter("p_id_meld_old", o.IdMeldOld, DbType.Int64, cmd);
            // The wop_, wopr_ and gopr_ pairs are sent as UInt16.
            DBAccess.AddParameter("p_wop_s", o.WopS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wop_ludz", o.WopLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wopr_sp", o.WoprSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_wopr_ludz", o.WoprLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gopr_sp", o.GoprSp, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gopr_ludz", o.GoprLudz, DbType.UInt16, cmd);
            // The gs_ pairs are sent as UInt16.
            DBAccess.AddParameter("p_gs_chem_eko_s", o.GsChemEkoS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_chem_eko_ludz", o.GsChemEkoLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_wys_s", o.GsWysS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_wys_ludz", o.GsWysLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_posz_s", o.GsPoszS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_posz_ludz", o.GsPoszLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_wod_nur_s", o.GsWodNurS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_wod_nur_ludz", o.GsWodNurLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_inne_s", o.GsInneS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_gs_inne_ludz", o.GsInneLudz, DbType.UInt16, cmd);
            // The go_kw_ and go_kp_ pairs are sent as UInt16.
            DBAccess.AddParameter("p_go_kw_s", o.GoKwS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_go_kw_ludz", o.GoKwLudz, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_go_kp_s", o.GoKpS, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_go_kp_ludz", o.GoKpLudz, DbType.UInt16, cmd);
            // l_motory and l_radiowozy are sent as UInt16.
            DBAccess.AddParameter("p_l_motory", o.LMotory, DbType.UInt16, cmd);
            DBAccess.AddParameter("p_l_radiowozy", o.LRadiowozy, DbType.UInt16, cmd);
            // ZuzProszku is a ushort count, while the four zuz_wody_ values after it are sent as
            // Single.
            DBAccess.AddParameter("p_zuz_proszku", o.ZuzProszku, DbType.UInt16, cmd);
            // zuz_wody_hz, zs, zn and rzeki are all floats.
            DBAccess.AddParameter("p_zuz_wody_hz", o.ZuzWodyHz, DbType.Single, cmd);
            DBAccess.AddParameter("p_zuz_wody_zs", o.ZuzWodyZs, DbType.Single, cmd);
            DBAccess.AddParameter("p_zuz_wody_zn", o.ZuzWodyZn, DbType.Single, cmd);
            DBAccess.AddParameter("p_zuz_wody_rzeki", o.ZuzWodyRzeki, DbType.Single, cmd);
            // Adr is sent as a bool, read back through the "Y" rule.
            DBAccess.AddParameter("p_f_adr", o.Adr, cmd);
            // ZlCategory is sent as a non-nullable short, mirroring its read.
            DBAccess.AddParameter("p_zl", (short)o.ZlCategory, DbType.Int16, cmd);
            // The four category ids are nullable longs bound as Int64.
            DBAccess.AddParameter("p_dzial_1_cat_id", o.Dzial1CategoryId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dzial_2_cat_id", o.Dzial2CategoryId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kod_wl_1_cat_id", o.KodWl1CategoryId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kod_wl_2_cat_id", o.KodWl2CategoryId, DbType.Int64, cmd);
            // ControlVersion goes out as the string that Read loaded.
            DBAccess.AddParameter("p_control_version", o.ControlVersion, DbType.String, cmd);
            // This is the last parameter added. Each stored procedure whose name begins with
            // SWD_REP_MELDUNEK has to accept all the names added here, in addition to the ones
            // added by the base class.
            DBAccess.AddParameter("p_powod_usuniecia", o.PowodUsuniecia, DbType.String, cmd);
        }
    }
}
