/*
 * Stores one link row in SWD_INC_INCIDENT_NOTICES between an incident and a notice, with the
 * Initial and Main flags kept beside the pair. Each side is held as a change-tracked id and as a
 * cached object that is read on demand from that id. The id decides which object is used, so a
 * cached object is rebuilt once its Id no longer matches. Cloning copies the ids and any cached
 * objects.
 */
using System.Collections.Generic; using System.Data;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class Incident2Notice : StandardPersistentEntity
	{
		private bool initial;
		public bool Initial
		{
			get { return this.initial; }
			set { this.SetChanged(this.initial, value); this.initial = value; }
		}

		private bool main;
		public bool Main
		{
			get { return this.main; }
			set { this.SetChanged(this.main, value); this.main = value; }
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
				// The incident is read again when nothing is cached or when IncidentId changed
				// after caching. For example, a cached Id 5 with IncidentId now 8 reads incident
				// 8. If Read fails, the getter returns null, the cache stays empty and every later
				// get tries the read again.
				if (this.incident == null
					|| ((this.incident != null) && (!this.incident.Id.Equals(this.incidentId))))
				{
					this.incident = new Incident(); this.incident.Id = incidentId;
					if (!this.incident.Read()) this.incident = null;
				}
				return this.incident;
			}
			// The setter only fills the cache and leaves IncidentId and the change state as they
			// are, so an object with another Id is rejected. Setting null clears the cache, and
			// the next get reads the incident again.
			set { if ((value != null) && (value.Id != incidentId)) throw new System.ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident"); this.incident = value; }
		}

		private long noticeId;
		public long NoticeId
		{
			get { return this.noticeId; }
			set { this.SetChanged(this.noticeId, value); this.noticeId = value; }
		}

		Notice notice = null;
		public Notice Notice
		{
			get {
				if (this.notice == null
					|| ((this.notice != null) && (!this.notice.Id.Equals(this.noticeId))))
				{
					this.notice = new Notice(); this.notice.Id = noticeId;
					if (!this.notice.Read()) this.notice = null;
				}
				return this.notice;
			}
			set { if ((value != null) && (value.Id != noticeId)) throw new System.ArgumentException("Ustawiany obiekt Notice ma inny Id niż zapisany!", "Notice"); this.notice = value; }
		}

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public bool IsNoticeSet()
		{
			return (this.notice != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_INC_INCIDENT_NOTICES";
		}

		protected override object InternalClone(bool readOnly)
		{
			Incident2Notice result = new Incident2Notice();
			this.CloneEntity(result, readOnly);
			result.initial = this.initial;
			result.main = this.main;
			result.incidentId = this.incidentId;
			// Cached related objects are cloned in the same read-only mode as this entity. When
			// nothing is cached, the clone reads its own object on first access.
			if (this.IsIncidentSet())
			{
				if (readOnly) result.incident = (Incident) this.incident.CloneReadOnly(); else result.incident = (Incident) this.incident.Clone();
			}
			result.noticeId = this.noticeId;
			if (this.IsNoticeSet())
			{
				if (readOnly) result.notice = (Notice) this.notice.CloneReadOnly(); else result.notice = (Notice) this.notice.Clone();
			}
			return result;
		}
	}
}
