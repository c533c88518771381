using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Incidents;


using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.OU
{
	/// <summary>
	/// Klasa reprezentuje obiekty z tabeli SWD_SUM_SHIFT_REP_INCIDENTS
	/// </summary>
	[Serializable]
	public class ShiftReportIncident: StandardPersistentEntity
	{

        #region Protected Members

        /// <summary>
        /// New incident rows are printed by default; only an explicit false leaves one out.
        /// </summary>
        private bool print = true;

        public bool Print
        {
            get { return print; }
            set { SetChanged(print, value); print = value; }
        }

        /// <summary>
		/// Obiekt
		/// </summary>
		private long reportId;
		private ShiftReport report;
		private long incidentId;
		private Incident incident;

		private long incidentTypeId;
		private long incidentSubtypeId;

		private string locDelegature;
		private string locLocality;
		private string locSubcity;
		private string locStreet;
		private string locAddrPoint;
		private string locApartment;
		private DateTime mainNoticeSrcTime;
		
		#endregion



//-----------------------------------------------------------------------------------
// Własności
//-----------------------------------------------------------------------------------
		#region Properties
	  
		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu ReportId ( Obiekt )
		/// </summary>
		public long ReportId
		{
			get { return reportId; }
			set { SetChanged(reportId, value); reportId = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu Report ( Obiekt )
		/// </summary>
		public ShiftReport Report
		{
			get
			{
				// The cached report is reused only while its Id matches reportId; if the Id
				// changes, the next read loads the report again.
				if (report == null || (report != null && !report.Id.Equals(reportId)))
				{
					report = new ShiftReport();
					report.Id = reportId;

					// A failed Read leaves the cache empty and returns null, so the next access
					// tries the database again.
					if (!report.Read())
					{
						report = null;
					}
				}
				return report;
			}
			set 
			{
				// Only a report whose Id equals reportId, or null, may be assigned.
				if ((null != value) && (value.Id != reportId))
				{
					throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
				}
				report = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu IncidentId ( Obiekt )
		/// </summary>
		public long IncidentId
		{
			get { return incidentId; }
			set { SetChanged(incidentId, value); incidentId = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu Incident ( Obiekt )
		/// </summary>
		public Incident Incident
		{
			get
			{
				// Incident is loaded lazily and cached the same way as Report, and reloaded
				// whenever incidentId changes.
				if (incident == null || (incident != null && !incident.Id.Equals(incidentId)))
				{
					incident = new Incident();
					incident.Id = incidentId;

					if (!incident.Read())
					{
						incident = null;
					}
				}
				return incident;
			}
			set 
			{
				// An incident can be assigned only after IncidentId is set to its Id; null just
				// clears the cache.
				if ((null != value) && (value.Id != incidentId))
				{
					throw new ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
				}
				incident = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu IncidentTypeId ( Obiekt )
		/// </summary>
		public long IncidentTypeId
		{
			get { return incidentTypeId; }
			set { SetChanged(incidentTypeId, value); incidentTypeId = value; }
		}

		/// <summary>
		/// Pobiera wartość atrybutu IncidentType ( Obiekt )
		/// </summary>
		public AbstractSimpleDictionaryValue IncidentType
        {
			// The type is looked up in the dictionary on every access and is not cached. There is
			// no setter; change IncidentTypeId instead.
			get { return DataFramework.GenericDictionaryFramework.GetValueById(incidentTypeId); }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu IncidentSubtypeId ( Obiekt )
		/// </summary>
		public long IncidentSubtypeId
		{
			get { return incidentSubtypeId; }
			set { SetChanged(incidentSubtypeId, value); incidentSubtypeId = value; }
		}

		/// <summary>
		/// Pobiera wartość atrybutu IncidentSubtype ( Obiekt )
		/// </summary>
		public AbstractSimpleDictionaryValue IncidentSubtype
        {
			get { return DataFramework.GenericDictionaryFramework.GetValueById(incidentSubtypeId); }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocDelegature ( Obiekt )
		/// </summary>
		public string LocDelegature
		{
			get { return locDelegature; }
			set { SetChanged(locDelegature, value); locDelegature = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocLocality ( Obiekt )
		/// </summary>
		public string LocLocality
		{
			get { return locLocality; }
			set { SetChanged(locLocality, value); locLocality = value; }
		}

        /// <summary>
		/// Pobiera wartość atrybutu LocFullLocality ( Obiekt )
		/// </summary>
		public string LocFullLocality
        {
            get
            {
				string delegPart = string.Empty;
				// Delegature and subcity go in one pair of parentheses after the locality, e.g.
				// "A", "B", "C" gives "A (B/C)", only B gives "A (B)", both empty gives "A".
				if(!String.IsNullOrEmpty(this.locDelegature) && !String.IsNullOrEmpty(this.locSubcity))
                {
                    delegPart = " (" + this.locDelegature + "/" + this.locSubcity + ")";
                }
                else if(!String.IsNullOrEmpty(this.locDelegature))
                {
                    delegPart = " (" + this.locDelegature + ")";
                }
                else if(!String.IsNullOrEmpty(this.locSubcity))
                {
                    delegPart = " (" + this.locSubcity + ")";
                }

				// A null locality adds nothing to the concatenation, so the result can start with
				// a space, e.g. " (B)".
				return this.locLocality + delegPart;
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocSubcity ( Obiekt )
		/// </summary>
		public string LocSubcity
		{
			get { return locSubcity; }
			set { SetChanged(locSubcity, value); locSubcity = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocStreet ( Obiekt )
		/// </summary>
		public string LocStreet
		{
			get { return locStreet; }
			set { SetChanged(locStreet, value); locStreet = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocAddrPoint ( Obiekt )
		/// </summary>
		public string LocAddrPoint
		{
			get { return locAddrPoint; }
			set { SetChanged(locAddrPoint, value); locAddrPoint = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocApartment ( Obiekt )
		/// </summary>
		public string LocApartment
		{
			get { return locApartment; }
			set { SetChanged(locApartment, value); locApartment = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu MainNoticeSrcTime ( Obiekt )
		/// </summary>
		public DateTime MainNoticeSrcTime
		{
			get { return mainNoticeSrcTime; }
			set { SetChanged(mainNoticeSrcTime, value); mainNoticeSrcTime = value; }
		}

		#endregion //Properties
//-----------------------------------------------------------------------------------
// Metody Publiczne
//-----------------------------------------------------------------------------------
		#region Methods
		
		/// <summary>
		/// Określa, czy element "Report" (atrybut Report) jest załadowany 
		/// </summary>
		/// <returns>TRUE - element był ostatnio pobierany z bazy danych (null nie jest tutaj traktowane jako załadowany obiekt)</returns>
		public bool IsReportSet()
		{
			return (report != null);
		}

		/// <summary>
		/// Określa, czy element "Incident" (atrybut Incident) jest załadowany 
		/// </summary>
		/// <returns>TRUE - element był ostatnio pobierany z bazy danych (null nie jest tutaj traktowane jako załadowany obiekt)</returns>
		public bool IsIncidentSet()
		{
			return (incident != null);
		}

		/// <summary>
		/// Pobranie nazwy tabeli bazodanowej dla tego obiektu.
		/// </summary>
		/// <returns>Nazwa tabeli bazodanowej.</returns>
		public override string GetDBTableName()
		{
			return "SWD_SUM_SHIFT_REP_INCIDENTS";
		}
		#endregion //Methods	
#region Internal creation methods
		/// <summary>
		/// Metoda wykonuje właściwe klonowanie obiektu. Nie jest przeznaczona do użytku pubicznego.
		/// </summary>
		/// <param name="readOnly">TRUE, jeżeli klonowanie jest operacją do odczytu</param>
		/// <returns>Sklonowany obiekt</returns>
		protected override object InternalClone(bool readOnly)
		{
			ShiftReportIncident newOne = new ShiftReportIncident();
			CloneEntity(newOne, readOnly);
				// CloneEntity copies the base state first, and then each field of this class is
				// copied; a field left out here is reset to its default in the clone.
				newOne.reportId = reportId;
				// Linked objects are copied only when they are loaded. A read-only clone copies
				// them read-only; otherwise the clone loads them later from the copied Ids.
				if (IsReportSet())
				{
					if (readOnly) newOne.report = (ShiftReport)this.report.CloneReadOnly();
					else newOne.report = (ShiftReport)this.report.Clone();
				}
				newOne.incidentId = incidentId;
				if (IsIncidentSet())
				{
					if (readOnly) newOne.incident = (Incident)this.incident.CloneReadOnly();
					else newOne.incident = (Incident)this.incident.Clone();
				}
				newOne.incidentTypeId = incidentTypeId;
				newOne.incidentSubtypeId = incidentSubtypeId;
				newOne.locDelegature = locDelegature;
				newOne.locLocality = locLocality;
				newOne.locSubcity = locSubcity;
				newOne.locStreet = locStreet;
				newOne.locAddrPoint = locAddrPoint;
				newOne.locApartment = locApartment;
				newOne.mainNoticeSrcTime = mainNoticeSrcTime;
                // Print is copied too, or a clone would fall back to the default of true.
                newOne.print = this.print;
			return newOne;
		}
#endregion Internal creation methods	
	}
}
