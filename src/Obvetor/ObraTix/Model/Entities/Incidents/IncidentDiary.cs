/*
 * Holds one monitoring-diary entry stored in SWD_INC_DIARY. The entry refers to its incident, an
 * optional source incident and, through CopyOfDiaryId, optionally another diary entry. It also
 * keeps an entry class, a user time, a source name, a description and an optional entry time.
 * Related objects are read lazily from their ids and cached, and a cache whose Id no longer
 * matches its id is read again. Cloning copies the ids and deep-clones the cached incident and the
 * cached copied entry.
 */
using System; using System.Collections.Generic; using System.Data;

using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	/// <summary>
	/// Klasa reprezentująca wpis do dziennika monitoringu
	/// </summary>
	public class IncidentDiary : StandardPersistentEntity
	{
        //Id zdarzenia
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
				// The incident is read when nothing is cached or when the cached Id differs from
				// IncidentId. A failed Read returns null, and the next get tries again.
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

		private Nullable<long> sourceIncidentId;
		public Nullable<long> SourceIncidentId
		{
			get { return this.sourceIncidentId; }
			set { this.SetChanged(this.sourceIncidentId, value); this.sourceIncidentId = value; }
		}

		Incident sourceIncident = null;
		public Incident SourceIncident
		{
			get {
				// With no SourceIncidentId, the getter drops the cache and returns null without
				// reading anything. With a value, the incident is read and cached in the same way
				// as Incident.
				if (!this.sourceIncidentId.HasValue) { this.sourceIncident = null; return this.sourceIncident; }
				if (this.sourceIncident == null
					|| ((this.sourceIncident != null) && (!this.sourceIncident.Id.Equals(this.sourceIncidentId.Value))))
				{
					this.sourceIncident = new Incident(); this.sourceIncident.Id = sourceIncidentId.Value;
					if (!this.sourceIncident.Read()) this.sourceIncident = null;
				}
				return this.sourceIncident;
			}
			// This compares a long with a long?, so when SourceIncidentId is null any non-null
			// object counts as different and throws. In that state only null can be set.
			set { if ((value != null) && (value.Id != sourceIncidentId)) throw new System.ArgumentException("Ustawiany obiekt SourceIncident ma inny Id niż zapisany!", "SourceIncident"); this.sourceIncident = value; }
		}

		private IncidentDiaryEntryClass entryClass;
		public IncidentDiaryEntryClass EntryClass
		{
			get { return this.entryClass; }
			set { this.SetChanged(this.entryClass, value); this.entryClass = value; }
		}

		private DateTime userTime;
		public DateTime UserTime
		{
			get { return this.userTime; }
			set { this.SetChanged(this.userTime, value); this.userTime = value; }
		}

        private string sourceName;
        public string SourceName
        {
            get { return this.sourceName; }
            set { this.SetChanged(this.sourceName, value); this.sourceName = value; }
        }

        private string description;
        public string Description
        {
            get { return this.description; }
            set { this.SetChanged(this.description, value); this.description = value; }
        }

        private Nullable<DateTime> entryTime;
        public Nullable<DateTime> EntryTime
        {
            get { return this.entryTime; }
            set { this.SetChanged(this.entryTime, value); this.entryTime = value; }
        }

        /// <summary>
        /// Id kopii, jeżeli null to ten wpis jest wzorcem lub nie ma kopii
        /// </summary>
        private Nullable<long> copyOfDiaryId;
        public Nullable<long> CopyOfDiaryId
        {
            get { return this.copyOfDiaryId; }
            set { this.SetChanged(this.copyOfDiaryId, value); this.copyOfDiaryId = value; }
        }

        IncidentDiary copyOfDiary = null;
        public IncidentDiary CopyOfDiary
		{
            get {
                // The entry read here is itself an IncidentDiary, so its own CopyOfDiary is read
                // only when it is asked for.
                if (!this.copyOfDiaryId.HasValue) { this.copyOfDiary = null; return this.copyOfDiary; }
                if (this.copyOfDiary == null
                    || ((this.copyOfDiary != null) && (!this.copyOfDiary.Id.Equals(this.copyOfDiaryId.Value))))
                {
                    this.copyOfDiary = new IncidentDiary(); this.copyOfDiary.Id = copyOfDiaryId.Value;
                    if (!this.copyOfDiary.Read()) this.copyOfDiary = null;
                }
                return this.copyOfDiary;
            }
            set { if ((value != null) && (value.Id != copyOfDiaryId)) throw new System.ArgumentException("Ustawiany obiekt CopyOfDiary ma inny Id niż zapisany!", "CopyOfDiary"); this.copyOfDiary = value; }
        }

		public bool IsIncidentSet()
		{
			return (this.incident != null);
		}

		public bool IsSourceIncidentSet()
		{
			return (this.sourceIncident != null);
		}

        public bool IsCopyOfDiarySet()
        {
            return (this.copyOfDiary != null);
        }

		public override string GetDBTableName()
		{
			return "SWD_INC_DIARY";
		}

		protected override object InternalClone(bool readOnly)
		{
			IncidentDiary result = new IncidentDiary();
			this.CloneEntity(result, readOnly);
			result.incidentId = this.incidentId;
			if (this.IsIncidentSet())
			{
				if (readOnly) result.incident = (Incident)this.incident.CloneReadOnly(); else result.incident = (Incident)this.incident.Clone();
			}
			// Only the id of the source incident is copied. The clone reads that incident again on
			// its first SourceIncident access.
			result.sourceIncidentId = this.sourceIncidentId;
            result.copyOfDiaryId = this.copyOfDiaryId;
            if (this.IsCopyOfDiarySet())
            {
                // Cloning the cached copied entry runs its InternalClone as well, which clones
                // that entry's own cached incident and copied entry. As a result, the whole cached
                // chain of copies is duplicated.
                if (readOnly) result.copyOfDiary = (IncidentDiary)this.copyOfDiary.CloneReadOnly(); else result.copyOfDiary = (IncidentDiary)this.copyOfDiary.Clone();
            }
			result.entryClass = this.entryClass;
			result.userTime = this.userTime;
			result.sourceName = this.sourceName;
			result.description = this.description;
			result.entryTime = this.entryTime;
			return result;
		}
	}
}
