namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    using System;
    using System.Data;
    using DAO.Facade;
    using Abstract;
    using Facade.BSIS;
    using Model.Entities.BSIS;

    public class BSISOrganizationUnitChemicalsDAOImpl : AbstractDAO<BSISOrganizationUnitChemicals>, IBSISOrganizationUnitChemicalsDAO
    {
        /// <summary>
        /// Odczytuje encję z bazy danych do podanego obiektu (musi przed wywołaniem tej metody ustawić odpowiednio
        /// właściwość Id), lub odczytuje dane do obiektu, jeśli
        /// rekord został już odczytany z bazy danych z wykorzystaniem innej metody.
        /// </summary>
        /// <param name="o">Obiekt, którego właściwości zostaną ustawione na wartości pobrane z bazy danych.</param>
        /// <param name="rdr">The RDR.</param>
        /// <param name="initialRead">if set to <c>true</c> [initial read].</param>
        /// <param name="columnSuffix">The column suffix.</param>
        /// <returns>
        ///   <c>true</c>, jeżeli odczytanie zakończyło się powodzeniem, <c>false</c> gdy rekord z danym identyfikatorem nie istnieje w bazie danych.
        /// </returns>
        public override bool Read(BSISOrganizationUnitChemicals o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead the first row is fetched here; an empty result returns false and
            // leaves the object unchanged.
            if (initialRead && !rdr.Read())
            {
                return false;
            }
            // Common entity columns come first, using the same suffix as the chemical columns
            // below.
            this.ReadEntityFromReader(o, rdr, columnSuffix);
            o.OuId = this.DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
            // The property named ChemicalCatSSId is backed by the column chemical_katss_id, so
            // both names must change together.
            o.ChemicalCatSSId = this.DBAccess.GetColumnValue<long>(rdr, "chemical_katss_id" + columnSuffix);
            // The normative and minimal counts are read as non-nullable ints, so the columns are
            // expected to hold a value.
            o.NoNormative = this.DBAccess.GetColumnValue<int>(rdr, "no_normative" + columnSuffix);
            o.NoMinimal = this.DBAccess.GetColumnValue<int>(rdr, "no_minimal" + columnSuffix);
            return true;
        }

        /// <summary>
        /// Clones current DAO object (<see cref="ICloneable"/>).
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            var dao = new BSISOrganizationUnitChemicalsDAOImpl();
            CloneDAO(dao);
            return dao;
        }

        /// <summary>
        /// Gets the IOU procedure prefix.
        /// </summary>
        /// <returns></returns>
        protected override string GetIOUProcedurePrefix()
        {
            // This prefix names the stored procedures for unit chemical stocks.
            return "SWD_BSIS_OU_CHEMICALS";
        }

        /// <summary>
        /// Dodaje do wskazanej komendy parametry dla procedur dodawania, modyfikacji i usuwania encji.
        /// </summary>
        /// <param name="o">Obiekt danych, których wartości będą dodane jako parametry procedury.</param>
        /// <param name="cmd">Komenda bazy danych, do której zostaną dodane parametry procedury.</param>
        protected override void AddProcedureParams(BSISOrganizationUnitChemicals o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // The parameter name follows the column name chemical_katss_id, not the property name.
            this.DBAccess.AddParameter("p_chemical_katss_id", o.ChemicalCatSSId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_no_normative", o.NoNormative, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_no_minimal", o.NoMinimal, DbType.Int32, cmd);
        }
    }
}
