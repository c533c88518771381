/*
 * Maps a BSISOrganizationUnitStaff entity to and from the database. Read copies one result row
 * into the entity, and AddProcedureParams puts the same values onto a stored-procedure command
 * whose name starts with the prefix from GetIOUProcedurePrefix. Both methods handle the shared
 * entity fields through inherited helpers first, then walk the same column list in the same order,
 * so a column added to one method must also be added to the other. Clone builds a fresh instance
 * of this class and hands it to the inherited CloneDAO. Values are passed through as read, with no
 * conversion or range checks in this class.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// Concrete data-access class for one entity type. The generic base supplies the read,
    /// parameter and clone helpers called below, and this class adds only the columns of its own
    /// entity.
    /// </summary>
    public class BSISOrganizationUnitStaffDAOImpl :
        AbstractDAO<BSISOrganizationUnitStaff>,
        IBSISOrganizationUnitStaffDAO
    {
        /// <summary>
        /// Fills o from the reader and returns true, or returns false when there was no row to
        /// read. initialRead says whether this call must advance the reader itself. columnSuffix is
        /// appended to every column name: with suffix "_x" the first own column read is "ou_id_x",
        /// so the same mapping can read differently named columns.
        /// </summary>
        override public bool Read(BSISOrganizationUnitStaff o, IDataReader rdr, bool initialRead, String columnSuffix)
        {

            // The order of the short-circuit matters. When initialRead is false, rdr.Read() is not
            // called, the reader's current row is used, and the method always returns true. When
            // initialRead is true, the reader is advanced once, and an exhausted or empty result
            // gives false with o left unchanged. A null columnSuffix concatenates as an empty
            // string in C#, so plain names such as "ou_id" are read.
            if ( !initialRead || rdr.Read() )
            {
                // Shared entity columns are read first, with the same suffix; the class-specific
                // columns follow.
                ReadEntityFromReader(o, rdr, columnSuffix);
                // OuId is read as a non-nullable long and is written back later as DbType.Int64.
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                // Shift is the only nullable column in this class. It is read as short? and passed
                // back as DbType.Int16.
                o.Shift = DBAccess.GetColumnValue<short?>(rdr, "shift" + columnSuffix);
                // From here on every column is read as Int32. The jrg_ group runs from jrg_a to
                // jrg_cl, with two pairs split by digit suffixes (ad1/ad2 and cb1/cb2).
                o.JrgA = DBAccess.GetColumnValue<Int32>(rdr, "jrg_a" + columnSuffix);
                o.JrgAa = DBAccess.GetColumnValue<Int32>(rdr, "jrg_aa" + columnSuffix);
                o.JrgAb = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ab" + columnSuffix);
                o.JrgAc = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ac" + columnSuffix);
                o.JrgAd1 = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ad1" + columnSuffix);
                o.JrgAd2 = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ad2" + columnSuffix);
                o.JrgB = DBAccess.GetColumnValue<Int32>(rdr, "jrg_b" + columnSuffix);
                o.JrgC = DBAccess.GetColumnValue<Int32>(rdr, "jrg_c" + columnSuffix);
                o.JrgCa = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ca" + columnSuffix);
                o.JrgCb1 = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cb1" + columnSuffix);
                o.JrgCb2 = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cb2" + columnSuffix);
                o.JrgCc = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cc" + columnSuffix);
                o.JrgCd = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cd" + columnSuffix);
                o.JrgCe = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ce" + columnSuffix);
                o.JrgCg = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cg" + columnSuffix);
                o.JrgCh = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ch" + columnSuffix);
                o.JrgCi = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ci" + columnSuffix);
                o.JrgCj = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cj" + columnSuffix);
                o.JrgCk = DBAccess.GetColumnValue<Int32>(rdr, "jrg_ck" + columnSuffix);
                o.JrgCl = DBAccess.GetColumnValue<Int32>(rdr, "jrg_cl" + columnSuffix);
                // The sk_ group. Like the other groups below, its column order is copied exactly
                // in AddProcedureParams.
                o.SkD = DBAccess.GetColumnValue<Int32>(rdr, "sk_d" + columnSuffix);
                o.SkE = DBAccess.GetColumnValue<Int32>(rdr, "sk_e" + columnSuffix);
                o.SkF = DBAccess.GetColumnValue<Int32>(rdr, "sk_f" + columnSuffix);
                o.SkG = DBAccess.GetColumnValue<Int32>(rdr, "sk_g" + columnSuffix);
                o.SkH = DBAccess.GetColumnValue<Int32>(rdr, "sk_h" + columnSuffix);
                o.SkHa = DBAccess.GetColumnValue<Int32>(rdr, "sk_ha" + columnSuffix);
                o.SkHb = DBAccess.GetColumnValue<Int32>(rdr, "sk_hb" + columnSuffix);
                o.SkHc = DBAccess.GetColumnValue<Int32>(rdr, "sk_hc" + columnSuffix);
                o.SkHd = DBAccess.GetColumnValue<Int32>(rdr, "sk_hd" + columnSuffix);
                o.SkHe = DBAccess.GetColumnValue<Int32>(rdr, "sk_he" + columnSuffix);
                o.SkI = DBAccess.GetColumnValue<Int32>(rdr, "sk_i" + columnSuffix);
                o.SkKa = DBAccess.GetColumnValue<Int32>(rdr, "sk_ka" + columnSuffix);
                o.SkKb = DBAccess.GetColumnValue<Int32>(rdr, "sk_kb" + columnSuffix);
                o.SkKc = DBAccess.GetColumnValue<Int32>(rdr, "sk_kc" + columnSuffix);
                o.SkKd = DBAccess.GetColumnValue<Int32>(rdr, "sk_kd" + columnSuffix);
                o.SkKe = DBAccess.GetColumnValue<Int32>(rdr, "sk_ke" + columnSuffix);
                // The wsk_ group is not in alphabetical order (pl comes before pe).
                // AddProcedureParams keeps the same order, so keep both lists aligned when
                // editing.
                o.WskL = DBAccess.GetColumnValue<Int32>(rdr, "wsk_l" + columnSuffix);
                o.WskM = DBAccess.GetColumnValue<Int32>(rdr, "wsk_m" + columnSuffix);
                o.WskN = DBAccess.GetColumnValue<Int32>(rdr, "wsk_n" + columnSuffix);
                o.WskO = DBAccess.GetColumnValue<Int32>(rdr, "wsk_o" + columnSuffix);
                o.WskPa = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pa" + columnSuffix);
                o.WskPaa = DBAccess.GetColumnValue<Int32>(rdr, "wsk_paa" + columnSuffix);
                o.WskPab = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pab" + columnSuffix);
                o.WskPac = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pac" + columnSuffix);
                o.WskPad = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pad" + columnSuffix);
                o.WskPb = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pb" + columnSuffix);
                o.WskPj = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pj" + columnSuffix);
                o.WskPk = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pk" + columnSuffix);
                o.WskPl = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pl" + columnSuffix);
                o.WskPe = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pe" + columnSuffix);
                o.WskPf = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pf" + columnSuffix);
                o.WskPg = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pg" + columnSuffix);
                o.WskPh = DBAccess.GetColumnValue<Int32>(rdr, "wsk_ph" + columnSuffix);
                o.WskPi = DBAccess.GetColumnValue<Int32>(rdr, "wsk_pi" + columnSuffix);
                // The ksk_ group, read as Int32 like the groups before it.
                o.KskQ = DBAccess.GetColumnValue<Int32>(rdr, "ksk_q" + columnSuffix);
                o.KskR = DBAccess.GetColumnValue<Int32>(rdr, "ksk_r" + columnSuffix);
                o.KskRa = DBAccess.GetColumnValue<Int32>(rdr, "ksk_ra" + columnSuffix);
                o.KskRb = DBAccess.GetColumnValue<Int32>(rdr, "ksk_rb" + columnSuffix);
                o.KskRc = DBAccess.GetColumnValue<Int32>(rdr, "ksk_rc" + columnSuffix);
                o.KskRd = DBAccess.GetColumnValue<Int32>(rdr, "ksk_rd" + columnSuffix);
                o.KskS = DBAccess.GetColumnValue<Int32>(rdr, "ksk_s" + columnSuffix);
                o.KskSc = DBAccess.GetColumnValue<Int32>(rdr, "ksk_sc" + columnSuffix);
                o.KskSd = DBAccess.GetColumnValue<Int32>(rdr, "ksk_sd" + columnSuffix);
                o.KskSe = DBAccess.GetColumnValue<Int32>(rdr, "ksk_se" + columnSuffix);
                o.KskSf = DBAccess.GetColumnValue<Int32>(rdr, "ksk_sf" + columnSuffix);
                o.KskSg = DBAccess.GetColumnValue<Int32>(rdr, "ksk_sg" + columnSuffix);
                // The ssk_ group closes the column list; any new column belongs both here and in
                // AddProcedureParams.
                o.SskTa = DBAccess.GetColumnValue<Int32>(rdr, "ssk_ta" + columnSuffix);
                o.SskTb = DBAccess.GetColumnValue<Int32>(rdr, "ssk_tb" + columnSuffix);
                o.SskTc = DBAccess.GetColumnValue<Int32>(rdr, "ssk_tc" + columnSuffix);
				// Reached only once every column above has been assigned to o.
				return true;
			}
            // Reached only when initialRead is true and rdr.Read() found no further row.
            return false;
        }

        /// <summary>
        /// Returns a new, separate DAO instance of this same concrete class, typed as Object as the
        /// override signature requires.
        /// </summary>
        override public Object Clone()
        {
            // The new instance is built with this concrete type and then passed to the inherited
            // CloneDAO, specialised for this entity type.
            BSISOrganizationUnitStaffDAOImpl dao = new BSISOrganizationUnitStaffDAOImpl();
            this.CloneDAO<BSISOrganizationUnitStaff>(dao);
            return dao;
        }

        /// <summary>
        /// Gives the stored-procedure name stem for this entity; changing it points writes at
        /// differently named procedures.
        /// </summary>
        override protected string GetIOUProcedurePrefix()
        {
            // procedure name without ID/INSERT/UPDATE suffix
            return "SWD_BSIS_OU_STAFF"; 
        }

        /// <summary>
        /// Adds one parameter per column to cmd. Each is named "p_" plus the column name used in
        /// Read and carries an explicit DbType that matches the type Read uses for that column.
        /// </summary>
        override protected void AddProcedureParams(BSISOrganizationUnitStaff o, IDbCommand cmd)
        {
            // Shared entity parameters go onto cmd before the class's own ones, the same order
            // Read uses.
            AddProcedureEntityParams(o, cmd);               
            // OuId as Int64, matching the long read from "ou_id".
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // Shift may be null here, since the property is read as short?; it is still declared
            // as Int16.
            DBAccess.AddParameter("p_shift", o.Shift, DbType.Int16, cmd);
            // All remaining parameters are Int32, in the same order as the columns in Read,
            // starting with the jrg_ group.
            DBAccess.AddParameter("p_jrg_a", o.JrgA, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_aa", o.JrgAa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ab", o.JrgAb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ac", o.JrgAc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ad1", o.JrgAd1, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ad2", o.JrgAd2, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_b", o.JrgB, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_c", o.JrgC, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ca", o.JrgCa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cb1", o.JrgCb1, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cb2", o.JrgCb2, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cc", o.JrgCc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cd", o.JrgCd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ce", o.JrgCe, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cg", o.JrgCg, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ch", o.JrgCh, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ci", o.JrgCi, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cj", o.JrgCj, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_ck", o.JrgCk, DbType.Int32, cmd);
            DBAccess.AddParameter("p_jrg_cl", o.JrgCl, DbType.Int32, cmd);
            // The sk_ parameters, matching Read's sk_ block entry for entry.
            DBAccess.AddParameter("p_sk_d", o.SkD, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_e", o.SkE, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_f", o.SkF, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_g", o.SkG, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_h", o.SkH, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_ha", o.SkHa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_hb", o.SkHb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_hc", o.SkHc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_hd", o.SkHd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_he", o.SkHe, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_i", o.SkI, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_ka", o.SkKa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_kb", o.SkKb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_kc", o.SkKc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_kd", o.SkKd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_sk_ke", o.SkKe, DbType.Int32, cmd);
            // The wsk_ parameters keep Read's order, including pl before pe.
            DBAccess.AddParameter("p_wsk_l", o.WskL, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_m", o.WskM, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_n", o.WskN, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_o", o.WskO, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pa", o.WskPa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_paa", o.WskPaa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pab", o.WskPab, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pac", o.WskPac, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pad", o.WskPad, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pb", o.WskPb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pj", o.WskPj, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pk", o.WskPk, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pl", o.WskPl, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pe", o.WskPe, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pf", o.WskPf, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pg", o.WskPg, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_ph", o.WskPh, DbType.Int32, cmd);
            DBAccess.AddParameter("p_wsk_pi", o.WskPi, DbType.Int32, cmd);
            // The ksk_ parameters.
            DBAccess.AddParameter("p_ksk_q", o.KskQ, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_r", o.KskR, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_ra", o.KskRa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_rb", o.KskRb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_rc", o.KskRc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_rd", o.KskRd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_s", o.KskS, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_sc", o.KskSc, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_sd", o.KskSd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_se", o.KskSe, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_sf", o.KskSf, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ksk_sg", o.KskSg, DbType.Int32, cmd);
            // The ssk_ parameters end the list, just as the ssk_ columns end Read.
            DBAccess.AddParameter("p_ssk_ta", o.SskTa, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ssk_tb", o.SskTb, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ssk_tc", o.SskTc, DbType.Int32, cmd);
        }
    }
}
