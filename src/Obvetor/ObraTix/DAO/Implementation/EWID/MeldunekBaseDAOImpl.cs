/*
 * Reads report base rows (MeldunekBase) from SWD_REP_MELDUNEK and refuses every write. The SQL
 * constants hold the shared select list, with each column aliased with the suffix _1 so that the
 * entity's own Read can find its columns by that suffix. One constant joins the list and the
 * table, one holds the list alone, and one holds only the FROM clause, so other queries can
 * combine them. Read by id opens its own connection, binds the id and maps the first row, while
 * the reader overload serves callers that already hold a reader. Create, Update, UpdateNet and
 * AddProcedureParams all throw InvalidOperationException, so this DAO only loads data.
 */
namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    using System;
    using System.Data;
    using DAO.Facade;
    using DAO.Facade.EWID;
    using Model.Entities.EWID;

    /// <summary>
    /// Generyczna implementacja DAO dla encji MeldunekBase.
    /// </summary>
    public class MeldunekBaseDAOImpl : MeldunekGenericDAOImpl<MeldunekBase>, IMeldunekBaseDAO
    {
        #region SQLS

        /// <summary>
        /// Full query with no WHERE clause: the select list followed by the table. The last column,
        /// ZASTEPY_1, sums eight count columns, each wrapped in COALESCE so that one NULL does not
        /// turn the whole sum into NULL; for JRG_S = 2, OSP_S = NULL and the other six 0, the row
        /// gets 2 instead of NULL.
        /// </summary>
        public const string MeldunekBaseSQL = @"/* SWD:MeldunekDAOImpl */ SELECT
                M.ID AS ID_1,
                M.F_PRELIMINARY AS F_PRELIMINARY_1,
                M.OU_ID AS OU_ID_1,
                M.ID_GMINY AS ID_GMINY_1,
                M.NR_JRG AS NR_JRG_1,
                M.NR_MELD AS NR_MELD_1,
                M.DL_GEOGR AS DL_GEOGR_1,
                M.SZ_GEOGR AS SZ_GEOGR_1,
                M.RODZAJ AS RODZAJ_1,
                M.AF AS AF_1,
                M.POZ_WLK AS POZ_WLK_1,
                M.MZ_WLK AS MZ_WLK_1,
                M.OPERATION_TYPE AS OPERATION_TYPE_1,
                M.INCIDENT_ID AS INCIDENT_ID_1,
                M.MIEJSCOWOSC AS MIEJSCOWOSC_1,
                M.ULICA AS ULICA_1,
                M.DOM AS DOM_1,
                M.LOKAL AS LOKAL_1,
                M.OBIEKT AS OBIEKT_1,
                M.DATA_ZGL AS DATA_ZGL_1,
                M.STRATY AS STRATY_1,
                M.SPORZADZIL_IMIE AS SPORZADZIL_IMIE_1,
                M.SPORZADZIL_NAZWISKO AS SPORZADZIL_NAZWISKO_1,
                M.SPORZADZIL_BSIS_ID AS SPORZADZIL_BSIS_ID_1,
                M.SPORZADZIL_ST_CAT_ID AS SPORZADZIL_ST_CAT_ID_1,
                M.DATA AS DATA_1,
                M.DATA_WPR AS DATA_WPR_1,
                M.WPROWADZIL_IMIE AS WPROWADZIL_IMIE_1,
                M.WPROWADZIL_NAZWISKO AS WPROWADZIL_NAZWISKO_1,
                M.WPROWADZIL_BSIS_ID AS WPROWADZIL_BSIS_ID_1,
                M.WPROWADZIL_ST_CAT_ID AS WPROWADZIL_ST_CAT_ID_1,
                M.NO_ERRORS AS NO_ERRORS_1,
                M.NO_WARNINGS AS NO_WARNINGS_1,
                M.ERRORS AS ERRORS_1,
                M.WARNINGS AS WARNINGS_1,
                M.DATA_VERSION AS DATA_VERSION_1,
                M.DATA_METADATA AS DATA_METADATA_1,
                M.REC_VER_NO AS REC_VER_NO_1,
                M.CREATED AS CREATED_1,
                M.CREATOR_ID AS CREATOR_ID_1,
                M.MODIFIED AS MODIFIED_1,
                M.MODIFIER_ID AS MODIFIER_ID_1,
                M.F_DELETED AS F_DELETED_1,
                M.REC_OWNER AS REC_OWNER_1,
                M.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                COALESCE(M.JRG_S, 0) + COALESCE(M.WOP_S, 0) + COALESCE(M.OSPK_S, 0) + COALESCE(M.OSP_S, 0) + COALESCE(M.GSP_S, 0) + COALESCE(M.ZSP_S, 0) + COALESCE(M.ZSR_S, 0) + COALESCE(M.INNE_S, 0) AS ZASTEPY_1  FROM SWD_REP_MELDUNEK M ";

        /// <summary>
        /// Same select list as MeldunekBaseSQL but with no FROM clause, so a caller can append its
        /// own FROM, joins and WHERE; Read by id appends the table and an id filter to it. Any
        /// column added here must keep the _1 suffix for the entity's Read to find it.
        /// </summary>
        public const string MeldunekBaseSELECT = @"/* SWD:MeldunekDAOImpl */ SELECT
                M.ID AS ID_1,
                M.F_PRELIMINARY AS F_PRELIMINARY_1,
                M.OU_ID AS OU_ID_1,
                M.ID_GMINY AS ID_GMINY_1,
                M.NR_JRG AS NR_JRG_1,
                M.NR_MELD AS NR_MELD_1,
                M.DL_GEOGR AS DL_GEOGR_1,
                M.SZ_GEOGR AS SZ_GEOGR_1,
                M.RODZAJ AS RODZAJ_1,
                M.AF AS AF_1,
                M.POZ_WLK AS POZ_WLK_1,
                M.MZ_WLK AS MZ_WLK_1,
                M.OPERATION_TYPE AS OPERATION_TYPE_1,
                M.INCIDENT_ID AS INCIDENT_ID_1,
                M.MIEJSCOWOSC AS MIEJSCOWOSC_1,
                M.ULICA AS ULICA_1,
                M.DOM AS DOM_1,
                M.LOKAL AS LOKAL_1,
                M.OBIEKT AS OBIEKT_1,
                M.DATA_ZGL AS DATA_ZGL_1,
                M.STRATY AS STRATY_1,
                M.SPORZADZIL_IMIE AS SPORZADZIL_IMIE_1,
                M.SPORZADZIL_NAZWISKO AS SPORZADZIL_NAZWISKO_1,
                M.SPORZADZIL_BSIS_ID AS SPORZADZIL_BSIS_ID_1,
                M.SPORZADZIL_ST_CAT_ID AS SPORZADZIL_ST_CAT_ID_1,
                M.DATA AS DATA_1,
                M.DATA_WPR AS DATA_WPR_1,
                M.WPROWADZIL_IMIE AS WPROWADZIL_IMIE_1,
                M.WPROWADZIL_NAZWISKO AS WPROWADZIL_NAZWISKO_1,
                M.WPROWADZIL_BSIS_ID AS WPROWADZIL_BSIS_ID_1,
                M.WPROWADZIL_ST_CAT_ID AS WPROWADZIL_ST_CAT_ID_1,
                M.NO_ERRORS AS NO_ERRORS_1,
                M.NO_WARNINGS AS NO_WARNINGS_1,
                M.ERRORS AS ERRORS_1,
                M.WARNINGS AS WARNINGS_1,
                M.DATA_VERSION AS DATA_VERSION_1,
                M.DATA_METADATA AS DATA_METADATA_1,
                M.REC_VER_NO AS REC_VER_NO_1,
                M.CREATED AS CREATED_1,
                M.CREATOR_ID AS CREATOR_ID_1,
                M.MODIFIED AS MODIFIED_1,
                M.MODIFIER_ID AS MODIFIER_ID_1,
                M.F_DELETED AS F_DELETED_1,
                M.REC_OWNER AS REC_OWNER_1,
                M.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                COALESCE(M.JRG_S, 0) + COALESCE(M.WOP_S, 0) + COALESCE(M.OSPK_S, 0) + COALESCE(M.OSP_S, 0) + COALESCE(M.GSP_S, 0) + COALESCE(M.ZSP_S, 0) + COALESCE(M.ZSR_S, 0) + COALESCE(M.INNE_S, 0) AS ZASTEPY_1 ";

        /// <summary>
        /// FROM clause alone, with the alias M that every column in the select list refers to, so
        /// the two must be kept in step.
        /// </summary>
        public const string MeldunekBaseFROM = @" FROM SWD_REP_MELDUNEK M ";

        #endregion
        #region IMeldunekDAO Member

        /// <summary>
        /// Odczytuje bazowy meldunek z podanego id.
        /// </summary>
        /// <param name="o">Bazowy meldunek.</param>
        /// <returns>Rezultat operacji.</returns>
        public override bool Read(MeldunekBase o)
        {
            // Opens a connection and command of its own, both disposed when the block ends, so
            // this overload needs no open transaction; the query text is the select list plus the
            // table and a filter on M.ID.
            using (IDbConnection conn = DBAccess.GetConnection())
            using (IDbCommand cmd = DBAccess.GetCommand(conn, MeldunekBaseSELECT + " FROM" + " SWD_REP_MELDUNEK M " + " WHERE M.ID = @id "))
            {
                // Binds the entity's current Id as a 64-bit parameter, so the entity must have its
                // Id set before the call.
                DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                // Only the first row is looked at, and whatever the entity's own Read returns for
                // it with suffix _1 is passed straight back.
                using (IDataReader rdr = DBAccess.GetReader(cmd))
                    if (rdr.Read())
                        return o.Read(rdr, "_1");
            }
            // Reached when the query finds no row for the id; no code here has touched the entity,
            // so it stays as the caller passed it.
            return false;
        }

        /// <summary>
        /// Odczytuje meldunek z reader'a.
        /// </summary>
        /// <param name="o">[out] Bazowy meldunek.</param>
        /// <param name="rdr">Reader.</param>
        /// <param name="initialRead">If initial read.</param>
        /// <param name="columnSuffix">Sufix kolumnej dodawany do nazw kolumn.</param>
        /// <returns>Rezultat operacji.</returns>
        public override bool Read(MeldunekBase o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead set, this method advances the reader itself and returns false when
            // there are no rows; with it cleared, the caller must already have moved the reader
            // onto the row to map.
            if (initialRead && !rdr.Read())
                return false;
            // The base class maps the row, and initialRead is passed on to it unchanged.
            return base.Read(o, rdr, initialRead, columnSuffix);
        }

        /// <summary>
        /// Metoda tworzy w bazie danych meldunek.
        /// </summary>
        /// <param name="o">Meldunek.</param>
        /// <param name="transaction">Transakcja.</param>
        /// <returns>Rezultat operacji.</returns>
        public override bool Create(MeldunekBase o, IDbTransaction transaction)
        {
            // A base report cannot be written on its own: every insert is refused with
            // InvalidOperationException before any database work, and the transaction argument is
            // ignored.
            throw new InvalidOperationException("Nie można utworzyć samego bazowego meldunku !");
        }

        /// <summary>
        /// Metoda modyfikuje w bazie danych meldunek.
        /// </summary>
        /// <param name="o">Meldunek.</param>
        /// <param name="transaction">Transakcja.</param>
        /// <returns>Rezultat operacji.</returns>
        public override bool Update(MeldunekBase o, IDbTransaction transaction)
        {
            // Updates are refused the same way as inserts, with no database work done.
            throw new InvalidOperationException("Nie można zmodyfikować samego bazowego meldunku !");
        }

        /// <summary>
        /// Metoda modyfikuje w bazie danych meldunek.
        /// </summary>
        /// <param name="o">Meldunek.</param>
        /// <param name="transaction">Transakcja.</param>
        /// <returns>Rezultat operacji.</returns>
        public override bool UpdateNet(MeldunekBase o, IDbTransaction transaction)
        {
            // UpdateNet is refused as well, so none of the write paths of this DAO reach the
            // database.
            throw new InvalidOperationException("Nie można zmodyfikować samego bazowego meldunku !");
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Metoda tworzy płytki klon DAO.
        /// </summary>
        /// <returns>Płytki klon DAO.</returns>
        public override object Clone()
        {
            // Clone is overridden so the copy is a MeldunekBaseDAOImpl and not a base-class
            // object; the new instance is passed to CloneDAO before it is returned.
            MeldunekBaseDAOImpl clone = new MeldunekBaseDAOImpl();
            CloneDAO(clone);
            return clone;
        }
        #endregion

        /// <summary>
        /// Metoda zwraca prefix aktualizacji (insert|update|netUpdate + _procedure/_function).
        /// </summary>
        /// <returns>prefix aktualizacji.</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // The prefix is the same name as the table the queries read from.
            return "SWD_REP_MELDUNEK";
        }

        /// <summary>
        /// Metoda wypełnia zasobnik procedury aktualizującej.
        /// </summary>
        /// <param name="o">Meldunek.</param>
        /// <param name="cmd">Komenda.</param>
        protected override void AddProcedureParams(MeldunekBase o, IDbCommand cmd)
        {
            // Building procedure parameters is refused too, so no stored-procedure call for a base
            // report can be assembled here.
            throw new InvalidOperationException("Nie można utworzyć/zmodyfikować samego bazowego meldunku !");
        }
    }
}
