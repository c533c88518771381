/*
 * Loads and saves the free-text descriptions of a report, each row linked to the report by
 * meldunek_id and carrying the report's rec ver no. Read copies one row into a MeldunekOpis, and
 * AddProcedureParams sends the same fields back as p_-prefixed procedure parameters. Clone yields
 * a fresh DAO of this type.
 */
using System;
using Obvetor.ObraTix.DAO.Facade.EWID;
using System.Data;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    /// <summary>
    /// Data access object dla opisów meldunków 
    /// </summary>
    public class MeldunekOpisDAOImpl : AbstractDAO<MeldunekOpis>, IMeldunekOpisDAO
    {
        
        /// <summary>
        /// Odczytuje podstawowe atrybuty ze zbioru rekordów i wypełnia nimi atrybuty obiektu
        /// </summary>
        /// <param name="o">Wypełniany obiekt</param>
        /// <param name="rdr">Wejściowy zbiór danych</param>
        /// <param name="initialRead">Czy należy najpierw przejść do rekordu</param>
        public override bool Read(MeldunekOpis o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the reader is advanced first, and false is returned when no
            // row is left. With false the current row is read and the result is always true.
            if (!initialRead || rdr.Read())
            {
                // Column names get columnSuffix appended, so opis_1 with suffix "_x" is read from
                // opis_1_x.
                this.ReadEntityFromReader(o, rdr, columnSuffix);
                o.MeldunekId = DBAccess.GetColumnValue<long>(rdr, "meldunek_id" + columnSuffix);
                o.Opis = DBAccess.GetColumnValue<string>(rdr, "opis" + columnSuffix);
                o.Opis1 = DBAccess.GetColumnValue<string>(rdr, "opis_1" + columnSuffix);
                o.Opis2 = DBAccess.GetColumnValue<string>(rdr, "opis_2" + columnSuffix);
                o.Opis3 = DBAccess.GetColumnValue<string>(rdr, "opis_3" + columnSuffix);
                o.Opis4 = DBAccess.GetColumnValue<string>(rdr, "opis_4" + columnSuffix);
                o.Opis5 = DBAccess.GetColumnValue<string>(rdr, "opis_5" + columnSuffix);
                o.Opis6 = DBAccess.GetColumnValue<string>(rdr, "opis_6" + columnSuffix);
                // The report version is read along with the description and written back through
                // p_meldunek_rec_ver_no.
                o.MeldunekRecVerNo = DBAccess.GetColumnValue<long>(rdr, "meldunek_rec_ver_no" + columnSuffix);
                o.Meldunek = null; // wypełniane przy potrzebie
                return true;
            }
            else
            {
            return false;            
            }                        
        }

        public override object Clone()
        {
            // A new instance is built rather than copied member by member, and CloneDAO is then
            // given it to complete the copy.
            MeldunekOpisDAOImpl clone = new MeldunekOpisDAOImpl();
            CloneDAO(clone);
            return clone;
        }

        /// <summary>
        /// Zwraca prefiks nazwy procedury IOU
        /// </summary>
        /// <returns>Prefiks nazwy procedury</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_REP_MELDUNEK_OPIS";
        }

        /// <summary>
        /// Dodaje parametry wywołania procedury IOU
        /// </summary>
        /// <param name="o">Obiekt modelu</param>
        /// <param name="cmd">Istniejące polecenie IOU</param>
        protected override void AddProcedureParams(MeldunekOpis o, IDbCommand cmd)
        {
            // The common entity parameters go first, then each field read in Read under its column
            // name prefixed with p_, so opis_3 becomes p_opis_3.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_meldunek_id", o.MeldunekId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_opis", o.Opis, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_1", o.Opis1, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_2", o.Opis2, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_3", o.Opis3, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_4", o.Opis4, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_5", o.Opis5, DbType.String, cmd);
            DBAccess.AddParameter("p_opis_6", o.Opis6, DbType.String, cmd);
            DBAccess.AddParameter("p_meldunek_rec_ver_no", o.MeldunekRecVerNo, DbType.Int64, cmd);
        }
    }
}
