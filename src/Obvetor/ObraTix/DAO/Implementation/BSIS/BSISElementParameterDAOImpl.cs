namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    using System;
    using System.Data;
    using DAO.Facade;
    using Facade.BSIS;
    using Abstract;
    using Model.Entities;
    using Model.Entities.BSIS;
    using Model.Entities.Contacts;
    using Model.Entities.Dictionaries;

    public class BSISElementParameterDAOImpl : AbstractDAO<BSISElementParameter>, IBSISElementParameterDAO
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
        public override bool Read(BSISElementParameter o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }
            // Common entity columns are read first, with the same suffix as the value columns
            // below.
            this.ReadEntityFromReader(o, rdr, columnSuffix);
            o.ValueDictValId = this.DBAccess.GetColumnValue<long?>(rdr, "value_dict_val_id" + columnSuffix);
            o.ValueDatetime = this.DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime" + columnSuffix);
            // The flag is stored as text; only "Y" in any case gives true, and anything else,
            // including NULL, gives false.
            o.ValueBool = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "value_bool" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.ValueNumeric = this.DBAccess.GetColumnValue<double?>(rdr, "value_numeric" + columnSuffix);
            o.ValueString = this.DBAccess.GetColumnValue<string>(rdr, "value_string" + columnSuffix);
            // The stored short is cast straight to the enum; an unknown number still yields an
            // enum value without an error.
            o.ValueType = (BSISParameterType)this.DBAccess.GetColumnValue<short>(rdr, "value_type" + columnSuffix);
            o.ParameterId = this.DBAccess.GetColumnValue<long>(rdr, "parameter_id" + columnSuffix);
            o.BsisId = this.DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
            // The parent element is cleared so an object reused for another row does not keep an
            // element from earlier; only BsisId links it.
            o.Bsis = null;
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
            var dao = new BSISElementParameterDAOImpl();
            CloneDAO(dao);
            return dao;
        }

        /// <summary>
        /// Gets the IOU procedure prefix.
        /// </summary>
        /// <returns></returns>
        protected override string GetIOUProcedurePrefix()
        {
            // This prefix names the stored procedures for element parameters.
            return "SWD_BSIS_PARAMETERS";
        }

        /// <summary>
        /// Dodaje do wskazanej komendy parametry dla procedur dodawania, modyfikacji i usuwania encji.
        /// </summary>
        /// <param name="o">Obiekt danych, których wartości będą dodane jako parametry procedury.</param>
        /// <param name="cmd">Komenda bazy danych, do której zostaną dodane parametry procedury.</param>
        protected override void AddProcedureParams(BSISElementParameter o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_parameter_id", o.ParameterId, DbType.Int64, cmd);
            // The enum goes to the database as its short value, matching the cast used when
            // reading it back.
            this.DBAccess.AddParameter("p_value_type", (short)o.ValueType, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_value_string", o.ValueString, DbType.String, cmd);
            this.DBAccess.AddParameter("p_value_numeric", o.ValueNumeric, DbType.Double, cmd);
            // The bool is passed with no explicit type, leaving DBAccess to convert it to the
            // stored flag format.
            this.DBAccess.AddParameter("p_value_bool", o.ValueBool, cmd);
            this.DBAccess.AddParameter("p_value_datetime", o.ValueDatetime, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_value_dict_val_id", o.ValueDictValId, DbType.Int64, cmd);
        }
    }
}
