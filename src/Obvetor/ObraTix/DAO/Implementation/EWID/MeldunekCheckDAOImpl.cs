/*
 * Maps rows of report checks (MeldunekCheck) from a reader into the entity and fills the
 * parameters of the stored procedure that writes them, inheriting the rest of the DAO machinery
 * from AbstractDAO. Read and AddProcedureParams handle the same fields, so a new field needs both
 * a matching column in Read and a parameter in AddProcedureParams.
 */
namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    using System;
    using System.Data;
    using DAO.Abstract;
    using DAO.Facade;
    using DAO.Facade.EWID;
    using Model.Entities.EWID;

    /// <summary>
    /// Generyczna implementacja DAO dla encji MeldunekCheck.
    /// </summary>
    public class MeldunekCheckDAOImpl : AbstractDAO<MeldunekCheck>, IMeldunekCheckDAO
    {
        /// <summary>
        /// Metoda wypełnia encję z reader'a.
        /// </summary>
        /// <param name="o">[out] Encja do uzupełnienia.</param>
        /// <param name="rdr">Reader.</param>
        /// <param name="initialRead">If initial read.</param>
        /// <param name="columnSuffix">Sufix kolumnej dodawany do nazw kolumn.</param>
        /// <returns>Operation result.</returns>
        public override bool Read(MeldunekCheck o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead set, the reader is advanced here and an empty result gives false;
            // otherwise the caller has already placed the reader on a row.
            if (initialRead && !rdr.Read())
                return false;
            // Common entity columns are read first through the shared helper, using the same
            // suffix, before the check-specific ones.
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.MeldunekId = DBAccess.GetColumnValue<long>(rdr, "meldunek_id" + columnSuffix);
            o.CheckRecVerNo = DBAccess.GetColumnValue<long>(rdr, "check_rec_ver_no" + columnSuffix);
            // The level is stored as a small integer and cast directly to MeldunekCheckLevel, so
            // the stored numbers must match the enum's values.
            o.CheckLevel = (MeldunekCheckLevel)DBAccess.GetColumnValue<short>(rdr, "check_level" + columnSuffix);
            // Flags are text: only Y or y gives true, and any other string gives false.
            o.IsCurrent4Level = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_is_current_4_level" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.CheckOuId = DBAccess.GetColumnValue<long>(rdr, "check_ou_id" + columnSuffix);
            o.CheckBsisId = DBAccess.GetColumnValue<long>(rdr, "check_bsis_id" + columnSuffix);
            o.CheckResult = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "check_result" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.CheckComment = DBAccess.GetColumnValue<string>(rdr, "check_comment" + columnSuffix);
            // MessageId is read as long? so that a check can carry no message.
            o.MessageId = DBAccess.GetColumnValue<long?>(rdr, "message_id" + columnSuffix);
            // Related objects are not loaded here; both references are cleared so an entity reused
            // for several rows keeps no objects from an earlier row.
            o.Meldunek = null;
            o.CheckBsis = null;
            return true;
        }

        #region ICloneable Members

        /// <summary>
        /// Metoda tworzy płytki klon DAO.
        /// </summary>
        /// <returns>Płytki klon DAO.</returns>
        public override object Clone()
        {
            // Overridden so the copy is a MeldunekCheckDAOImpl; the new instance is passed to
            // CloneDAO before it is returned.
            MeldunekCheckDAOImpl clone = new MeldunekCheckDAOImpl();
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
            return "SWD_REP_MELDUNEK_CHECK";
        }

        /// <summary>
        /// Metoda wypełnia zasobnik procedury aktualizującej.
        /// </summary>
        /// <param name="o">Encja.</param>
        /// <param name="cmd">Komenda.</param>
        protected override void AddProcedureParams(MeldunekCheck o, IDbCommand cmd)
        {
            // Common entity parameters go first, then one parameter for each field read in Read;
            // the two flags use the AddParameter overload without a DbType, which leaves their
            // conversion to DBAccess.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_meldunek_id", o.MeldunekId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_check_rec_ver_no", o.CheckRecVerNo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_check_level", (short)o.CheckLevel, DbType.Int16, cmd);
            DBAccess.AddParameter("p_f_is_current4_level", o.IsCurrent4Level, cmd);
            DBAccess.AddParameter("p_check_ou_id", o.CheckOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_check_bsis_id", o.CheckBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_f_check_result", o.CheckResult, cmd);
            DBAccess.AddParameter("p_check_comment", o.CheckComment, DbType.String, cmd);
            DBAccess.AddParameter("p_message_id", o.MessageId, DbType.Int64, cmd);
        }
    }
}
