/*
 * Records a master–slave pairing of two incidents in SWD_INC_LOCAL_GROUPINGS. Each side is a
 * change-tracked id plus a cached Incident read on demand. The two sides are handled separately:
 * reading, setting or cloning one of them does not touch the other.
 */
using System; using System.Collections.Generic; using System.Data;

using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentLocalGrouping : StandardPersistentEntity
	{
		private long masterIncidentId;
		public long MasterIncidentId
		{
			get { return this.masterIncidentId; }
			set { this.SetChanged(this.masterIncidentId, value); this.masterIncidentId = value; }
		}

		Incident masterIncident = null;
		public Incident MasterIncident
		{
			get {
				// The master is read again when nothing is cached or when MasterIncidentId
				// changed. For example, a cached Id 3 with MasterIncidentId now 4 reads incident
				// 4. A failed Read returns null, and the next get tries again.
				if (this.masterIncident == null
					|| ((this.masterIncident != null) && (!this.masterIncident.Id.Equals(this.masterIncidentId))))
				{
					this.masterIncident = new Incident(); this.masterIncident.Id = masterIncidentId;
					if (!this.masterIncident.Read()) this.masterIncident = null;
				}
				return this.masterIncident;
			}
			// The setter only checks and caches: an incident whose Id differs from
			// MasterIncidentId throws ArgumentException. Only the id setters call SetChanged, so
			// the pairing is changed through the ids.
			set { if ((value != null) && (value.Id != masterIncidentId)) throw new System.ArgumentException("Ustawiany obiekt MasterIncident ma inny Id niż zapisany!", "MasterIncident"); this.masterIncident = value; }
		}

		private long slaveIncidentId;
		public long SlaveIncidentId
		{
			get { return this.slaveIncidentId; }
			set { this.SetChanged(this.slaveIncidentId, value); this.slaveIncidentId = value; }
		}

		Incident slaveIncident = null;
		public Incident SlaveIncident
		{
			get {
				if (this.slaveIncident == null
					|| ((this.slaveIncident != null) && (!this.slaveIncident.Id.Equals(this.slaveIncidentId))))
				{
					this.slaveIncident = new Incident(); this.slaveIncident.Id = slaveIncidentId;
					if (!this.slaveIncident.Read()) this.slaveIncident = null;
				}
				return this.slaveIncident;
			}
			set { if ((value != null) && (value.Id != slaveIncidentId)) throw new System.ArgumentException("Ustawiany obiekt SlaveIncident ma inny Id niż zapisany!", "SlaveIncident"); this.slaveIncident = value; }
		}

		/// <summary>
		/// This checks the cache only, so it returns false until MasterIncident has been read or
		/// set, even when the id refers to an existing incident.
		/// </summary>
		public bool IsMasterIncidentSet()
		{
			return (this.masterIncident != null);
		}

		public bool IsSlaveIncidentSet()
		{
			return (this.slaveIncident != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_LOCAL_GROUPINGS";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentLocalGrouping result = new IncidentLocalGrouping();
			this.CloneEntity(result, readOnly);
			result.masterIncidentId = this.masterIncidentId;
			if (this.IsMasterIncidentSet())
			{
				if (readOnly) result.masterIncident = (Incident)this.masterIncident.CloneReadOnly(); else result.masterIncident = (Incident)this.masterIncident.Clone();
			}
			result.slaveIncidentId = this.slaveIncidentId;
			if (this.IsSlaveIncidentSet())
			{
				if (readOnly) result.slaveIncident = (Incident)this.slaveIncident.CloneReadOnly(); else result.slaveIncident = (Incident)this.slaveIncident.Clone();
			}
			return result;
		}
	}
}
