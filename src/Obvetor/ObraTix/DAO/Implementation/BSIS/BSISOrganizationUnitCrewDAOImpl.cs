namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    using System;
    using System.Data;
    using DAO.Facade;
    using Abstract;
    using Facade.BSIS;
    using Model.Entities;
    using Model.Entities.BSIS;

    public class BSISOrganizationUnitCrewDAOImpl : AbstractDAO<BSISOrganizationUnitCrew>, IBSISOrganizationUnitCrewDAO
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
		public override bool Read(BSISOrganizationUnitCrew o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// With initialRead the first row is fetched here; an empty result returns false
			// without touching the object.
			if (initialRead && !rdr.Read())
			{
				return false;
			}
      this.ReadEntityFromReader(o, rdr, columnSuffix);
      o.OuId = this.DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
      o.DisplayOrder = this.DBAccess.GetColumnValue<int>(rdr, "display_order" + columnSuffix);
      // The function and element ids are nullable, so a crew row may have neither.
      o.FunctionId = this.DBAccess.GetColumnValue<long?>(rdr, "function_id" + columnSuffix);
      o.LocalFunctionName = this.DBAccess.GetColumnValue<string>(rdr, "local_function_name" + columnSuffix);
      o.BsisId = this.DBAccess.GetColumnValue<long?>(rdr, "bsis_id" + columnSuffix);
      // Flags are stored as text; only "Y" in any case gives true, and NULL or any other value
      // gives false.
      o.IncludeInBsis = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_include_in_bsis" + columnSuffix), StringComparison.OrdinalIgnoreCase);
      o.IncludeInEwid = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_include_in_ewid" + columnSuffix), StringComparison.OrdinalIgnoreCase);
      o.IncludeInFireForce = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_include_in_fire_force" + columnSuffix), StringComparison.OrdinalIgnoreCase);
      o.InUse = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_in_use" + columnSuffix), StringComparison.OrdinalIgnoreCase);
      return true;
		}

		/// <summary>
        /// Tworzy w bazie danych nowy rekord o wartościach zgodnych z podanym obiektem, oraz uaktualnia właściwości obiektu w zakresie potrzebnym do odczytania go w
		/// przyszłości (zazwyczaj aktualizowana jest właściwość zawierający automatycznie ustalany identyfik
		/// UWAGA: w klasie pochodnej należy ustawiać właściwość ChangeLog.Description.n na odpowiednią wartość
		/// w narodowej tablicy znaków !
		/// </summary>
		/// <param name="o">Obiekt do utworzenia w bazie danych.</param>
		/// <returns>
		///   <c>true</c>, jeżeli utworzenie nowego rekordu w bazie danych zakończyło się powodzeniem.
		/// </returns>
		public override bool Create(BSISOrganizationUnitCrew o, IDbTransaction transaction)
		{
			// The name is the prefix plus "_IOU_PRC", the same procedure used for insert and
			// update.
			string procName = this.GetIOUProcedurePrefix() + "_IOU_PRC";
			IDbCommand cmd = this.DBAccess.GetCommand(transaction, procName);
			try
			{
				bool result = this.ExecuteIOUProcedure(o, transaction, true, this.AddProcedureParams, cmd);
				// The id is reset to -1 first, so if reading the output parameter throws the
				// object does not keep its old id.
				o.Id = -1;
				o.Id = this.DBAccess.ReadParameter<long>("p_id", cmd);
				return result;
			}
			finally
			{
				cmd.Dispose();
			}
		}

        /// <summary>
        /// Marks the object as not in use (sets 'InUse' as false and updates in database).
        /// </summary>
        /// <param name="o">The object.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns></returns>
        public override bool Delete(BSISOrganizationUnitCrew o, IDbTransaction transaction)
        {
            // Deleting is a soft delete: the row stays and is saved with InUse false through a
            // normal update, so lists must filter on f_in_use.
            o.InUse = false;
            return this.Update(o, transaction);
        }

		/// <summary>
		/// Clones current DAO object (<see cref="ICloneable"/>).
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public override object Clone()
		{
			var dao = new BSISOrganizationUnitCrewDAOImpl();
			this.CloneDAO(dao);
			return dao;
		}

        /// <summary>
        /// Gets the IOU procedure prefix.
        /// </summary>
        /// <returns></returns>
        protected override string GetIOUProcedurePrefix()
		{
			// This prefix names the stored procedures for unit crew functions.
			return "SWD_BSIS_OU_CREWS";
		}

		/// <summary>
		/// Dodaje do wskazanej komendy parametry dla procedur dodawania, modyfikacji i usuwania encji.
		/// </summary>
        /// <param name="o">Obiekt.</param>
        /// <param name="cmd">The command.</param>
		protected override void AddProcedureParams(BSISOrganizationUnitCrew o, IDbCommand cmd)
		{
			this.AddProcedureEntityParams(o, cmd);
      this.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
      this.DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int32, cmd);
      this.DBAccess.AddParameter("p_function_id", o.FunctionId, DbType.Int64, cmd);
      this.DBAccess.AddParameter("p_local_function_name", o.LocalFunctionName, DbType.String, cmd);
      this.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
      this.DBAccess.AddParameter("p_f_include_in_bsis", o.IncludeInBsis, cmd);
      this.DBAccess.AddParameter("p_f_include_in_ewid", o.IncludeInEwid, cmd);
      this.DBAccess.AddParameter("p_f_include_in_fire_force", o.IncludeInFireForce, cmd);
      // The InUse flag is always sent, which lets Update also carry the soft delete done by
      // Delete.
      this.DBAccess.AddParameter("p_f_in_use", o.InUse, cmd);
		}
	}
}
