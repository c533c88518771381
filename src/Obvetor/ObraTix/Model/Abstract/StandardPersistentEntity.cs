using System; //Nullable types

using System.Data; //IDbConnection

using System.Collections;
using System.Collections.Generic; //IList etc...
using System.Linq;

using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.DAO.Facade;

using Obvetor.ObraTix.Exceptions;

using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Abstract
{
	///<summary> 
	///Klasa obrazuje dowolny obiekt persystentny w aplikacji (obiekt biznesowo-logiczny).
	///</summary>
	public abstract class StandardPersistentEntity : AbstractPersistentEntityWithLifeTime
	{
		/// <summary>
		/// Sentinel meaning the record has no identifier yet; the Id getter treats this value as
		/// "not loaded" and asks the DAO for one.
		/// </summary>
		public const long NullIdValue = -1L;

		#region Zmienne prywatne wykorzystywane w implementacji obiektu.

		private bool reading;

		private IBaseDAO dao;
		/// <summary>
		/// Starts at the sentinel so the first Id read goes to the DAO.
		/// </summary>
		private long id = NullIdValue;

		private AbstractPersistentEntityWithLifeTime.EntityState state;

		private User creator;
		private User modifier;

		private StandardPersistentEntityTransferInfo transferInfo;

		private StandardPersistentEntity cloneOf;

		#endregion

		#region Konstruktory obiektu

		///<summary>
		///Domyœlny konstruktor obiektu biznesowo-logicznego.
		///</summary>
		public StandardPersistentEntity(): base()
		{
			// The DAO is resolved per concrete type before anything else, because Owner and every
			// read, save and delete call go through it.
			dao = DataFramework.DAOFactory.GetDAOForEntity(this);

			// New records are owned by the current production database, so IsCurrentDBRecOwner is
			// true until a read or clone overwrites Owner.
			Owner = DataFramework.DBProd;

			// A missing DAO mapping fails construction outright instead of surfacing later as a
			// null reference on the first persistence call.
			if (dao == null)
			{
				throw new NotImplementedException("W metodzie GetDAOForEntity() fabryki DAO brakuje implementacji dla obiektu: " + this.GetType().ToString());
			}
		}

		#endregion

		#region Implementacja metod wirtualnych

		public abstract string GetDBTableName();

		public override long Id
		{
			//try to find identifier in DB otherwise object will be transient
			get 
			{
				// Lazy lookup: while the field still holds the sentinel, every Id read calls
				// DAO.GetId, so a transient object may hit the DAO repeatedly.
				if (id == NullIdValue)
				{
					id = DAO.GetId();
				}
				return id;
			}
			
			//set internal identifier value!
			set
			{
				//zapobiec¿ ponownemu przypisaniu klucza!
				if (value == NullIdValue)
				{
					// Assigning the sentinel resets the object to new, so a later Save goes
					// through Create instead of Update.
					state = EntityState.esNew;
				}
				else if (id != NullIdValue && !id.Equals(value))
				{
					// An identifier, once set, may only be re-assigned the same value; setting 5
					// then 5 is allowed, 5 then 7 throws.
					throw new System.InvalidOperationException("Próba ponownego przypisania klucza do obiektu " + this + ", nowa wartość klucza = " + value);
				}

				id = value;
			}
		}

		public override EntityState State
		{
			get
			{
				// Deleted and ActiveTransfer take priority over the stored state without overwriting it,
				// so deleted wins over transfer and both hide esModified or esNew.
				if (Deleted)
				{
					return EntityState.esDeleted;
				}
				else if (ActiveTransfer)
				{
					return EntityState.esActiveTransfer;
				}

				return state;
			}
		}

		#endregion

		#region Implementacja w³asnoœci i metod dostêpowych

		public User Creator
		{
			get
			{
				// The cached user is reloaded whenever CreatorId no longer matches it, so changing
				// CreatorId invalidates the cache on the next read.
				if (creator == null || (creator != null && !creator.Id.Equals(CreatorId)))
				{
					creator = new User();
					creator.Id = CreatorId;

					// A failed read leaves the property null instead of returning an unloaded user
					// shell.
					if (!creator.Read())
					{
						creator = null;
					}
				}

				return creator;
			}

			set
			{
				// Only a user whose Id equals CreatorId may be assigned; null is accepted and just
				// clears the cache.
				if (value != null && value.Id != CreatorId)
				{
					throw new ArgumentException("Ustawiany użytkownik ma inny Id niż zapisany!", "Creator");
				}

				creator = value;
			}
		}

		public User Modifier
		{
			get
			{
				// Same cache rule as Creator, keyed on ModifierId.
				if (modifier == null || (modifier != null && !modifier.Id.Equals(ModifierId)))
				{
					modifier = new User();
					modifier.Id = ModifierId;

					if (!modifier.Read())
					{
						modifier = null;
					}
				}

				return modifier;
			}

			set
			{
				// Only a user whose Id equals ModifierId may be assigned; null clears the cache.
				if (value != null && value.Id != ModifierId)
				{
					throw new ArgumentException("Ustawiany użytkownik ma inny Id niż zapisany!", "Modifier");
				}

				modifier = value;
			}
		}

		/// <summary>
		/// Informacja o aktywnym transferze.
		/// </summary>
		public StandardPersistentEntityTransferInfo TransferInfo
		{
			get
			{
				// Transfer info exists only while a transfer is active; it is re-fetched when
				// ActiveTransferId changes and dropped when the transfer ends.
				if (ActiveTransfer)
				{
					//jeœli w aktualnym obiekcie transferInfo nie jest ustawione lub wartoœæ TransferId jest inna ni¿ ActiveTransferId
					if (transferInfo == null || (transferInfo != null && !transferInfo.TransferId.Equals(ActiveTransferId.Value)))
					{
						//odczyt informacji o transferze
						transferInfo = DAO.GetTransferInfo(this);
					}
				}
				else
				{
					transferInfo = null;
				}

				return transferInfo;
			}

			set
			{
				// Rejects assignment unless a transfer is active and the value carries the same
				// transfer id; a null value with an active transfer would fail on the dereference.
				if (!ActiveTransfer || (ActiveTransfer && !value.TransferId.Equals(ActiveTransferId.Value)))
				{
					throw new ArgumentException("Nie można ustawić obiektu TransferInfo przy ActiveTransfer = false!", "TransferInfo");
				}

				transferInfo = value;
			}
		}

		#endregion
		
		#region Implementacja metod i w³asnoœci chronionych

		protected IBaseDAO DAO
		{
			get
			{
				return dao;
			}
			
			set
			{
				dao = value;
			}
		}

		/// <summary>
		/// Indykator wskazuj¹cy, czy aktualnie obiekt jest odczytywany (wype³niany danymi).
		/// </summary>
		protected bool Reading
		{
			get
			{
				return reading;
			}
			
			set
			{
				reading = value;
			}
		}

		/// <summary>
		/// Obiekt, z którego nast¹pi³o sklonowanie biecego obiektu.
		/// </summary>
		protected StandardPersistentEntity CloneOf
		{
			get
			{
				return cloneOf;
			}
		}

		#endregion

		#region DAO read & touch & save & delete

		public bool Read()
		{
			// Cloned objects are snapshots and must not be overwritten from the database.
			if (this.State == EntityState.esCloned)
			{
				throw new ObjectClonedException("Nie można odczytać sklonowanego obiektu!");
			}

			// While reading is true, SetChanged ignores setter calls, so filling fields from the
			// DAO does not mark the object modified.
			this.reading = true;
			bool result = DAO.Read(this);  //handler do jednego z DAO 

			// The flag is not reset in a finally block, so if the DAO throws it stays true and
			// later edits are not tracked.
			this.reading = false;

			//ustawienie statusu
			if (result)
			{
				// A successful read leaves the object unchanged relative to the database.
				state = EntityState.esRegular;
			}

			return result;
		}

		public bool Read(IDataReader rdr)
		{
			return Read(rdr, false, String.Empty);
		}

        public bool Read(IDataReader rdr, string columnSuffix)
        {
            return Read(rdr, false, columnSuffix);
        }

		public bool Read(IDataReader rdr, bool initialRead, string columnSuffix)
		{
			if (this.State == EntityState.esCloned)
			{
				throw new ObjectClonedException("Nie można odczytać sklonowanego obiektu!");
			}

			this.reading = true;
			// initialRead and columnSuffix are passed to the DAO unchanged; the suffix lets one
			// row hold columns for several entities.
			bool result = DAO.Read(this, rdr, initialRead, columnSuffix);  //handler do jednego z DAO 

			this.reading = false;

			//ustawienie statusu
			if (result)
			{
				state = EntityState.esRegular;
			}

			return result;
		}
        
		/// <summary>
		/// Touch updates only an unchanged stored record; unsaved or modified objects must go
		/// through Save.
		/// </summary>
		public bool Touch()
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można dotknąć usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można dotknąć sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można dotknąć przekazywanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
					throw new ObjectNotSavedException("Nie można dotknąć niezapisanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esModified:
					throw new ObjectNotSavedException("Nie można dotknąć niezapisanego obiektu!");
			}

			// Update runs even though the state is esRegular, which refreshes the stored row
			// without field changes.
			bool result = DAO.Update(this);
			if (result)
			{
				state = EntityState.esRegular;
			}

			return result;
		}

		public bool Touch(IDbTransaction transaction)
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można dotknąć usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można dotknąć sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można dotknąć przekazywanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
					throw new ObjectNotSavedException("Nie można dotknąć niezapisanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esModified:
					throw new ObjectNotSavedException("Nie można dotknąć niezapisanego obiektu!");
			}

			bool result = DAO.Update(this, transaction);
			if (result)
			{
				state = EntityState.esRegular;
			}

			return result;
		}

		/// <summary>
		/// Dispatches on state: new records are created, modified ones updated, and esRegular
		/// returns true without touching the database.
		/// </summary>
		public bool Save()
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można zapisać usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
				{
					bool created = DAO.Create(this);
					if (created)
					{
						// State becomes regular only on success, so a failed create can be retried
						// as a create.
						state = EntityState.esRegular;
					}

					return created;
				}
				case AbstractPersistentEntityWithLifeTime.EntityState.esModified:
				{
					bool updated = DAO.Update(this);
					if (updated)
					{
						state = EntityState.esRegular;
					}

					return updated;
				}
				default:
					return true;
			}
		}

		public bool Save(IDbTransaction transaction)
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można zapisać usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
				{
					bool created = DAO.Create(this, transaction);
					if (created)
					{
						state = EntityState.esRegular;
					}

					return created;
				}
				case AbstractPersistentEntityWithLifeTime.EntityState.esModified:
				{
					bool updated = DAO.Update(this, transaction);
					if (updated)
					{
						state = EntityState.esRegular;
					}

					return updated;
				}
				default:
					return true;
			}
		}

		/// <summary>
		/// Unlike Save, esNew and esModified are not distinguished here; DAO.SaveNet decides
		/// between insert and update.
		/// </summary>
		public bool SaveNet()
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można zapisać usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!");
			}

			bool result = DAO.SaveNet(this);
			if (result)
			{
				state = EntityState.esRegular;
			}

			return result;
		}

		public virtual bool SaveNet(IDbTransaction transaction)
		{
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można zapisać usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!");
			}

			bool result = DAO.SaveNet(this, transaction);
			if (result)
			{
				state = EntityState.esRegular;
			}

			return result;
		}
		/// <summary>
		/// Only stored, live records may be deleted; new, already deleted, cloned and transferred
		/// objects are rejected first.
		/// </summary>
		public bool Delete()
		{
			switch (this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
					throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
			}

			try
			{
				bool result = DAO.Delete(this);

				//ustawienie statusu
				if (result)
				{
					state = EntityState.esDeleted;
				}
				else
				{
					// The DAO may set Deleted before failing; it is cleared so State does not
					// report a delete that did not happen.
					Deleted = false;
				}

				return result;
			}
			catch
			{
				//rollback
				this.Read();
				
				throw;
			}
		}

        public bool Delete(IDbTransaction transaction)
        {
			switch (this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
					throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
			}

			try
			{
				bool result = DAO.Delete(this, transaction);

				//ustawienie statusu
				if (result)
				{
					state = EntityState.esDeleted;
				}
				else
				{
					Deleted = false;
				}

				return result;
			}
			catch
			{
				//rollback
				this.Read();
				
				throw;
			}
        }

		#endregion

		#region Implementacja pomocnicza (pochodna)

		/// <summary>
		/// Indykator wskazuj¹cy, czy numer wersji rekordu w pamiêci jest zgodny z numerem
		/// wersji rekordu przechowywanego w bazie danych.
		/// </summary>
		/// <returns></returns>
		public bool IsVersionActual()
		{
			// Compares the in-memory Version with the stored one; a mismatch means another writer
			// changed the row after this object was read.
			return DAO.GetVersionFromDB(this) == Version;
		}

		/// <summary>
		/// Indykator wskazuj¹cy, czy aktualna baza danych jest w³aœcicielem rekordu. Rekord jest niemodyfikowalny,
		/// jeœli aktualna baza danych nie jest w³aœcicielem.
		/// </summary>
		/// <returns></returns>
		public bool IsCurrentDBRecOwner()
		{
			return DataFramework.DBProd == Owner;
		}

		/// <summary>
		/// Metoda sprawdzaj¹ca, czy rekord mo¿e byæ modyfikowany.
		/// </summary>
		/// <param name="innerText">Reason'unowa czynnoœæ w przypdeku nieudanego sprawdzenia modyfikacji rekordu.</param>
		/// <param name="reason">Reason, dlaczego rekord nie mo¿e byæ modyfikowany (jeœli jest taka mo¿liwoœæ).</param>
		/// <returns>Indykator, czy rekord mo¿e byæ modyfikowany.</returns>
		public bool CanModify(string innerText, out string reason)
		{
			// Checks run in order owner, deleted, transfer, and only the first failure is
			// reported; innerText is inserted into the message.
			reason = "";

            if (!IsCurrentDBRecOwner())
            {
                reason = "Nie można " + innerText + ", ponieważ aktualna baza danych nie jest jego właścicielem.";
                return false;
            }

            if (this.Deleted)
            {
                reason = "Nie można " + innerText + ", ponieważ został on już usunięty.";
                return false;
            }

            if (ActiveTransfer)
            {
                reason = "Nie można " + innerText + ", ponieważ jest on aktualnie przekazywany.";
                return false;
            }

			return true;
		}

        /// <summary>
        /// Metoda zwracaj¹ca informacjê, czy twórca obiektu zosta³ zaczytany z bazy danych.
        /// </summary>
        /// <returns>Informacja, czy twórca obiektu zosta³ zaczytany z bazy danych (true), lub nie (false)</returns>
        public bool IsCreatorSet()
        {
            return creator != null;
        }

        /// <summary>
        /// Metoda zwracaj¹ca informacjê, czy modifier obiektu zosta³ zaczytany z bazy danych.
        /// </summary>
        /// <returns>Informacja, czy modifier obiektu zosta³ zaczytany z bazy danych (true), lub nie (false)</returns>
        public bool IsModifierSet()
        {
            return modifier != null;
        }

        /// <summary>
        /// Metoda zwracaj¹ca informacjê, czy TransferInfo obiektu zosta³ zaczytany z bazy danych.
        /// </summary>
        /// <returns>Informacja, czy TransferInfo obiektu zosta³ zaczytany z bazy danych (true), lub nie (false)</returns>
        public bool IsTransferInfoSet()
        {
            return transferInfo != null;
        }

		public override int GetHashCode()
		{
			// Hash and equality depend only on Id, and reading Id may call the DAO; changing the
			// sentinel into a real Id changes the hash, so avoid keying hash collections on
			// unsaved objects.
			return Id.GetHashCode();
		}

		public override bool Equals (object obj)
		{
			if (this == obj)
			{
				return true;
			}

			if (!(obj is StandardPersistentEntity))
			{
				return false;
			}

			// Objects of different subclasses with the same Id compare equal.
			return ((StandardPersistentEntity)obj).Id.Equals(Id);
		}

		public override string ToString()
		{
			string status = String.Empty;
			
			switch(this.State)
			{
				case AbstractPersistentEntityWithLifeTime.EntityState.esNew:
					status = ":N:";
					break;
				case AbstractPersistentEntityWithLifeTime.EntityState.esModified:
					status= ":M:";
					break;
				case AbstractPersistentEntityWithLifeTime.EntityState.esDeleted:
					status = ":D:";
					break;
				case AbstractPersistentEntityWithLifeTime.EntityState.esRegular:
					status = ":R:";
					break;
				case AbstractPersistentEntityWithLifeTime.EntityState.esCloned:
					status = ":C:";
					break;
				case AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer:
					status = ":T:";
					break;
				default:
					status = ":U:";
					break;
			}

			// Uses the field, not the Id property, so ToString never triggers a DAO lookup; e.g.
			// ":R:42" for a regular record with id 42.
			return this.GetType().ToString() + status + (id == NullIdValue ? "no-id-yet": id.ToString());
		}

		#region Implementacja metod pomocniczych dla obiektów pochodnych

		//ustaw status (z egzternal)
		protected void SetState(EntityState state)
		{
			this.state = state;
		}

		/// <summary>
		/// Metoda umo¿liwia wskazanie zmiany w polu, przez porównanie starej oraz nowej wartoœci pola.
		/// W przypadku, gdy wyst¹pi³ zmianê, status tego obiektu zostaje zmieniany na esModified.
		/// </summary>
		/// <param name="oldValue">Wartoœæ pola obiektu przed zmian¹.</param>
		/// <param name="newValue">Wartoœæ pola obiektu po zmianie.</param>
		protected void SetChanged(object oldValue, object newValue)
		{
			//w przypadku operacji odczytu - sprawdzenie statusu stanu
			if (!reading)
			{
				// New and deleted objects stay in their state; cloned ones reject any change; all
				// others become esModified when the value differs.
				switch (this.State)
				{
					case EntityState.esNew:
					case EntityState.esDeleted:
						break;
					case EntityState.esCloned:
						throw new ObjectClonedException("Nie można zmienić sklonowanego obiektu!");
					default:
						//dodatkowe sprawdzenie dla obiektów typu string - traktowanie wartoœci null obo³+wiazkowo EmptyString
						if (newValue is String)
						{
							// For strings, null and empty are treated alike, so null to "" or ""
							// to null does not count as a change, while "a" to null does.
							if ((oldValue == null 
								&& !String.IsNullOrEmpty(newValue as String))
								
								||  (!String.IsNullOrEmpty(oldValue as String)
								&& newValue == null)

								|| (oldValue != null
								&& newValue != null
								&& !oldValue.Equals(newValue)))
							{
								state = EntityState.esModified;
							}
						}
						else
						{
							//general check, but obeying NULL handling nad nullable types
							if ((oldValue == null 
								&& newValue != null)

								||  (oldValue != null
								&& newValue == null)

								|| (oldValue != null
								&& newValue != null
								&& !oldValue.Equals(newValue)))
							{
								state = EntityState.esModified;
							}
						}
						break;
				}
			}
		}

		//clonuj powszechne w³¹œnoœci obiektu
		protected virtual void CloneEntity(StandardPersistentEntity obj, bool readOnly)
		{
			//ustaw status na esCloned lub taki sam jak oryginalny obiekt, jeœli to nie równowazny odczyt
			if (readOnly)
			{
				// A read-only clone becomes esCloned, which blocks Read, Save, Touch, Delete and
				// field changes; a writable clone keeps the source state.
				obj.state = EntityState.esCloned;
			}
			else
			{
				obj.state = state;
			}

			obj.cloneOf = this;
			// The field is copied directly so the Id setter neither re-checks nor triggers a DAO
			// lookup.
			obj.id = this.id;
			obj.Version = this.Version;

			obj.Created = this.Created;
			obj.CreatorId = this.CreatorId;
			
			obj.Modified = this.Modified;
			obj.ModifierId = this.ModifierId;
			
			obj.Owner = this.Owner;
			obj.Deleted = this.Deleted;

			obj.ActiveTransferId = this.ActiveTransferId;

			//user pola creator i modifier, jeœli wype³nione
			if (IsCreatorSet())
			{
				if (readOnly)
				{
					obj.creator = (User) creator.CloneReadOnly();
				}
				else
				{
					obj.creator = (User) creator.Clone();
				}
			}

			if (IsModifierSet())
			{
				if (readOnly)
				{
					obj.modifier = (User) modifier.CloneReadOnly();
				}
				else
				{
					obj.modifier = (User) modifier.Clone();
				}
			}

			if (IsTransferInfoSet())
			{
				if (readOnly)
				{
					obj.transferInfo = (StandardPersistentEntityTransferInfo) transferInfo.CloneReadOnly();
				}
				else
				{
					obj.transferInfo = (StandardPersistentEntityTransferInfo) transferInfo.Clone();
				}
			}
		}

		/// <summary>
		/// Metoda umo¿liwiaj¹ca sklonowanie listy obiektów.
		/// </summary>
		/// <param name="lst">Lista obiektów do sklonowania.</param>
		/// <returns>Sklonowana lista obiektttów.</returns>
		protected List<ListType> CloneList<ListType>(List<ListType> lst)
		where ListType: StandardPersistentEntity
		{
			if (lst != null)
			{
				// All entries must be esRegular or the whole result is null, as it is for a null
				// input; an empty list yields an empty list.
				if (lst.All(o => o.State == AbstractPersistentEntityWithLifeTime.EntityState.esRegular))
				{
					List<ListType> cloned = new List<ListType>();
	
					foreach (ListType o in lst)
					{
						cloned.Add((ListType) o.Clone());
					}
	
					return cloned;
				}
			}
			
			return null;
		}

		#endregion

		#endregion
	}
}
