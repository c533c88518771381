/*
 * Holds one numbered entry of a Meldunek report that describes a person by rank, first name,
 * surname, position, a date and a status flag, with optional links to a rank dictionary entry and
 * a BSISPerson. Plain fields are written through SetChanged. The Meldunek and BSISPerson
 * references are read lazily from their stored ids and cached, and are re-read whenever the stored
 * id no longer matches the cached object. InternalClone copies every field and clones only those
 * related objects already in the cache, in the same read-only mode as the clone itself.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	public class MeldunekKierDz : StandardPersistentEntity
	{
		#region Pola prywatne
		/// <summary>
		/// Id of the owning report; the Meldunek property treats it as the source of truth and
		/// reloads whenever it changes.
		/// </summary>
		private long meldunekId;
		/// <summary>
		/// Cache for the lazily read report; null means not yet read or the read failed.
		/// </summary>
		private Meldunek meldunek;
		private long lp;
		private string stopien;
		private long? stopienCategoryId;
		private string imie;
		private string nazwisko;
		private string stanowisko;
		/// <summary>
		/// Optional id of the linked person; null means no link, and the Bsis getter then returns
		/// null.
		/// </summary>
		private long? bsisId;
		private BSISPerson bsis;
		private DateTime? data;
		private MeldunekKierDzStatus flaga;

		#endregion
	
		#region Metody akcesu
		
		/// <summary>
		/// Id meldunku
		/// </summary>
		public long MeldunekId 
		{ 
			get
			{
				return this.meldunekId;
			}
			set 
			{ 
				// SetChanged receives the old value and the new one, so it must run before the
				// field is overwritten.
				SetChanged(this.meldunekId, value);
				this.meldunekId = value;
			} 
		}
		
		/// <summary>
		/// Meldunek
		/// </summary>
		public Meldunek Meldunek 
		{
			get 
			{
				// Reload when nothing is cached or the cached report belongs to another id: after
				// MeldunekId changes from 5 to 7, the cached report with Id 5 is replaced by a
				// fresh read of 7. A failed Read leaves the cache null, so the next get tries the
				// read again.
				if (this.meldunek == null || (this.meldunek != null && !this.meldunek.Id.Equals(this.meldunekId)))
				{
					this.meldunek = new Meldunek();
					this.meldunek.Id = this.meldunekId;
					if (!this.meldunek.Read())
					{
						this.meldunek = null;
					}
				}
				return this.meldunek; 
			}
			set 
			{ 
				// Only a report whose Id equals MeldunekId may be cached; null is accepted and
				// simply drops the cache so that the next get reads again.
				if (value != null && value.Id != this.meldunekId)
				{
					throw new ArgumentException("Ustawiany obiekt Meldunek ma inny Id niż zapisany!", "Meldunek");
				}
				this.meldunek = value; 
			}
		}
		
		/// <summary>
		/// Lp
		/// </summary>
		public long Lp 
		{ 
			get
			{
				return this.lp;
			}
			set 
			{ 
				SetChanged(this.lp, value);
				this.lp = value;
			} 
		}
		
		/// <summary>
		/// Stopien
		/// </summary>
		public string Stopien 
		{ 
			get
			{
				return this.stopien;
			}
			set 
			{ 
				SetChanged(this.stopien, value);
				this.stopien = value;
			} 
		}

        /// <summary>
        /// Kategoria stopnia
        /// </summary>
        public long? StopienCategoryId
        {
            get { return stopienCategoryId; }
            set { SetChanged(this.stopienCategoryId, value); stopienCategoryId = value; }
        }

        /// <summary>
        /// Kategoria stopnia
        /// </summary>
        public RankDictionaryValue StopienCategory
        {
            get 
            {
                // The dictionary is queried on every get; nothing is cached here, unlike Meldunek
                // and Bsis.
                if (stopienCategoryId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById<RankDictionaryValue>(stopienCategoryId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Nazwa stopnia
        /// </summary>
        public string StopienName
        {
            get
            {
                // A category id wins over the free-text rank; the text is used only when no id is
                // set.
                if (stopienCategoryId.HasValue)
                {
                    return StopienCategory.Name;
                }
                else
                {
                    return stopien;
                }
            }
        }

		/// <summary>
		/// Imie
		/// </summary>
		public string Imie 
		{ 
			get
			{
				return this.imie;
			}
			set 
			{ 
				SetChanged(this.imie, value);
				this.imie = value;
			} 
		}
		
		/// <summary>
		/// Nazwisko
		/// </summary>
		public string Nazwisko 
		{ 
			get
			{
				return this.nazwisko;
			}
			set 
			{ 
				SetChanged(this.nazwisko, value);
				this.nazwisko = value;
			} 
		}
		
		/// <summary>
		/// Stanowisko
		/// </summary>
		public string Stanowisko 
		{ 
			get
			{
				return this.stanowisko;
			}
			set 
			{ 
				SetChanged(this.stanowisko, value);
				this.stanowisko = value;
			} 
		}
		
		/// <summary>
		/// Id wpisu z Białej Księgi
		/// </summary>
		public long? BsisId 
		{ 
			get
			{
				return this.bsisId;
			}
			set 
			{ 
				SetChanged(this.bsisId, value);
				this.bsisId = value;
			} 
		}
		
		/// <summary>
		/// Osoba z Białej Księgi
		/// </summary>
		public BSISPerson Bsis 
		{
			get 
			{
				// Without an id the cache is cleared, so a stale person is not returned after
				// BsisId is set to null.
				if (!this.bsisId.HasValue)
				{
					this.bsis = null;
				}
				else if (this.bsis == null || (this.bsis != null && !this.bsis.Id.Equals(this.bsisId.Value)))
				{
					this.bsis = new BSISPerson();
					this.bsis.Id = this.bsisId.Value;
					if (!this.bsis.Read())
					{
						this.bsis = null;
					}
				}
				return this.bsis; 
			}
			set 
			{ 
				// The lifted comparison treats any Id as different from a null BsisId, so a
				// non-null person cannot be assigned while BsisId is null.
				if (value != null && value.Id != this.bsisId)
				{
					throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
				}
				this.bsis = value; 
			}
		}
		
		/// <summary>
		/// Data
		/// </summary>
		public DateTime? Data 
		{ 
			get
			{
				return this.data;
			}
			set 
			{ 
				SetChanged(this.data, value);
				this.data = value;
			} 
		}
		
		/// <summary>
		/// Flaga
		/// </summary>
		public MeldunekKierDzStatus Flaga 
		{ 
			get
			{
				return this.flaga;
			}
			set 
			{ 
				SetChanged(this.flaga, value);
				this.flaga = value;
			} 
		}
		
		/// <summary>
		/// Pobieranie stopnia, nazwiska i imienia
		/// </summary>
		public string NazwiskoIImie
		{  
			get 
			{
				// Starts from the free-text rank, not StopienName, and appends each non-empty part
				// with a single separating space. Rank X, surname Y and an empty first name give
				// "X Y"; no rank, surname Y and first name Z give "Y Z". If all three are empty
				// the raw rank, possibly null, is returned.
				string value = this.stopien;
				if (!string.IsNullOrEmpty(this.nazwisko))
				{
					if (!string.IsNullOrEmpty(value))
					{
						value += " ";
					}
					value += nazwisko;
				}
				if (!string.IsNullOrEmpty(this.imie))
				{
					if (!string.IsNullOrEmpty(value))
					{
						value += " ";
					}
					value += imie;
				}
				return value;
			}
		}
		
		#endregion
	
		#region Metody publiczne
		/// <summary>
		/// Określa czy obiekt jest już zapełniony czy trzeba go doczytać, gdy zachodzi potrzeba dostępu do niego.
		/// </summary>
		/// <returns></returns>
		public bool IsMeldunekSet()
		{
			// Looks only at the cache, without triggering the read that the Meldunek getter would
			// do.
			return this.meldunek != null;
		}
		
		/// <summary>
		/// Określa czy obiekt jest już zapełniony czy trzeba go doczytać, gdy zachodzi potrzeba dostępu do niego.
		/// </summary>
		/// <returns></returns>
		public bool IsBsisSet()
		{
			return this.bsis != null;
		}
		#endregion
		
		#region Abstrakcyjne metody klasy bazowej
		
		/// <summary>
		/// Names the table that holds these entries.
		/// </summary>
		public override string GetDBTableName()
		{
			return "SWD_REP_MELDUNEK_KIER_DZ";
		}
		
		#endregion
		
		#region Metoda Clone
		
		protected override Object InternalClone(bool readOnly)
		{
			MeldunekKierDz obj = new MeldunekKierDz();
			// Base entity state is copied first, then the class's own fields.
			this.CloneEntity(obj, readOnly);
			obj.meldunekId = this.meldunekId;
			// Related objects are cloned only when already loaded; otherwise the clone keeps just
			// the id and reads the object on first access.
			if (this.IsMeldunekSet())
			{
				if (readOnly)
				{
					obj.meldunek = (Meldunek)this.meldunek.CloneReadOnly();
				}
				else
				{
					obj.meldunek = (Meldunek)this.meldunek.Clone();
				}
			}
			obj.lp = this.lp;
			obj.stopien = this.stopien;
			obj.stopienCategoryId = stopienCategoryId;
			obj.imie = this.imie;
			obj.nazwisko = this.nazwisko;
			obj.stanowisko = this.stanowisko;
			obj.bsisId = this.bsisId;
			if (this.IsBsisSet())
			{
				if (readOnly)
				{
					obj.bsis = (BSISPerson)this.bsis.CloneReadOnly();
				}
				else
				{
					obj.bsis = (BSISPerson)this.bsis.Clone();
				}
			}
			obj.data = this.data;
			obj.flaga = this.flaga;
			return obj;
		}
		
		#endregion
		
		public MeldunekKierDz(): base()
		{
		}
	}
}
