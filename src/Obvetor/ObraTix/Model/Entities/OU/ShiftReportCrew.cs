using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.Model.Entities.OU
{
	/// <summary>
	/// Klasa reprezentuje obiekty z tabeli SWD_SUM_SHIFT_REP_CREW
	/// </summary>
	[Serializable]
	public class ShiftReportCrew: StandardPersistentEntity
	{
		
		#region Private Members
		private long reportId;
		private ShiftReport report;
		private long? functionId;
		private string localFunctionName;
		private long bsisId;
		private BSISPerson bsis;
		private int orderNo;
		#endregion //Private Members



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
				// The cached report is used only while its Id equals reportId; any other Id makes
				// the next read load it again.
				if (report == null || (report != null && !report.Id.Equals(reportId)))
				{
					report = new ShiftReport();
					report.Id = reportId;

					// When Read fails, null is returned and nothing is cached, so the next access
					// queries the database again.
					if (!report.Read())
					{
						report = null;
					}
				}
				return report;
			}
			set 
			{
				// A non-null report must carry the same Id as reportId. Assigning null just drops
				// the cached object.
				if ((null != value) && (value.Id != reportId))
				{
					throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
				}
				report = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu FunctionId ( Grupa 1005 )
		/// </summary>
		public long? FunctionId
		{
			get { return functionId; }
			set { SetChanged(functionId, value); functionId = value; }
		}

		/// <summary>
		/// Pobiera wartość atrybutu Function ( Grupa 1005 )
		/// </summary>
		public PersonFunctionDictionaryValue Function
		{
			get
			{
				// Function is looked up in the dictionary each time and has no setter; change
				// FunctionId to change it. A null FunctionId gives null.
				if (functionId.HasValue) return DataFramework.GenericDictionaryFramework.GetValueById<PersonFunctionDictionaryValue>(functionId.Value);
				else return null;
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu LocalFunctionName ( Grupa 1005 )
		/// </summary>
		public string LocalFunctionName
		{
			get { return localFunctionName; }
			set { SetChanged(localFunctionName, value); localFunctionName = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu BsisId ( Grupa 333 )
		/// </summary>
		public long BsisId
		{
			get { return bsisId; }
			set { SetChanged(bsisId, value); bsisId = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu Bsis ( Grupa 333 )
		/// </summary>
		public BSISPerson Bsis
		{
			get
			{
				// Bsis is cached the same way as Report: it is loaded again whenever the cached Id
				// no longer equals bsisId.
				if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId)))
				{
					bsis = new BSISPerson();
					bsis.Id = bsisId;

					// When no person exists for bsisId, null is returned and the next access tries
					// the database again.
					if (!bsis.Read())
					{
						bsis = null;
					}
				}
				return bsis;
			}
			set 
			{
				// The BsisId must be set before the person object is assigned, otherwise the Id
				// check throws.
				if ((null != value) && (value.Id != bsisId))
				{
					throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
				}
				bsis = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu OrderNo ( Grupa 333 )
		/// </summary>
		public int OrderNo
		{
			get { return orderNo; }
			set { SetChanged(orderNo, value); orderNo = value; }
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
		/// Określa, czy element "Bsis" (atrybut Bsis) jest załadowany 
		/// </summary>
		/// <returns>TRUE - element był ostatnio pobierany z bazy danych (null nie jest tutaj traktowane jako załadowany obiekt)</returns>
		public bool IsBsisSet()
		{
			return (bsis != null);
		}

		/// <summary>
		/// Pobranie nazwy tabeli bazodanowej dla tego obiektu.
		/// </summary>
		/// <returns>Nazwa tabeli bazodanowej.</returns>
		public override string GetDBTableName()
		{
			return "SWD_SUM_SHIFT_REP_CREW";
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
			ShiftReportCrew newOne = new ShiftReportCrew();
			CloneEntity(newOne, readOnly);
				newOne.reportId = reportId;
				// Report and Bsis are deep-copied only if they are loaded; otherwise the clone
				// keeps just the Ids and loads the objects lazily later.
				if (IsReportSet())
				{
					if (readOnly) newOne.report = (ShiftReport)this.report.CloneReadOnly();
					else newOne.report = (ShiftReport)this.report.Clone();
				}
				newOne.functionId = functionId;
				newOne.localFunctionName = localFunctionName;
				newOne.bsisId = bsisId;
				if (IsBsisSet())
				{
					if (readOnly) newOne.bsis = (BSISPerson)this.bsis.CloneReadOnly();
					else newOne.bsis = (BSISPerson)this.bsis.Clone();
				}
				// OrderNo is copied as it is. Missing it here would give every cloned crew row
				// order 0.
				newOne.orderNo = orderNo;
			return newOne;
		}
#endregion Internal creation methods	
	}
}
