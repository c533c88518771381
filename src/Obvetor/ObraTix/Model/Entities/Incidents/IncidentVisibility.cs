/*
 * Stores, in SWD_INC_VISIBILITY, the visibility level that an organization unit has for one
 * incident. The incident is read lazily from IncidentId and cached. The unit is looked up in the
 * OU dictionary on every access and is not cloned.
 */
using System; using System.Collections.Generic; using System.Data;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentVisibility : StandardPersistentEntity
	{
		private long incidentId;
		public long IncidentId
		{
			get { return this.incidentId; }
			set { this.SetChanged(this.incidentId, value); this.incidentId = value; }
		}


		Incident incident = null;
		public Incident Incident
		{
			get {
				// The incident is read again when nothing is cached or when IncidentId changed. A
				// failed Read returns null, and each later get tries again.
				if (this.incident == null
					|| ((this.incident != null) && (!this.incident.Id.Equals(this.incidentId))))
				{
					this.incident = new Incident(); this.incident.Id = incidentId;
					if (!this.incident.Read()) this.incident = null;
				}
				return this.incident;
			}
			set { if ((value != null) && (value.Id != incidentId)) throw new System.ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident"); this.incident = value; }
		}

		private long ouId;
		public long OuId
		{
			get { return this.ouId; }
			set { this.SetChanged(this.ouId, value); this.ouId = value; }
		}

		public OrganizationUnit OU
		{
			// The unit is not cached: each access queries the dictionary with the current OuId, so
			// a change to OuId shows up at once.
			get { return DataFramework.OUDictionaryFramework.GetOUById(this.ouId); }
		}

		private IncidentVisibilityLevel visibilityLevel;
		public IncidentVisibilityLevel VisibilityLevel
		{
			get { return this.visibilityLevel; }
			set { this.SetChanged(this.visibilityLevel, value); this.visibilityLevel = value; }
		}

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_VISIBILITY";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentVisibility result = new IncidentVisibility();
			this.CloneEntity(result, readOnly);
			result.incidentId = this.incidentId;
			// The cached incident is cloned in the same read-only mode, while the ids and the
			// level are copied as values.
			if (this.IsIncidentSet())
			{
				if (readOnly) result.incident = (Incident)this.incident.CloneReadOnly(); else result.incident = (Incident)this.incident.Clone();
			}
			result.ouId = this.ouId;
			result.visibilityLevel = this.visibilityLevel;
			return result;
		}
	}
}
