/*
 * A mutable row of incident report data: mostly plain fields, plus a list of dispatches. A few
 * getters derive their values. Planned and IncidentDate depend on whether an incident date was
 * set. CheckBox is shown only for certain archived rows. Latitude and Longitude are formatted
 * according to the static DegreeMode, which is shared by every row, so set it before the
 * coordinates are read.
 */
using System;
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Reports
{
	public class IncidentRow
	{
		/// <summary>
		/// Static, so switching it changes the coordinate output of all IncidentRow instances at
		/// once, not just one row.
		/// </summary>
		static bool degreeMode;

		public IncidentRow()
		{
			// Starts Dispatches as an empty list so callers can add to it without a null check,
			// unless the setter later replaces it.
			dispatches = new List<IncidentDispatch>();
		} 

		public static bool DegreeMode
		{
			get { return degreeMode; }
			set { degreeMode = value; }
		}

		private Nullable<bool> checkBox = false;
		public Nullable<bool> CheckBox
		{
			// Yields null, meaning no checkbox, unless the row is archived, has no related
			// incident and is not planned. In that case it yields true only when the stored value
			// is true, so a stored null reads as false. Example: an archived row with an incident
			// date, no RelatedIncId and a stored null gives false; the same row with RelatedIncId
			// 5 gives null.
			get
			{
				if (archive && RelatedIncId == null && Planned == false)
					return checkBox == true;
				else
					return null;
			}
			set { checkBox = value; }
		}

		private int imageIndex;
		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}

		private long incidentId;
		public long IncidentId
		{
			get { return incidentId; }
			set { incidentId = value; }
		}

		private string incidentNo;
		public string IncidentNo
		{
			get { return incidentNo; }
			set { incidentNo = value; }
		}

		private bool mwd;
		public bool Mwd
		{
			get { return mwd; }
			set { mwd = value; }
		}

		public bool Planned
		{
			// Reads the backing field rather than the IncidentDate property. A row with only
			// PlanTime set is therefore planned, even though IncidentDate returns that plan time.
			get { return incidentDate == null; }
		}

		private Nullable<DateTime> planTime;
		public Nullable<DateTime> PlanTime
		{
			get { return planTime; }
			set { planTime = value; }
		}

		private bool archive;
		public bool Archive
		{
			get { return archive; }
			set { archive = value; }
		}

		private bool toKgPsp;
		public bool DwKgPsp
		{
			get { return toKgPsp; }
			set { toKgPsp = value; }
		}

		private bool combined;
		public bool Combined
		{
			get { return combined; }
			set { combined = value; }
		}

		private Nullable<long> relatedIncId;
		public Nullable<long> RelatedIncId
		{
			get { return relatedIncId; }
			set { relatedIncId = value; }
		}

		private Nullable<DateTime> incidentDate;
		public Nullable<DateTime> IncidentDate
		{
			get
			{
				// Falls back to PlanTime when no real incident date was set, so planned rows still
				// show a date, or null if neither is set.
				if (incidentDate.HasValue)
					return incidentDate;
				else
					return planTime;
			}
			set { incidentDate = value; }
		}

		private long handlingOuId;
		public long HandlingOuId
		{
			get { return handlingOuId; }
			set { handlingOuId = value; }
		}

		private string handlingOu;
		public string HandlingOu
		{
			get { return handlingOu; }
			set { handlingOu = value; }
		}

		private string areaOu;
		public string AreaOu
		{
			get { return areaOu; }
			set { areaOu = value; }
		}

		private string incidentLocalization;
		public string IncidentLocalization
		{
			get { return incidentLocalization; }
			set { incidentLocalization = value; }
		}

		private Nullable<double> latitude;
		/// <summary>
		/// Typed as Object so the same property can carry either a number or text, depending on
		/// DegreeMode.
		/// </summary>
		public Object Latitude
		{
			get
			{
				// In degree mode a present value becomes a string via
				// StandardOperations.CoordinatesDoubleToString. A missing value, or any value
				// outside degree mode, is returned as the raw nullable double.
				if (degreeMode)
				{
					if (latitude.HasValue)
						return StandardOperations.CoordinatesDoubleToString((double)latitude.Value);
				}
				return latitude;
			}
			// Unboxes to a nullable double, so it accepts null or a boxed double; a boxed int or a
			// string throws InvalidCastException.
			set { latitude = (Nullable<double>)value; }
		}
		/// <summary>
		/// Raw value regardless of DegreeMode, for callers that need the number rather than display
		/// text.
		/// </summary>
		public Nullable<double> LatitudeDouble
		{
			get { return latitude; }
		}

		private Nullable<double> longitude;
		public Object Longitude
		{
			// Same rules as Latitude: a formatted string only in degree mode when a value is
			// present, otherwise the nullable double.
			get
			{
				if (degreeMode)
				{
					if (longitude.HasValue)
						return StandardOperations.CoordinatesDoubleToString((double)longitude.Value);
				}
				return longitude;
			}
			// Same unboxing as the Latitude setter: null or a boxed double.
			set { longitude = (Nullable<double>)value; }
		}
		/// <summary>
		/// Raw longitude unaffected by DegreeMode.
		/// </summary>
		public Nullable<double> LongitudeDouble
		{
			get { return longitude; }
		}

		private string incidentType;
		public string IncidentType
		{
			get { return incidentType; }
			set { incidentType = value; }
		}

		private string incidentTypeFullName;
		public string IncidentTypeFullName
		{
			get { return incidentTypeFullName; }
			set { incidentTypeFullName = value; }
		}

		private string incidentSubtype;
		public string IncidentSubtype
		{
			get { return incidentSubtype; }
			set { incidentSubtype = value; }
		}

		private string incidentDescription;
		public string IncidentDescription
		{
			get { return incidentDescription; }
			set { incidentDescription = value; }
		}

		private string ewidNo;
		public string EwidNo
		{
			get { return ewidNo; }
			set { ewidNo = value; }
		}

		private Nullable<DateTime> localizationTime;
		public Nullable<DateTime> LocalizationTime
		{
			get { return localizationTime; }
			set { localizationTime = value; }
		}

		private Nullable<DateTime> finishTime;
		public Nullable<DateTime> FinishTime
		{
			get { return finishTime; }
			set { finishTime = value; }
		}

		private Nullable<DateTime> firstDispatchDeparture;
		public Nullable<DateTime> FirstDispatchDeparture
		{
			get { return firstDispatchDeparture; }
			set { firstDispatchDeparture = value; }
		}

		private string incidentNoticeSrcType;
		public string IncidentNoticeSrcType
		{
			get { return incidentNoticeSrcType; }
			set { incidentNoticeSrcType = value; }
		}

		private string incidentNoticePerson;
		public string IncidentNoticePerson
		{
			get { return incidentNoticePerson; }
			set { incidentNoticePerson = value; }
		}

		private string incidentNoticeService;
		public string IncidentNoticeService
		{
			get { return incidentNoticeService; }
			set { incidentNoticeService = value; }
		}

		private string incidentNoticeOu;
		public string IncidentNoticeOu
		{
			get { return incidentNoticeOu; }
			set { incidentNoticeOu = value; }
		}

		private string incidentNoticePhoneNumber;
		public string IncidentNoticePhoneNumber
		{
			get { return incidentNoticePhoneNumber; }
			set { incidentNoticePhoneNumber = value; }
		}

		private int vehicleCount;
		public int VehicleCount
		{
			get { return vehicleCount; }
			set { vehicleCount = value; }
		}

		private int dispatchCount;
		public int DispatchCount
		{
			get { return dispatchCount; }
			set { dispatchCount = value; }
		}

		private string flags;
		public string Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		private int recOwner;
		public int RecOwner
		{
			get { return recOwner; }
			set { recOwner = value; }
		}

		/// <summary>
		/// Owned by the row from construction; the setter can swap in another list or null.
		/// </summary>
		private List<IncidentDispatch> dispatches;
		public List<IncidentDispatch> Dispatches
		{
			get { return dispatches; }
			set { dispatches = value; }
		}
	}
}
