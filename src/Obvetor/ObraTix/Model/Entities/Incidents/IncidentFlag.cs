/*
 * Stores one flag row in SWD_INC_FLAGS: an incident, a flag value from the generic dictionary, the
 * organization unit tied to the flag, and the Set boolean. Only the incident is cached. The flag
 * value and the unit are looked up by id in the DataFramework dictionaries on every access.
 */
using System; using System.Collections.Generic; using System.Data;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentFlag : StandardPersistentEntity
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

		private long flagOuId;
		public long FlagOuId
		{
			get { return this.flagOuId; }
			set { this.SetChanged(this.flagOuId, value); this.flagOuId = value; }
		}

		/// <summary>
		/// This value is not cached or change-tracked, so each read asks the OU dictionary for
		/// FlagOuId.
		/// </summary>
		public OrganizationUnit FlagOU
		{
			get { return DataFramework.OUDictionaryFramework.GetOUById(this.flagOuId); }
		}

		public string FlagName
		{
			get {
				// This line evaluates Flag twice, which means two dictionary lookups. When Flag is
				// null, the name is an empty string rather than null.
				if (this.Flag != null) return this.Flag.Name;
				return string.Empty;
			}
		}

		private long flagId;
		public long FlagId
		{
			get { return this.flagId; }
			set { this.SetChanged(this.flagId, value); this.flagId = value; }
		}

		public AbstractSimpleDictionaryValue Flag
		{
			get { return DataFramework.GenericDictionaryFramework.GetValueById(this.flagId); }
		}

		private bool set;
		public bool Set
		{
			get { return this.set; }
			set { this.SetChanged(this.set, value); this.set = value; }
		}

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_FLAGS";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentFlag result = new IncidentFlag();
			this.CloneEntity(result, readOnly);
			result.incidentId = this.incidentId;
			// The incident is the only cached object that needs cloning. In the clone, the flag
			// and the unit are resolved from their ids again.
			if (this.IsIncidentSet())
			{
				if (readOnly) result.incident = (Incident)this.incident.CloneReadOnly(); else result.incident = (Incident)this.incident.Clone();
			}
			result.flagOuId = this.flagOuId;
			result.flagId = this.flagId;
			result.set = this.set;
			return result;
		}
	}
}
