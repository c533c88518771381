/*
 * Holds the per-incident local flags Archive, Buffer and MWD in SWD_INC_LOCAL_ATTRIBUTES. The
 * incident is read lazily from IncidentId and cached. The incident also points back at these
 * attributes through LocalAttributes, and cloning rebuilds that two-way link between the cloned
 * pair.
 */
using System; using System.Collections.Generic; using System.Data;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	/// <summary>
	/// Definicja atrybutów lokalnych w kontekście zdarzenia (KZD/SWD)
	/// </summary>
	public class IncidentLocalAttributes : StandardPersistentEntity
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

		private bool archive;
		public bool Archive
		{
			get { return this.archive; }
			set { this.SetChanged(this.archive, value); this.archive = value; }
		}

		private bool buffer;
		public bool Buffer
		{
			get { return this.buffer; }
			set { this.SetChanged(this.buffer, value); this.buffer = value; }
		}

		private bool mwd;
		public bool MWD
		{
			get { return this.mwd; }
			set { this.SetChanged(this.mwd, value); this.mwd = value; }
		}

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_LOCAL_ATTRIBUTES";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentLocalAttributes result = new IncidentLocalAttributes();
			this.CloneEntity(result, readOnly);
			result.incidentId = this.incidentId;
			if (this.IsIncidentSet())
			{
				// The incident's back-reference is cleared before the incident is cloned, so the
				// incident clone is made while no attributes are attached to it.
				incident.LocalAttributes = null;
				if (readOnly)
				{
					Incident incidentCloneRO = (Incident)this.incident.CloneReadOnly();
					// This links the cloned incident to the new attributes, so the two copies
					// point at each other and not at the originals.
					incidentCloneRO.LocalAttributes = result;
					result.incident = incidentCloneRO;
				}
				else
				{
					Incident incidentClone = (Incident)this.incident.Clone();
					incidentClone.LocalAttributes = result;
					result.incident = incidentClone;
				}
				// This restores the original incident's back-reference, so after cloning the
				// original pair is linked as before.
				incident.LocalAttributes = this;
			}
			result.archive = this.archive;
			result.buffer = this.buffer;
			result.mwd = this.mwd;
			return result;
		}
	}
}
