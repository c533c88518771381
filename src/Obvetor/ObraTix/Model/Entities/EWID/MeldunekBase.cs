using System;


using Obvetor.ObraTix.Model.Abstract;

using Obvetor.ObraTix.Extensions;

using Obvetor.ObraTix.DAO.Facade.EWID;

using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	/// <summary>
	/// Persistent report entity stored in SWD_REP_MELDUNEK; most setters call SetChanged with the
	/// old and new value before assigning, so the base class can track which fields were modified.
	/// </summary>
	public class MeldunekBase : StandardPersistentEntity
	{

		#region wlasnosci

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private bool preliminary;
		public bool Preliminary
		{
			get { return this.preliminary; }
			set { SetChanged(this.preliminary, value); this.preliminary = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private string nrJrg;
		public string NrJrg
		{
			get { return this.nrJrg; }
			set { SetChanged(this.nrJrg, value); this.nrJrg = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> nrMeld;
		public Nullable<Int64> NrMeld
		{
			get { return this.nrMeld; }
			set { SetChanged(this.nrMeld, value); this.nrMeld = value; }
		}

		/// <summary>
		/// Numer meldunku jako ciąg tekstowy.
		/// </summary>
		public String PelnyNrMeld
		{
			get
			{
				// Builds "NrJrg-NrMeld" with the number padded to four digits, e.g. NrJrg "ABC"
				// and NrMeld 42 give "ABC-0042"; a missing number shows as "????", and a null
				// NrJrg leaves only "-0042".
				return this.nrJrg + "-" + (this.nrMeld.HasValue ? this.nrMeld.Value.ToString("0000") : "????");
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> ouId;
		public Nullable<Int64> OuId
		{
			get { return this.ouId; }
			set { SetChanged(this.ouId, value); this.ouId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "ouId"
		/// </summary>
		public OrganizationUnit OU
		{
			get
			{
				if (ouId.HasValue)
				{
					// Resolved through the dictionary framework on every read; nothing is cached
					// on the entity.
					return DataFramework.OUDictionaryFramework.GetOUById(ouId.Value);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> admElementId;
		public Nullable<Int64> AdmElementId
		{
			get { return this.admElementId; }
			set { SetChanged(this.admElementId, value); this.admElementId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "admElementId"
		/// </summary>
		public ADM AdmElement
		{
			get
			{
				if (admElementId.HasValue)
				{
					return DataFramework.AdmDictionaryFramework.GetADM(admElementId.Value);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<DateTime> data;
		public Nullable<DateTime> Data
		{
			get { return this.data; }
			set { SetChanged(this.data, value); this.data = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<DateTime> dataZgl;
		public Nullable<DateTime> DataZgl
		{
			get { return this.dataZgl; }
			set { SetChanged(this.dataZgl, value); this.dataZgl = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<DateTime> dataWprowadzenia;
		public Nullable<DateTime> DataWprowadzenia
		{
			get { return this.dataWprowadzenia; }
			set { SetChanged(this.dataWprowadzenia, value); this.dataWprowadzenia = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String miejscowosc;
		public String Miejscowosc
		{
			get { return this.miejscowosc; }
			set { SetChanged(this.miejscowosc, value); this.miejscowosc = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String ulica;
		public String Ulica
		{
			get { return this.ulica; }
			set { SetChanged(this.ulica, value); this.ulica = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String dom;
		public String Dom
		{
			get { return this.dom; }
			set { SetChanged(this.dom, value); this.dom = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String lokal;
		public String Lokal
		{
			get { return this.lokal; }
			set { SetChanged(this.lokal, value); this.lokal = value; }
		}

		/// <summary>
		/// Numer domu i lokalu w formacie: Dom/Lokal.
		/// </summary>
		public String DomLokal
		{
			get
			{
				// Lokal is only appended when Dom is present, so Dom "12" with Lokal "3" gives
				// "12/3", while an empty Dom gives an empty string even if Lokal is set.
				String result = String.Empty;
				if (!String.IsNullOrEmpty(dom))
				{
					result = dom;
					if (!String.IsNullOrEmpty(lokal))
					{
						result += "/" + lokal;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String obiekt;
		public String Obiekt
		{
			get { return this.obiekt; }
			set { SetChanged(this.obiekt, value); this.obiekt = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private MeldunekKind rodzaj;
		public MeldunekKind Rodzaj
		{
			get { return this.rodzaj; }
			set { SetChanged(this.rodzaj, value); this.rodzaj = value; }
		}

		/// <summary>
		/// Skrócony opis rodzaju meldunku wraz z klasą (jeżeli występuje).
		/// </summary>
		public String RodzajSkrot
		{
			get
			{
				// Only the size or sub-kind field that matches Rodzaj is read; for example PozWlk
				// is ignored unless Rodzaj is Fire.
				switch (rodzaj)
				{
					case MeldunekKind.Fire:
						if (this.pozWlk.HasValue)
						{
							switch (this.pozWlk.Value)
							{
								case MeldunekFireSize.Small:
									return "P/M";

								case MeldunekFireSize.Medium:
									return "P/Ś";

								case MeldunekFireSize.Big:
									return "P/D";

								case MeldunekFireSize.VeryBig:
									return "P/BD";

								// An enum value with no code listed here still gets a kind prefix
								// with "?" rather than failing.
								default:
									return "P/?";
							}
						}
						else
						{
							return "P";
						}

					case MeldunekKind.MZ:
						if (this.mzWlk.HasValue)
						{
							switch (this.mzWlk.Value)
							{
								case MeldunekMZSize.Small:
									return "MZ/M";

								case MeldunekMZSize.Local:
									return "MZ/L";

								case MeldunekMZSize.Medium:
									return "MZ/Ś";

								case MeldunekMZSize.Big:
									return "MZ/D";

								case MeldunekMZSize.Disaster:
									return "MZ/K";

								default:
									return "MZ/?";
							}
						}
						else
						{
							return "MZ";
						}

					case MeldunekKind.AF:
						if (this.af.HasValue)
						{
							switch (this.af.Value)
							{
								case MeldunekAFKind.Malicious:
									return "AF/Z";

								case MeldunekAFKind.GoodFaith:
									return "AF/DW";

								case MeldunekAFKind.AutomaticDetection:
									return "AF/IW";

								default:
									return "AF/?";
							}
						}
						else
						{
							return "AF";
						}

					// Any Rodzaj other than Fire, MZ or AF yields "?", so a new kind needs a case
					// here to get a code.
					default:
						return "?";
				}
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<MeldunekAFKind> af;
		public Nullable<MeldunekAFKind> Af
		{
			get { return this.af; }
			set { SetChanged(this.af, value); this.af = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<MeldunekFireSize> pozWlk;
		public Nullable<MeldunekFireSize> PozWlk
		{
			get { return this.pozWlk; }
			set { SetChanged(this.pozWlk, value); this.pozWlk = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<MeldunekMZSize> mzWlk;
		public Nullable<MeldunekMZSize> MzWlk
		{
			get { return this.mzWlk; }
			set { SetChanged(this.mzWlk, value); this.mzWlk = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private MeldunekOperationType operationType;
		public MeldunekOperationType OperationType
		{
			get { return this.operationType; }
			set { SetChanged(this.operationType, value); this.operationType = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Double> dlGeogr;
		public Nullable<Double> DlGeogr
		{
			get { return this.dlGeogr; }
			set { SetChanged(this.dlGeogr, value); this.dlGeogr = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Double> szGeogr;
		public Nullable<Double> SzGeogr
		{
			get { return this.szGeogr; }
			set { SetChanged(this.szGeogr, value); this.szGeogr = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private float straty;
		public float Straty
		{
			get { return this.straty; }
			set { SetChanged(this.straty, value); this.straty = value; }
		}

		/// <summary>
		/// Liczba zastępów.
		/// </summary>
		private Int32 zastepy;
		/// <summary>
		/// Unlike the other fields this setter does not call SetChanged, so a change to Zastepy
		/// alone is not recorded as a modification; the property is virtual so derived reports can
		/// supply their own value.
		/// </summary>
		public virtual Int32 Zastepy
		{
			get { return this.zastepy; }
			set { this.zastepy = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String sporzadzilImie;
		public String SporzadzilImie
		{
			get { return this.sporzadzilImie; }
			set { SetChanged(this.sporzadzilImie, value); this.sporzadzilImie = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String sporzadzilNazwisko;
		public String SporzadzilNazwisko
		{
			get { return this.sporzadzilNazwisko; }
			set { SetChanged(this.sporzadzilNazwisko, value); this.sporzadzilNazwisko = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> sporzadzilBsisId;
		public Nullable<Int64> SporzadzilBsisId
		{
			get { return this.sporzadzilBsisId; }
			set { SetChanged(this.sporzadzilBsisId, value); this.sporzadzilBsisId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "sporzadzilBsisId"
		/// </summary>
		private BSISPerson sporzadzilBsis;
		public BSISPerson SporzadzilBsis
		{
			get
			{
				if (sporzadzilBsisId.HasValue)
				{
					// Reloads when nothing is cached or the cached person's Id no longer matches
					// SporzadzilBsisId, so changing the Id invalidates the cached object on the
					// next read.
					if (sporzadzilBsis == null || (sporzadzilBsis != null && !sporzadzilBsis.Id.Equals(sporzadzilBsisId.Value)))
					{
						this.sporzadzilBsis = new BSISPerson();
						this.sporzadzilBsis.Id = sporzadzilBsisId.Value;
						// A failed Read leaves the cache null, so every later access retries the
						// lookup.
						if (!this.sporzadzilBsis.Read())
						{
							this.sporzadzilBsis = null;
						}
					}

					return this.sporzadzilBsis;
				}
				else
				{
					// Clearing the Id also drops any cached person.
					this.sporzadzilBsis = null;
					return null;
				}
			}
			set
			{
				// The Id must be set first; the object can only be attached if its Id equals
				// SporzadzilBsisId, and assigning it never changes the Id itself.
				if (value != null && value.Id != this.sporzadzilBsisId)
				{
					throw new ArgumentException("Ustawiany obiekt SporzadzilBsis ma inny Id niż zapisany!", "SporzadzilBsis");
				}
				
				this.sporzadzilBsis = value;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> sporzadzilRankId;
		public Nullable<Int64> SporzadzilRankId
		{
			get { return this.sporzadzilRankId; }
			set { SetChanged(this.sporzadzilRankId, value); this.sporzadzilRankId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "sporzadzilRankId"
		/// </summary>
		public RankDictionaryValue SporzadzilRank
		{
			get
			{
				if (sporzadzilRankId.HasValue)
				{
					return DataFramework.GenericDictionaryFramework.GetValueById<RankDictionaryValue>(sporzadzilRankId.Value);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Właściwość zwracającą skrót stopnia oraz nazwisko i imię.
		/// Wszystkie części właściwości są opcjonalne. 
		/// </summary>
		public String SporzadzilNazwa
		{
			get
			{
				String result = String.Empty;
				// SporzadzilRank is a dictionary lookup, so this property may look it up twice per
				// call.
				if (SporzadzilRank != null)
				{
					result = SporzadzilRank.Shortcut;
				}
				// Parts are joined with single spaces and empty parts are skipped, e.g. rank
				// shortcut "st. kpt.", surname "Kowal", first name "Jan" give "st. kpt. KOWAL
				// Jan"; with no rank the result starts with the surname.
				if (!String.IsNullOrEmpty(sporzadzilNazwisko))
				{
					if (!String.IsNullOrEmpty(result)) result += " ";
					result += sporzadzilNazwisko.ToUpper();
				}
				if (!String.IsNullOrEmpty(sporzadzilImie))
				{
					if (!String.IsNullOrEmpty(result)) result += " ";
					result += sporzadzilImie;
				}

				return result;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String wprowadzilImie;
		public String WprowadzilImie
		{
			get { return this.wprowadzilImie; }
			set { SetChanged(this.wprowadzilImie, value); this.wprowadzilImie = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String wprowadzilNazwisko;
		public String WprowadzilNazwisko
		{
			get { return this.wprowadzilNazwisko; }
			set { SetChanged(this.wprowadzilNazwisko, value); this.wprowadzilNazwisko = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> wprowadzilBsisId;
		public Nullable<Int64> WprowadzilBsisId
		{
			get { return this.wprowadzilBsisId; }
			set { SetChanged(this.wprowadzilBsisId, value); this.wprowadzilBsisId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "wprowadzilBsisId"
		/// </summary>
		private BSISPerson wprowadzilBsis;
		public BSISPerson WprowadzilBsis
		{
			get
			{
				if (wprowadzilBsisId.HasValue)
				{
					// Same caching rule as SporzadzilBsis: reload whenever the cache is empty or
					// belongs to another Id.
					if (wprowadzilBsis == null || (wprowadzilBsis != null && !wprowadzilBsis.Id.Equals(wprowadzilBsisId.Value)))
					{
						this.wprowadzilBsis = new BSISPerson();
						this.wprowadzilBsis.Id = wprowadzilBsisId.Value;
						if (!this.wprowadzilBsis.Read())
						{
							this.wprowadzilBsis = null;
						}
					}

					return this.wprowadzilBsis;
				}
				else
				{
					this.wprowadzilBsis = null;
					return null;
				}
			}
			set
			{
				// The object's Id must already equal WprowadzilBsisId; this setter never updates
				// the Id.
				if (value != null && value.Id != this.wprowadzilBsisId)
				{
					throw new ArgumentException("Ustawiany obiekt WprowadzilBsis ma inny Id niż zapisany!", "WprowadzilBsis");
				}
				
				this.wprowadzilBsis = value;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> wprowadzilRankId;
		public Nullable<Int64> WprowadzilRankId
		{
			get { return this.wprowadzilRankId; }
			set { SetChanged(this.wprowadzilRankId, value); this.wprowadzilRankId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "wprowadzilRankId"
		/// </summary>
		public RankDictionaryValue WprowadzilRank
		{
			get
			{
				if (wprowadzilRankId.HasValue)
				{
					return DataFramework.GenericDictionaryFramework.GetValueById<RankDictionaryValue>(wprowadzilRankId.Value);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Właściwość zwracającą skrót stopnia oraz nazwisko i imię.
		/// Wszystkie części właściwości są opcjonalne. 
		/// </summary>
		public String WprowadzilNazwa
		{
			get
			{
				String result = String.Empty;
				// Same format as SporzadzilNazwa: rank shortcut, surname in upper case, then first
				// name, skipping empty parts.
				if (WprowadzilRank != null)
				{
					result = WprowadzilRank.Shortcut;
				}
				if (!String.IsNullOrEmpty(wprowadzilNazwisko))
				{
					if (!String.IsNullOrEmpty(result)) result += " ";
					result += wprowadzilNazwisko.ToUpper();
				}
				if (!String.IsNullOrEmpty(wprowadzilImie))
				{
					if (!String.IsNullOrEmpty(result)) result += " ";
					result += wprowadzilImie;
				}

				return result;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> incidentId;
		public Nullable<Int64> IncidentId
		{
			get { return this.incidentId; }
			set { SetChanged(this.incidentId, value); this.incidentId = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 noErrors;
		public Int64 NoErrors
		{
			get { return this.noErrors; }
			set { SetChanged(this.noErrors, value); this.noErrors = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 noWarnings;
		public Int64 NoWarnings
		{
			get { return this.noWarnings; }
			set { SetChanged(this.noWarnings, value); this.noWarnings = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String errors;
		public String Errors
		{
			get { return this.errors; }
			set { SetChanged(this.errors, value); this.errors = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String warnings;
		public String Warnings
		{
			get { return this.warnings; }
			set { SetChanged(this.warnings, value); this.warnings = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private MeldunekDataVersion dataVersion;
		public MeldunekDataVersion DataVersion
		{
			get { return this.dataVersion; }
			set { SetChanged(this.dataVersion, value); this.dataVersion = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String dataMetadata;
		public String DataMetadata
		{
			get { return this.dataMetadata; }
			set { SetChanged(this.dataMetadata, value); this.dataMetadata = value; }
		}

		/// <summary>
		/// Stan akceptacji meldunku.
		/// </summary>
		public enum MeldunekAcceptState
		{
			/// <summary>
			/// Nowy meldunek bez akceptacji.
			/// </summary>
			[EnumDescription("Nowy meldunek bez akceptacji")]
			NewMeldunek = 0,

			/// <summary>
			/// Bieżąca wersja meldunku zaakceptowana.
			/// </summary>
			[EnumDescription("Meldunek zaakceptowany w wersji bieżącej")]
			MeldunekAccepted = 1,

			/// <summary>
			/// Bieżąca wersja meldunku odrzucona.
			/// </summary>
			[EnumDescription("Meldunek odrzucony w wersji bieżącej")]
			MeldunekRejected = 2,

			/// <summary>
			/// Nowa wersja zgłoszona po zatwierdzeniu poprzedniej.
			/// </summary>
			[EnumDescription("Meldunek w nowej wersji - ostatnia wersja była zaakceptowana")]
			MeldunekAcceptedOldVersion = 3,

			/// <summary>
			/// Nowa wersja zgłoszona po odrzuceniu poprzedniej.
			/// </summary>
			[EnumDescription("Meldunek w nowej wersji - ostatnia wersja była odrzucona")]
			MeldunekRejectedOldVersion = 4,

			/// <summary>
			/// Żądanie zmiany - nieobsłużone.
			/// </summary>
			[EnumDescription("Do meldunku istnieje nieobsłużone żądanie zmiany")]
			ChangeRequestNotHandled = 5,

			/// <summary>
			/// Żądanie zmiany - zaakceptowane.
			/// </summary>
			[EnumDescription("Do meldunku istnieje zaakceptowane żądanie zmiany")]
			ChangeRequestAccepted = 6,

			/// <summary>
			/// Żądanie zmiany - odrzucone.
			/// </summary>
			[EnumDescription("Do meldunku istnieje odrzucone żądanie zmiany")]
			ChangeRequestRejected = 7
		}
		
		/// <summary>
		/// Stan akceptacji meldunku w KM.
		/// </summary>
		private MeldunekAcceptState acceptStateKM;
		/// <summary>
		/// The acceptance state fields below bypass SetChanged, so they are not tracked as
		/// modifications; they are filled by ReadAcceptState.
		/// </summary>
		public MeldunekAcceptState AcceptStateKM
		{
			get { return this.acceptStateKM; }
			set { this.acceptStateKM = value; }
		}

		/// <summary>
		/// Stan akceptacji meldunku w KW.
		/// </summary>
		private MeldunekAcceptState acceptStateKW;
		public MeldunekAcceptState AcceptStateKW
		{
			get { return this.acceptStateKW; }
			set { this.acceptStateKW = value; }
		}

		/// <summary>
		/// Stan akceptacji żądania zmiany meldunku w KW.
		/// </summary>
		private Nullable<MeldunekAcceptState> changeRequestStateKW;
		public Nullable<MeldunekAcceptState> ChangeRequestStateKW
		{
			get { return this.changeRequestStateKW; }
			set { this.changeRequestStateKW = value; }
		}

		/// <summary>
		/// Stan akceptacji żądania zmiany meldunku w KG.
		/// </summary>
		private Nullable<MeldunekAcceptState> changeRequestStateKG;
		public Nullable<MeldunekAcceptState> ChangeRequestStateKG
		{
			get { return this.changeRequestStateKG; }
			set { this.changeRequestStateKG = value; }
		}

		/// <summary>
		/// The cast picks the DAO overload: a Meldunek goes through IMeldunekDAO, anything else
		/// through IMeldunekBaseDAO, so DAO must implement the matching interface or the cast
		/// throws.
		/// </summary>
		public void ReadAcceptState()
		{
			if (this is Meldunek)
			{
				((IMeldunekDAO)this.DAO).ReadAcceptState((Meldunek)this);
			}
			else
			{
				((IMeldunekBaseDAO)this.DAO).ReadAcceptState(this);
			}
		}

		#endregion

		#region override

		/// <summary>
		/// Zwraca nazwę tabeli w bazie danych.
		/// </summary>
		/// <returns>nazwa tabeli w bazie danych.</returns>
		public override String GetDBTableName()
		{
			return "SWD_REP_MELDUNEK";
		}

		#endregion

		#region metody

		/// <summary>
		/// True only when a person object is cached, not merely when the Id is set.
		/// </summary>
		public Boolean IsSporzadzilBsisSet()
		{
			return this.sporzadzilBsis != null;
		}

		public Boolean IsWprowadzilBsisSet()
		{
			return this.wprowadzilBsis != null;
		}
		#endregion

		/// <summary>
		/// Copies fields directly, not through properties, so the copy is not flagged as changed;
		/// cached persons are cloned in the same read-only mode instead of being shared.
		/// </summary>
		protected Object InternalCloneMeldunek(MeldunekBase obj, Boolean readOnly)
		{
			base.CloneEntity(obj, readOnly);

			obj.preliminary = this.preliminary;
			obj.nrJrg = this.nrJrg;
			obj.nrMeld = this.nrMeld;
			obj.dlGeogr = this.dlGeogr;
			obj.szGeogr = this.szGeogr;
			obj.ouId = this.ouId;
			obj.admElementId = this.admElementId;
			obj.rodzaj = this.rodzaj;
			obj.af = this.af;
			obj.pozWlk = this.pozWlk;
			obj.mzWlk = this.mzWlk;
			obj.operationType = this.operationType;
			obj.dataZgl = this.dataZgl;
			obj.data = this.data;
			obj.dataWprowadzenia = this.dataWprowadzenia;
			obj.miejscowosc = this.miejscowosc;
			obj.ulica = this.ulica;
			obj.dom = this.dom;
			obj.lokal = this.lokal;
			obj.obiekt = this.obiekt;
			obj.straty = this.straty;
			obj.zastepy = this.zastepy;
			obj.sporzadzilImie = this.sporzadzilImie;
			obj.sporzadzilNazwisko = this.sporzadzilNazwisko;
			obj.sporzadzilBsisId = this.sporzadzilBsisId;
			// A person that was never loaded is not copied; the clone will load it lazily from the
			// copied Id.
			if (IsSporzadzilBsisSet())
			{
				if (readOnly)
				{
					obj.sporzadzilBsis = (BSISPerson)this.sporzadzilBsis.CloneReadOnly();
				}
				else
				{
					obj.sporzadzilBsis = (BSISPerson)this.sporzadzilBsis.Clone();
				}
			}
			obj.sporzadzilRankId = this.sporzadzilRankId;
			obj.wprowadzilImie = this.wprowadzilImie;
			obj.wprowadzilNazwisko = this.wprowadzilNazwisko;
			obj.wprowadzilBsisId = this.wprowadzilBsisId;
			if (IsWprowadzilBsisSet())
			{
				if (readOnly)
				{
					obj.wprowadzilBsis = (BSISPerson)this.wprowadzilBsis.CloneReadOnly();
				}
				else
				{
					obj.wprowadzilBsis = (BSISPerson)this.wprowadzilBsis.Clone();
				}
			}
			obj.wprowadzilRankId = this.wprowadzilRankId;
			obj.incidentId = this.incidentId;
			obj.noErrors = this.noErrors;
			obj.noWarnings = this.noWarnings;
			obj.errors = this.errors;
			obj.warnings = this.warnings;
			obj.dataVersion = this.dataVersion;
			obj.dataMetadata = this.dataMetadata;
			// The acceptance and change request states are copied too, even though they are not
			// persisted through SetChanged.
			obj.acceptStateKM = this.acceptStateKM;
			obj.acceptStateKW = this.acceptStateKW;
			obj.changeRequestStateKW = this.changeRequestStateKW;
			obj.changeRequestStateKG = this.changeRequestStateKG;

			return obj;
		}

		/// <summary>
		/// Prywatna wewnętrzna implementacja metody Clone().
		/// </summary>
		/// <param name="readOnly">stan z jakim ma być sklonowany obiekt</param>
		/// <returns>sklonowany Entity</returns>
		protected override Object InternalClone(Boolean readOnly)
		{
			MeldunekBase obj = new MeldunekBase();

			this.InternalCloneMeldunek(obj, readOnly);

			return obj;
		}
	}
}
