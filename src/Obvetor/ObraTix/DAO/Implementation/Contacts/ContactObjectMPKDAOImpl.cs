namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    using System.Data;
    using DAO.Facade;
    using Model.Entities;
    using Model.Entities.Contacts;

    /// <summary>
    /// Klasa ContactObjectMPKDAOImpl.
    /// </summary>
    public class ContactObjectMPKDAOImpl : DAO.Abstract.AbstractDAO<ContactObjectMPK>, Facade.Contacts.IContactObjectMPKDAO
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
        public override bool Read(ContactObjectMPK o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead the reader has not been advanced yet, so the first row is fetched
            // here; an empty result means the record does not exist and nothing on the object is
            // changed.
            if (initialRead && !rdr.Read())
            {
                return false;
            }
            // Common entity columns are read first, with the same suffix, so the specific columns
            // below can share a row with other entities in a joined query.
            this.ReadEntityFromReader(o, rdr, columnSuffix);
            // Every column name gets the suffix appended, so a query joining several entities must
            // alias these columns with the same suffix the caller passes.
            o.ContactObjectId = this.DBAccess.GetColumnValue<long>(rdr, "contact_object_id" + columnSuffix);
            o.CountryCodeId = this.DBAccess.GetColumnValue<long>(rdr, "country_code_id" + columnSuffix);
            o.WorkSystem = this.DBAccess.GetColumnValue<string>(rdr, "work_system" + columnSuffix);
            o.AdditionalInformation = this.DBAccess.GetColumnValue<string>(rdr, "additional_information" + columnSuffix);
            o.ResponsibilityRange= this.DBAccess.GetColumnValue<string>(rdr, "responsibility_range" + columnSuffix);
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
            var dao = new ContactObjectMPKDAOImpl();
            CloneDAO(dao);
            return dao;
        }

        /// <summary>
        /// Dodaje do wskazanej komendy parametry dla procedur dodawania, modyfikacji i usuwania encji.
        /// </summary>
        /// <param name="o">Obiekt danych, których wartości będą dodane jako parametry procedury.</param>
        /// <param name="cmd">Komenda bazy danych, do której zostaną dodane parametry procedury.</param>
        protected override void AddProcedureParams(ContactObjectMPK o, IDbCommand cmd)
        {
            // The common entity parameters go first so the parameter list matches what the insert,
            // update and delete procedures expect before the specific ones.
            this.AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_country_code_id", o.CountryCodeId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_work_system", o.WorkSystem, DbType.String, cmd);
            this.DBAccess.AddParameter("p_additional_information", o.AdditionalInformation, DbType.String, cmd);
            this.DBAccess.AddParameter("p_responsibility_range", o.ResponsibilityRange, DbType.String, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            // This prefix names the stored procedures used to insert, update and delete contact
            // objects of this kind.
            return "swd_pd_contact_objects_mpk";
        }
    }
}
