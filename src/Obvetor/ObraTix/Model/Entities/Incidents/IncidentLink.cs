/*
 * Joins an incident to a URI link in SWD_INC_LINKS. Each end is stored as a change-tracked id and
 * as a cached object read on demand, which is read again whenever the id no longer matches.
 * Cloning duplicates whichever cached objects exist.
 */
using System; using System.Collections.Generic; using System.Data;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentLink : StandardPersistentEntity
	{
		private long linkId;
		public long LinkId
		{
			get { return this.linkId; }
			set { this.SetChanged(this.linkId, value); this.linkId = value; }
		}

		URILink link = null;
		public URILink Link
		{
			get {
				// The getter reads URILink LinkId when nothing is cached or when LinkId changed
				// since caching. After a failed Read it returns null, and the next get tries
				// again.
				if (this.link == null
					|| ((this.link != null) && (!this.link.Id.Equals(this.linkId))))
				{
					this.link = new URILink(); this.link.Id = linkId;
					if (!this.link.Read()) this.link = null;
				}
				return this.link;
			}
			// Setting a matching object only fills the cache; LinkId and the change state stay as
			// they are.
			set { if ((value != null) && (value.Id != linkId)) throw new System.ArgumentException("Ustawiany obiekt Link ma inny Id niż zapisany!", "Link"); this.link = value; }
		}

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

		public bool IsLinkSet()
		{
			return (this.link != null);
		}

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_LINKS";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentLink result = new IncidentLink();
			this.CloneEntity(result, readOnly);
			result.linkId = this.linkId;
			// IsLinkSet checks the cache directly, so cloning never triggers a read of the link or
			// the incident.
			if (this.IsLinkSet())
			{
				if (readOnly) result.link = (URILink)this.link.CloneReadOnly(); else result.link = (URILink)this.link.Clone();
			}
			result.incidentId = this.incidentId;
			if (this.IsIncidentSet())
			{
				if (readOnly) result.incident = (Incident)this.incident.CloneReadOnly(); else result.incident = (Incident)this.incident.Clone();
			}
			return result;
		}
	}
}
