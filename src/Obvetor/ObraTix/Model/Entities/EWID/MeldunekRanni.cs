/*
 * Holds one numbered injured or dead person listed in a Meldunek report: first name, surname, age,
 * sex, state and personal-data consent details. Stored fields pass through SetChanged, and the
 * parent report is read lazily by id and cached. Read-only properties turn the stored values into
 * display forms: a joined name, one-letter sex and state codes, and a consent flag. InternalClone
 * copies every field and clones the parent only when it is already loaded.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	public class MeldunekRanni : StandardPersistentEntity
	{
		#region Pola prywatne
		private long meldunekId;
		private Meldunek meldunek;
		private long lp;
		private string imie;
		private string nazwisko;
		/// <summary>
		/// Nullable, so an unknown age stays null rather than zero.
		/// </summary>
		private short? wiek;
		/// <summary>
		/// Null when sex is unknown; Plec then yields an empty string.
		/// </summary>
		private MeldunekRanniSex? mck;
		/// <summary>
		/// Null when the state is unknown; Wyp then yields an empty string.
		/// </summary>
		private MeldunekRanniState? sr;
        /// <summary>
        /// Not nullable, unlike mck and sr; ZgodaNaPrzetwarzanieDO maps it to a bool.
        /// </summary>
        private MeldunekPersonalDataCollectKind personalDataCollectOk;
        private string personalDataAgreement;
        private string personalDataSource;
        private DateTime? personalDataDate;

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
				// The old value reaches SetChanged before the field is overwritten.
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
				// Reload on an empty cache or when the cached report's Id differs from MeldunekId;
				// a failed Read leaves null and the next get tries again.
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
				// Only a report with the matching Id, or null to drop the cache, is accepted.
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
		/// Imię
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
		/// wiek
		/// </summary>
		public short? Wiek 
		{ 
			get
			{
				return this.wiek;
			}
			set 
			{ 
				SetChanged(this.wiek, value);
				this.wiek = value;
			} 
		}
		
		/// <summary>
		/// płeć
		/// </summary>
		public MeldunekRanniSex? Mck 
		{ 
			get
			{
				return this.mck;
			}
			set 
			{ 
				SetChanged(this.mck, value);
				this.mck = value;
			} 
		}
		
		/// <summary>
		/// status: ranny czy śmierć
		/// </summary>
		public MeldunekRanniState? Sr 
		{ 
			get
			{
				return this.sr;
			}
			set 
			{ 
				SetChanged(this.sr, value);
				this.sr = value;
			} 
		}

        /// <summary>
        /// Zgoda na przetwarzanie danych osobowych
        /// </summary>
        public MeldunekPersonalDataCollectKind PersonalDataCollectOk
        {
            get
            {
                return this.personalDataCollectOk;
            }
            set
            {
                SetChanged(this.personalDataCollectOk, value);
                this.personalDataCollectOk = value;
            }
        }

        /// <summary>
        /// Podstawa prawna ograniczenia dostępności danych osobowych
        /// </summary>
        public string PersonalDataAgreement 
        {             
		    get
            {
                return this.personalDataAgreement;
            }
            set
            {
                SetChanged(this.personalDataAgreement, value);
                this.personalDataAgreement = value;
            }
        }

        /// <summary>
        /// Źródło informacji o danej osobie
        /// </summary>
        public string PersonalDataSource
        {
            get
            {
                return this.personalDataSource;
            }
            set
            {
                SetChanged(this.personalDataSource, value);
                this.personalDataSource = value;
            }
        }

        /// <summary>
        /// Data pozyskania informacji o danej osobie
        /// </summary>
        public DateTime? PersonalDataDate 
        {             
		    get
            {
                return this.personalDataDate;
            }
            set
            {
                SetChanged(this.personalDataDate, value);
                this.personalDataDate = value;
            }
        }

		/// <summary>
		/// Złączone dane imienia i nazwiska lub samo nazwisko (gdy imie puste) w górnym zapisie
		/// </summary>
		public string ImieINazwisko
		{
			get 
			{
				// With a first name the result is first name, space, surname, e.g. "Z Y"; with an
				// empty or null first name it is the surname alone, which may itself be null.
				string value = this.nazwisko;
				if (!string.IsNullOrEmpty(this.imie))
				{
					value = this.imie + " " + this.nazwisko;
				}
				return value;
			}
		}

		/// <summary>
		/// Przekaźnik płci
		/// </summary>
		public string Plec
		{  
			get 
			{
				if (mck.HasValue)
				{
					// Only Man gives "M"; every other set value gives "K".
					if (mck.Value == MeldunekRanniSex.Man)
					{
						return "M";
					}
					else
					{
						return "K";
					}
				}
				else
				{
					return string.Empty;
				}
			}
		}

        /// <summary>
        /// Zgoda na przetwarzanie danych osobowych
        /// </summary>
        public bool ZgodaNaPrzetwarzanieDO
        {
            get
            {
                // Only Agree gives true; Disagree, NoData and any value outside the listed cases
                // all give false, so missing consent counts as no consent.
                switch (PersonalDataCollectOk)
                {
                    case MeldunekPersonalDataCollectKind.Agree: return true;
                    case MeldunekPersonalDataCollectKind.Disagree: return false;
                    case MeldunekPersonalDataCollectKind.NoData: return false;
                    default: return false;
                }
            }
        }

		/// <summary>
		/// Przekaźnik Wyp
		/// </summary>
		public string Wyp
		{  
			get 
			{
				if (sr.HasValue)
				{
					// Death maps to "Ś" and every other set state to "R".
					if (sr.Value == MeldunekRanniState.Death)
					{
						return "Ś";
					}
					else
					{
						return "R";
					}
				}
				else
				{
					return string.Empty;
				}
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
			return this.meldunek != null;
		}
		#endregion
		
		#region Abstrakcyjne metody klasy bazowej
		
		public override string GetDBTableName()
		{
			return "SWD_REP_MELDUNEK_RANNI";
		}
		
		#endregion
		
		#region Metoda Clone
		
		protected override Object InternalClone(bool readOnly)
		{
			MeldunekRanni obj = new MeldunekRanni();
			this.CloneEntity(obj, readOnly);
			obj.meldunekId = this.meldunekId;
			// The parent is cloned only if already loaded, in the clone's read-only mode;
			// otherwise the clone keeps the id and reads the parent on first access.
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
			obj.imie = this.imie;
			obj.nazwisko = this.nazwisko;
			obj.wiek = this.wiek;
			obj.mck = this.mck;
			obj.sr = this.sr;            
            // The consent fields are copied as well, so the clone carries the same consent state
            // and source.
            obj.personalDataCollectOk = this.personalDataCollectOk;
            obj.personalDataAgreement = this.personalDataAgreement;
            obj.personalDataSource = this.personalDataSource;
            obj.personalDataDate= this.personalDataDate;
			return obj;
		}
		
		#endregion
		
		public MeldunekRanni(): base()
		{
		}
	}
}
