/*
 * Maps reports of any MeldunekBase subtype between database rows and objects, as a shared layer
 * that the concrete report DAOs inherit. ReadAcceptState runs its own query on the check table and
 * the joined message status tables. It groups the rows by check level and sets the KM and KW
 * acceptance states and the KW and KG change request states on the report it is given. Read fills
 * a report from a reader already positioned on a row. AddProcedureParams sends the same fields
 * back as p_-prefixed parameters of the procedure whose name prefix GetIOUProcedurePrefix returns.
 * Enum fields cross the boundary as numeric codes in both directions, so the casts in Read and
 * AddProcedureParams must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    /// <summary>
    /// Klasa generyczna dla DAO związanych z meldunkami - 
    /// wydzielona dodatkowa warstwa pośrednicząca między DAO a AbstractDAO.
    /// Parametr EntityType to interesująca nas klasa meldunku.
    /// </summary>
    public abstract class MeldunekGenericDAOImpl<EntityType> : AbstractDAO<EntityType> where EntityType : MeldunekBase
    {


        /// <summary>
        /// Odczytuje status akceptacji meldunku (raportu) na poziomie KM, KW i KG. 
        /// Jeśli status nie jest poustawiany, to nie są sprawdzane żadne informacje
        /// o wprowadzeniu meldunków i braków/nadmiarów kompetencji.
        /// </summary>
        /// <param name="meldunek"> Analizowany meldunek.</param>
        public void ReadAcceptState(EntityType meldunek)
        {
            // The connection, command and reader are all disposed in the finally block, whether
            // the read completes or throws.
            IDbConnection cnx = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                /*
                 * Obsługa wyjątków pozostaje po stronie procedury wywołującej metodę.
                 */
                string sql = @"SELECT
                        MC.meldunek_id,
                        MC.check_level,
                        MC.check_rec_ver_no,
                        MC.check_result,
                        MSGS.message_status_id
                      FROM SWD_REP_MELDUNEK_CHECK MC
                      LEFT JOIN SWD_MSG_MESSAGES MSG ON MSG.id = MC.message_id AND MSG.f_deleted = 'N'
                      LEFT JOIN SWD_MSG_MESSAGE_RECIPIENTS MSGR ON MSGR.message_id = MSG.id AND MSGR.f_deleted = 'N'
                      LEFT JOIN SWD_MSG_MSG_RECIPIENT_STATUSES MSGS ON MSGS.message_recipient_id = MSGR.id AND MSGS.f_deleted = 'N'
                      WHERE MC.f_is_current_4_level = 'Y' AND MC.f_deleted = 'N' AND MC.meldunek_id = @id
                      ORDER BY MC.check_level, MC.check_rec_ver_no";

                // Only current, undeleted check rows of this report are returned. The LEFT JOINs
                // keep a check row even without a message or status, and give one row per
                // recipient status when there are several, so one check level can arrive in many
                // rows. Ordering by level and then by rec ver no makes the last row seen for each
                // level the one with the highest checked version.
                cmd = DBAccess.GetCommand(cnx, sql);
                DBAccess.AddParameter("id", meldunek.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                // Keyed by check level. Each entry ends up with the result and version of the last
                // row read for that level, plus every non-null message status seen for it.
                Dictionary<short, MeldunekCheckResult> rv = new Dictionary<short, MeldunekCheckResult>();
                while (rdr.Read())
                {
                    // Column positions 1 to 4 follow the order of the SELECT list, so reordering
                    // the query columns breaks these reads.
                    short level = DBAccess.GetColumnValue<short>(rdr, 1);
                    if (!rv.ContainsKey(level))
                    {
                        rv.Add(level, new MeldunekCheckResult());
                    }
                    long recVerNo = DBAccess.GetColumnValue<long>(rdr, 2);
                    // This is overwritten on every row, so thanks to the ORDER BY the entry keeps
                    // the highest checked version. For example, level 6 rows for version 3 with Y
                    // and version 5 with N leave version 5 and false.
                    rv[level].MeldunekRecVerNo = recVerNo;
                    // Only the text Y, in either case, counts as a passed check; anything else
                    // gives false.
                    rv[level].CheckResult = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, 3), StringComparison.OrdinalIgnoreCase);
                    // A null status means no recipient status was joined for this row. Such rows
                    // still update the level's result and version above.
                    if (!rdr.IsDBNull(4))
                    {
                        // Each status is stored together with the version of the check row it came
                        // from.
                        rv[level].AddChangeRequestStatus(DBAccess.GetColumnValue<long>(rdr, 4), recVerNo);
                    }
                }

                // These are reset first so that a report loaded earlier carries no old states.
                // Without a level 4 or 6 row the acceptance stays NewMeldunek, and without a level
                // 6 or 8 row the change request state stays null.
                meldunek.AcceptStateKM = MeldunekBase.MeldunekAcceptState.NewMeldunek;
                meldunek.AcceptStateKW = MeldunekBase.MeldunekAcceptState.NewMeldunek;
                meldunek.ChangeRequestStateKW = null;
                meldunek.ChangeRequestStateKG = null;
                // Poziom KM
                if (rv.ContainsKey(4))
                {
                    // Code 1 is chosen for a passed check recorded against the report's current
                    // version, and 2 for a failed one; 3 and 4 are the same results recorded
                    // against a different version. For example, a passed check at version 7 on a
                    // report at version 8 gives 3. A null report Version never compares equal, so
                    // only 3 or 4 can result then.
                    meldunek.AcceptStateKM = (rv[4].CheckResult)
                        ? (MeldunekBase.MeldunekAcceptState)((rv[4].MeldunekRecVerNo == meldunek.Version) ? 1 : 3)
                        : (MeldunekBase.MeldunekAcceptState)((rv[4].MeldunekRecVerNo == meldunek.Version) ? 2 : 4);
                }
                // Poziom KW
                if (rv.ContainsKey(6))
                {
                    // Level 6 uses the same mapping as level 4 and also derives the KW change
                    // request state from the statuses gathered for that level.
                    meldunek.AcceptStateKW = (rv[6].CheckResult)
                        ? (MeldunekBase.MeldunekAcceptState)((rv[6].MeldunekRecVerNo == meldunek.Version) ? 1 : 3)
                        : (MeldunekBase.MeldunekAcceptState)((rv[6].MeldunekRecVerNo == meldunek.Version) ? 2 : 4);
                    // Requires a non-null Version, because Version.Value throws
                    // InvalidOperationException otherwise, unlike the lifted comparisons above.
                    meldunek.ChangeRequestStateKW = rv[6].GetMeldunekAcceptState(meldunek.Version.Value);
                }
                // Poziom KG
                if (rv.ContainsKey(8))
                {
                    // Level 8 sets only the KG change request state, and no acceptance state is
                    // derived for it. Levels other than 4, 6 and 8 in the results are ignored.
                    meldunek.ChangeRequestStateKG = rv[8].GetMeldunekAcceptState(meldunek.Version.Value);
                }
            }
            finally
            {
                // rdr is still null if an exception occurs before GetReader returns, hence the
                // check.
                if (rdr != null)
                    rdr.Dispose();
                cmd.Dispose();
                cnx.Dispose();
            }
        }


        /// <summary>
        /// Odczytuje podstawowe atrybuty ze zbioru rekordów i wypełnia nimi atrybuty obiektu
        /// </summary>
        /// <param name="o">Wypełniany obiekt</param>
        /// <param name="rdr">Wejściowy zbiór danych</param>
        /// <param name="initialRead">Przekazywane dalej; nie ma znaczenia dla AbstractDAO</param>

        public override bool Read(EntityType o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead is ignored and the reader is never advanced, so the caller must have it
            // positioned on a row; the method always returns true. Each column name gets
            // columnSuffix appended, so with suffix "_2" the report number is read from nr_meld_2.
            // ReadEntityFromReader fills the common entity fields first.
            ReadEntityFromReader(o, rdr, columnSuffix);
            // Only the text Y, in either case, marks the report as preliminary.
            o.Preliminary = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_preliminary" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.OuId = DBAccess.GetColumnValue<long?>(rdr, "ou_id" + columnSuffix);
            o.AdmElementId = DBAccess.GetColumnValue<long?>(rdr, "id_gminy" + columnSuffix);
            o.NrJrg = DBAccess.GetColumnValue<string>(rdr, "nr_jrg" + columnSuffix);
            o.NrMeld = DBAccess.GetColumnValue<long?>(rdr, "nr_meld" + columnSuffix);
            o.DlGeogr = DBAccess.GetColumnValue<double?>(rdr, "dl_geogr" + columnSuffix);
            o.SzGeogr = DBAccess.GetColumnValue<double?>(rdr, "sz_geogr" + columnSuffix);
            // Rodzaj and OperationType are read as non-nullable shorts, while Af, PozWlk and MzWlk
            // stay nullable, matching the nullable casts used in AddProcedureParams.
            o.Rodzaj = (MeldunekKind)DBAccess.GetColumnValue<short>(rdr, "rodzaj" + columnSuffix);
            o.Af = (MeldunekAFKind?)DBAccess.GetColumnValue<short?>(rdr, "af" + columnSuffix);
            o.PozWlk = (MeldunekFireSize?)DBAccess.GetColumnValue<short?>(rdr, "poz_wlk" + columnSuffix);
            o.MzWlk = (MeldunekMZSize?)DBAccess.GetColumnValue<short?>(rdr, "mz_wlk" + columnSuffix);
            o.OperationType = (MeldunekOperationType)DBAccess.GetColumnValue<short>(rdr, "operation_type" + columnSuffix);
            o.Miejscowosc = DBAccess.GetColumnValue<string>(rdr, "miejscowosc" + columnSuffix);
            o.Ulica = DBAccess.GetColumnValue<string>(rdr, "ulica" + columnSuffix);
            o.Dom = DBAccess.GetColumnValue<string>(rdr, "dom" + columnSuffix);
            o.Lokal = DBAccess.GetColumnValue<string>(rdr, "lokal" + columnSuffix);
            o.Obiekt = DBAccess.GetColumnValue<string>(rdr, "obiekt" + columnSuffix);
            o.DataZgl = DBAccess.GetColumnValue<DateTime?>(rdr, "data_zgl" + columnSuffix);
            o.Straty = DBAccess.GetColumnValue<float>(rdr, "straty" + columnSuffix);
            o.Data = DBAccess.GetColumnValue<DateTime?>(rdr, "data" + columnSuffix);
            o.DataWprowadzenia = DBAccess.GetColumnValue<DateTime?>(rdr, "data_wpr" + columnSuffix);
            o.SporzadzilImie = DBAccess.GetColumnValue<string>(rdr, "sporzadzil_imie" + columnSuffix);
            o.SporzadzilNazwisko = DBAccess.GetColumnValue<string>(rdr, "sporzadzil_nazwisko" + columnSuffix);
            o.SporzadzilBsisId = DBAccess.GetColumnValue<long?>(rdr, "sporzadzil_bsis_id" + columnSuffix);
            o.SporzadzilRankId = DBAccess.GetColumnValue<long?>(rdr, "sporzadzil_st_cat_id" + columnSuffix);
            o.WprowadzilImie = DBAccess.GetColumnValue<string>(rdr, "wprowadzil_imie" + columnSuffix);
            o.WprowadzilNazwisko = DBAccess.GetColumnValue<string>(rdr, "wprowadzil_nazwisko" + columnSuffix);
            o.WprowadzilBsisId = DBAccess.GetColumnValue<long?>(rdr, "wprowadzil_bsis_id" + columnSuffix);
            o.WprowadzilRankId = DBAccess.GetColumnValue<long?>(rdr, "wprowadzil_st_cat_id" + columnSuffix);
            o.IncidentId = DBAccess.GetColumnValue<long?>(rdr, "incident_id" + columnSuffix);
            o.NoErrors = DBAccess.GetColumnValue<long>(rdr, "no_errors" + columnSuffix);
            o.NoWarnings = DBAccess.GetColumnValue<long>(rdr, "no_warnings" + columnSuffix);
            o.Errors = DBAccess.GetColumnValue<string>(rdr, "errors" + columnSuffix);
            o.Warnings = DBAccess.GetColumnValue<string>(rdr, "warnings" + columnSuffix);
            // data_version is read as an int, and AddProcedureParams casts it back to int, unlike
            // the enums that travel as short.
            o.DataVersion = (MeldunekDataVersion)DBAccess.GetColumnValue<int>(rdr, "data_version" + columnSuffix);
            o.DataMetadata = DBAccess.GetColumnValue<string>(rdr, "data_metadata" + columnSuffix);
            o.Zastepy = DBAccess.GetColumnValue<int>(rdr, "zastepy" + columnSuffix);
            // The related person objects are not loaded here. They are cleared so that only the
            // ids read above identify who prepared and who entered the report.
            o.SporzadzilBsis = null;
            o.WprowadzilBsis = null;
            return true;
        }

        /// <summary>
        /// Zwraca prefiks nazwy procedury IOU
        /// </summary>
        /// <returns>Prefiks nazwy procedury</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Every subclass inherits this prefix unless it overrides the method again.
            return "SWD_REP_MELDUNEK";
        }

        /// <summary>
        /// Dodaje parametry wywołania procedury IOU
        /// </summary>
        /// <param name="o">Obiekt modelu</param>
        /// <param name="cmd">Istniejące polecenie IOU</param>

        protected override void AddProcedureParams(EntityType o, IDbCommand cmd)
        {
            // The common entity parameters go first, then one parameter per field read in Read,
            // named p_ plus the column name. For example, NrJrg goes to p_nr_jrg and is read back
            // from nr_jrg.
            AddProcedureEntityParams(o, cmd);
            // Preliminary is passed without an explicit DbType, unlike the other parameters, so
            // its conversion is left to the DBAccess overload.
            DBAccess.AddParameter("p_f_preliminary", o.Preliminary, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_id_gminy", o.AdmElementId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nr_jrg", o.NrJrg, DbType.String, cmd);
            DBAccess.AddParameter("p_nr_meld", o.NrMeld, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dl_geogr", o.DlGeogr, DbType.Double, cmd);
            DBAccess.AddParameter("p_sz_geogr", o.SzGeogr, DbType.Double, cmd);
            // Enums are cast to their numeric codes. The nullable ones stay nullable, so an unset
            // value reaches AddParameter as null.
            DBAccess.AddParameter("p_rodzaj", (short)o.Rodzaj, DbType.Int16, cmd);
            DBAccess.AddParameter("p_af", (short?)(o.Af), DbType.Int16, cmd);
            DBAccess.AddParameter("p_poz_wlk", (short?)(o.PozWlk), DbType.Int16, cmd);
            DBAccess.AddParameter("p_mz_wlk", (short?)(o.MzWlk), DbType.Int16, cmd);
            DBAccess.AddParameter("p_miejscowosc", o.Miejscowosc, DbType.String, cmd);
            DBAccess.AddParameter("p_ulica", o.Ulica, DbType.String, cmd);
            DBAccess.AddParameter("p_dom", o.Dom, DbType.String, cmd);
            DBAccess.AddParameter("p_lokal", o.Lokal, DbType.String, cmd);
            DBAccess.AddParameter("p_obiekt", o.Obiekt, DbType.String, cmd);
            DBAccess.AddParameter("p_data_zgl", o.DataZgl, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_straty", o.Straty, DbType.Single, cmd);
            DBAccess.AddParameter("p_sporzadzil_imie", o.SporzadzilImie, DbType.String, cmd);
            DBAccess.AddParameter("p_sporzadzil_nazwisko", o.SporzadzilNazwisko, DbType.String, cmd);
            DBAccess.AddParameter("p_sporzadzil_bsis_id", o.SporzadzilBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_sporzadzil_st_cat_id", o.SporzadzilRankId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_data", o.Data, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_data_wpr", o.DataWprowadzenia, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_wprowadzil_imie", o.WprowadzilImie, DbType.String, cmd);
            DBAccess.AddParameter("p_wprowadzil_nazwisko", o.WprowadzilNazwisko, DbType.String, cmd);
            DBAccess.AddParameter("p_wprowadzil_bsis_id", o.WprowadzilBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_wprowadzil_st_cat_id", o.WprowadzilRankId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_no_errors", o.NoErrors, DbType.Int64, cmd);
            DBAccess.AddParameter("p_no_warnings", o.NoWarnings, DbType.Int64, cmd);
            DBAccess.AddParameter("p_errors", o.Errors, DbType.String, cmd);
            DBAccess.AddParameter("p_warnings", o.Warnings, DbType.String, cmd);
            // data_version goes as Int32, matching the int it is read as.
            DBAccess.AddParameter("p_data_version", (int)o.DataVersion, DbType.Int32, cmd);
            DBAccess.AddParameter("p_data_metadata", o.DataMetadata, DbType.String, cmd);
        }
    }
}
