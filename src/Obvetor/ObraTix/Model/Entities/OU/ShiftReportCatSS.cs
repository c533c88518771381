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
	/// Klasa reprezentuje obiekty z tabeli SWD_SUM_SHIFT_REP_KATSS
	/// </summary>
	[Serializable]
	public class ShiftReportCatSS: StandardPersistentEntity
	{
		
		#region Protected Members
		/// <summary>
		/// Obiekt
		/// </summary>
		protected long reportId;
		/// <summary>
		/// Whether the row was entered by hand; changes go through SetChanged like every other
		/// persisted field, so the entity knows it must be saved.
		/// </summary>
		private bool isManual;

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu IsManual
		/// </summary>
		public bool IsManual
		{
		  get { return isManual; }
		  set 
		  { 	
			  SetChanged(isManual, value);
			  isManual = value; 
		  }	     
		}

		/// <summary>
		/// Withdrawn quantity of the group, kept beside GroupQty; both use the unit stored in
		/// GroupQtyUnit.
		/// </summary>
		private double groupWithdrawedQty;

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupWithdrawedQty
		/// </summary>
		public double GroupWithdrawedQty
		{
		  get { return groupWithdrawedQty; }
		  set 
		  { 	
			  SetChanged(groupWithdrawedQty, value);
			  groupWithdrawedQty = value; 
		  }	     
		}

		/// <summary>
		/// Obiekt
		/// </summary>
		protected ShiftReport report;
		/// <summary>
		/// Grupa 333
		/// </summary>
		protected string groupName;
		/// <summary>
		/// Grupa 221
		/// </summary>
		protected long? groupId;
		/// <summary>
		/// Grupa 221
		/// </summary>
		protected LocalCatSSGroup group;
		/// <summary>
		/// Grupa 333
		/// </summary>
		protected long groupRecVerNo;
		/// <summary>
		/// Grupa 333
		/// </summary>
		protected double groupQty;
		/// <summary>
		/// Grupa 333
		/// </summary>
		protected uint groupQtyUnit;
		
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
				// The cached report is reused only while its Id still matches reportId; after
				// ReportId changes, the next read loads the report again from the database.
				if (report == null || (report != null && !report.Id.Equals(reportId)))
				{
					report = new ShiftReport();
					report.Id = reportId;

					// When no row exists for reportId, the getter returns null and keeps nothing,
					// so every later read tries the database again.
					if (!report.Read())
					{
						report = null;
					}
				}
				return report;
			}
			set 
			{
				// A report whose Id differs from reportId is rejected; null is accepted and only
				// clears the cache, leaving ReportId as it is.
				if ((null != value) && (value.Id != reportId))
				{
					throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
				}
				report = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupName ( Grupa 333 )
		/// </summary>
		public string GroupName
		{
			get { return groupName; }
			set { SetChanged(groupName, value); groupName = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupId ( Grupa 221 )
		/// </summary>
		public long? GroupId
		{
			get { return groupId; }
			set { SetChanged(groupId, value); groupId = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu Group ( Grupa 221 )
		/// </summary>
		public LocalCatSSGroup Group
		{
			get
			{
				// With no GroupId there is no group to load, so null comes back without a database
				// query.
				if (!groupId.HasValue) return null;
				if (group == null || (group != null && !group.Id.Equals(groupId.Value)))
				{
					group = new LocalCatSSGroup();
					group.Id = groupId.Value;

					if (!group.Read())
					{
						group = null;
					}
				}
				return group;
			}
			set 
			{
				if (null != value)
				{
					// A non-null group needs GroupId to be set first and to match it; with GroupId
					// null, any non-null group throws.
					if ((!groupId.HasValue) || (value.Id != groupId.Value))
					{
						throw new ArgumentException("Ustawiany obiekt Group ma inny Id niż zapisany!", "Group");
					}
				}
				// Assigning the linked object does not call SetChanged; only the Id fields are
				// tracked as changes.
				group = value;		
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupRecVerNo ( Grupa 333 )
		/// </summary>
		public long GroupRecVerNo
		{
			get { return groupRecVerNo; }
			set { SetChanged(groupRecVerNo, value); groupRecVerNo = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupQty ( Grupa 333 )
		/// </summary>
		public double GroupQty
		{
			get { return groupQty; }
			set { SetChanged(groupQty, value); groupQty = value; }
		}

		/// <summary>
		/// Pobiera lub ustawia wartość atrybutu GroupQtyUnit ( Grupa 333 )
		/// </summary>
		public uint GroupQtyUnit
		{
			get { return groupQtyUnit; }
			set { SetChanged(groupQtyUnit, value); groupQtyUnit = value; }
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
		/// Określa, czy element "Group" (atrybut Group) jest załadowany 
		/// </summary>
		/// <returns>TRUE - element był ostatnio pobierany z bazy danych (null nie jest tutaj traktowane jako załadowany obiekt)</returns>
		public bool IsGroupSet()
		{
			return (group != null);
		}

		/// <summary>
		/// Pobranie nazwy tabeli bazodanowej dla tego obiektu.
		/// </summary>
		/// <returns>Nazwa tabeli bazodanowej.</returns>
		public override string GetDBTableName()
		{
			return "SWD_SUM_SHIFT_REP_KATSS";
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
			ShiftReportCatSS newOne = new ShiftReportCatSS();
			CloneEntity(newOne, readOnly);
				// Clone order: CloneEntity copies the base state, then the fields of this class
				// are copied one by one. A new field must be added here as well, or clones will
				// lose it.
				newOne.reportId = reportId;
				// A linked object is copied only if it is loaded. When it is not, the clone loads
				// it lazily from its copied Id. Read-only clones get read-only copies of the
				// linked objects.
				if (IsReportSet())
				{
					if (readOnly) newOne.report = (ShiftReport)this.report.CloneReadOnly();
					else newOne.report = (ShiftReport)this.report.Clone();
				}
				newOne.groupName = groupName;
				newOne.groupId = groupId;
				if (IsGroupSet())
				{
					if (readOnly) newOne.group = (LocalCatSSGroup)this.group.CloneReadOnly();
					else newOne.group = (LocalCatSSGroup)this.group.Clone();
				}
				newOne.groupRecVerNo = groupRecVerNo;
				newOne.groupQty = groupQty;
				newOne.groupQtyUnit = groupQtyUnit;
				// Fields declared outside the generated group must be copied here too, or clones
				// reset them to false and zero.
				newOne.groupWithdrawedQty = this.groupWithdrawedQty;
				newOne.isManual = this.isManual;
			return newOne;
		}
#endregion Internal creation methods	
	}
}
