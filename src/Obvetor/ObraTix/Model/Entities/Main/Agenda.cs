/*
 * Persists an agenda entry for an OU. It holds the event type, name, place, start and optional
 * end, reminder time and sent flag, notes, an archive flag, free-form event data and an optional
 * incident. The persisted fields go through SetChanged, while CreatorName and IncidentNumber are
 * plain fields set without it. The incident is loaded from its id on demand. Two lists come from
 * the agenda DAO on first read: the join rows and the URI links themselves. Cloning deep-copies
 * only what is already loaded and re-points the cloned join rows at the cloned agenda.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.Model.Entities.Main
{
	using Obvetor.ObraTix.DAO.Facade.Main;
	using Obvetor.ObraTix.Model.Abstract.Dictionaries;
	using Obvetor.ObraTix.Model.Entities.Incidents;
	
	public class Agenda : StandardPersistentEntity
	{
		private long ouId;
		public long OuId 
    	{ 
    		get
    		{
    			return this.ouId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.ouId, value);
				this.ouId = value;
    	
    		}
    	}

    	/// <summary>
    	/// Looked up in the OU dictionary on every read and not cached.
    	/// </summary>
    	public OrganizationUnit OU
    	{
    		get { return DataFramework.OUDictionaryFramework.GetOUById(this.ouId); }
    	}
				private long eventTypeId ;
				public long EventTypeId 
    	{ 
    		get
    		{
    			return this.eventTypeId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventTypeId, value);
				this.eventTypeId = value;
    	
    		}
    	}

    	/// <summary>
    	/// Uses the untyped dictionary lookup, so the value comes back as the abstract base type;
    	/// it is fetched on every access.
    	/// </summary>
    	public AbstractSimpleDictionaryValue EventType
    	{
    		get { return DataFramework.GenericDictionaryFramework.GetValueById(this.eventTypeId); }
    	}
				private string eventName ;
				public string EventName 
    	{ 
    		get
    		{
    			return this.eventName;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventName, value);
				this.eventName = value;
    	
    		}
    	}

    	
				private string eventLocation ;
				public string EventLocation 
    	{ 
    		get
    		{
    			return this.eventLocation;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventLocation, value);
				this.eventLocation = value;
    	
    		}
    	}

    	
		private DateTime eventAt;
		public DateTime EventAt 
    	{ 
    		get
    		{
    			return this.eventAt;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventAt, value);
				this.eventAt = value;
    	
    		}
    	}
				private DateTime? eventTill ;
				public DateTime? EventTill 
    	{ 
    		get
    		{
    			return this.eventTill;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventTill, value);
				this.eventTill = value;
    	
    		}
    	}
				private DateTime? eventRemindAt ;
				public DateTime? EventRemindAt 
    	{ 
    		get
    		{
    			return this.eventRemindAt;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventRemindAt, value);
				this.eventRemindAt = value;
    	
    		}
    	}
				private bool reminderSent;
				public bool ReminderSent 
    	{ 
    		get
    		{
    			return this.reminderSent;
    		}
    	
    		set {	
        	
				this.SetChanged(this.reminderSent, value);
				this.reminderSent = value;
    	
    		}
    	}
				private string eventNotes ;
				public string EventNotes 
    	{ 
    		get
    		{
    			return this.eventNotes;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventNotes, value);
				this.eventNotes = value;
    	
    		}
    	}

    	
		private bool arch;
		public bool Arch 
    	{ 
    		get
    		{
    			return this.arch;
    		}
    	
    		set {	
        	
				this.SetChanged(this.arch, value);
				this.arch = value;
    	
    		}
    	}
				private long? incidentId ;
				public long? IncidentId 
    	{ 
    		get
    		{
    			return this.incidentId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.incidentId, value);
				this.incidentId = value;
    	
    		}
    	}

    	private Incident incident;
    	public Incident Incident
    	{
    		get
    		{
				// With no IncidentId the cache is dropped. Otherwise the incident is reloaded when
				// it is missing or its Id differs, and a failed Read caches null to be retried
				// next time.
				if (this.incidentId.HasValue == false)
                {
					this.incident = null;
				}
				else if ((this.incident == null) || ((this.incident != null) && (!this.incident.Id.Equals(this.incidentId.Value))))
                {
					this.incident = new Incident();
					this.incident.Id = this.incidentId.Value;	
					
					if (!this.incident.Read())
                    {
						this.incident = null;
					}
				}

				return this.incident;
    		}

    		set
    		{
				// Null is allowed. A non-null incident throws while IncidentId is null, because
				// the lifted long? comparison is then true.
				if ((value != null) && (value.Id != this.incidentId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
				}
				
				this.incident = value;
    		}
    	}
    	
    				
    	private string eventData ;
		public string EventData 
    	{ 
    		get
    		{
    			return this.eventData;
    		}
    	
    		set {	
        	
				this.SetChanged(this.eventData, value);
				this.eventData = value;
    	
    		}
    	}
    	
    	private List<AgendaUriLink> agendaUriLinksList;
    	public List<AgendaUriLink> AgendaUriLinksList
    	{
    		get
    		{
    			if (this.agendaUriLinksList == null)
    			{
					// Fetched from the agenda DAO once and cached. Assigning null through the
					// setter makes the next read fetch again.
					this.agendaUriLinksList = ((IAgendaDAO)this.DAO).GetAgendaUriLinksList(this);    			
    			}
    			
    			return this.agendaUriLinksList;
    		}
    		
    		set
    		{
    			this.agendaUriLinksList = value;
    		}
    	}
    	
    	private List<URILink> uriLinksList;
    	public List<URILink> URILinksList
    	{
    		get
    		{
    			if (this.uriLinksList == null)
    			{
					// This list of URI links is cached separately from the join rows in
					// AgendaUriLinksList, and each of the two is loaded by its own DAO call.
					this.uriLinksList = ((IAgendaDAO)this.DAO).GetURILinksList(this);    			
    			}
    			
    			return this.uriLinksList;
    		}
    		
    		set
    		{
    			this.uriLinksList = value;
    		}
    	}
    	/// <summary>
    	/// Set without SetChanged, unlike the persisted fields above; the same holds for
    	/// IncidentNumber. Clone copies both.
    	/// </summary>
    	private string creatorName ;
    	public string CreatorName
    	{
    		get { return this.creatorName; }
    		
    		set
    		{
    			this.creatorName = value;
    		}
    	}

    	private string incidentNumber;
    	public string IncidentNumber
    	{
    		get { return this.incidentNumber; }
    		
    		set
    		{
    			this.incidentNumber = value;
    		}
    	}

    	
		public bool IsIncidentSet()
		{
			return (this.incident != null);
			}		
	
		public bool IsUriLinksListSet()
		{
			return (this.uriLinksList != null);
			}		
	
		public bool IsAgendaUriLinksListSet()
		{
			return (this.agendaUriLinksList != null);
			}
						
    	public override string GetDBTableName()
    	{
    		return "SWD_MAIN_AGENDA";
    	}

    	/// <summary>
    	/// Copies the backing fields directly, so no lazy load runs during cloning. An incident or
    	/// list that is not yet loaded stays null in the copy.
    	/// </summary>
    	protected override System.Object InternalClone(bool readOnly)
    	{
			Agenda clonedObject = new Agenda();
    		this.CloneEntity(clonedObject, readOnly);
			clonedObject.ouId = this.ouId;
				clonedObject.eventTypeId = this.eventTypeId;
					clonedObject.eventName = this.eventName;
					clonedObject.eventLocation = this.eventLocation;
			clonedObject.eventAt = this.eventAt;
				clonedObject.eventTill = this.eventTill;
				clonedObject.eventRemindAt = this.eventRemindAt;
			clonedObject.reminderSent = this.reminderSent;
				clonedObject.eventNotes = this.eventNotes;
			clonedObject.arch = this.arch;
				clonedObject.incidentId = this.incidentId;
				
			clonedObject.creatorName = this.creatorName;
				
			clonedObject.incidentNumber = this.incidentNumber;
			
    		if (this.IsIncidentSet() == true)
    		{
    			if (readOnly == true)
    			{
    				clonedObject.incident = (Incident)this.incident.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.incident = (Incident)this.incident.Clone();
	    		}
    		}
					clonedObject.eventData = this.eventData;
					
			if (this.IsAgendaUriLinksListSet() == true)
			{
				clonedObject.agendaUriLinksList = new List<AgendaUriLink>();
			
				foreach (AgendaUriLink entity in this.agendaUriLinksList)
				{
					// Clearing each join row's Agenda stops the row's clone from cloning this
					// agenda again through that reference. The copy is then attached to
					// clonedObject, whose Id must equal the row's AgendaId or the setter throws.
					// Afterwards the original row is re-pointed at this agenda.
					entity.Agenda = null;
				
		   			if (readOnly == true)
    				{
    					AgendaUriLink copyOfEntity = (AgendaUriLink)entity.CloneReadOnly();
    					copyOfEntity.Agenda = clonedObject;
    					clonedObject.agendaUriLinksList.Add(copyOfEntity);
    				}
    				else
    				{
						AgendaUriLink copyOfEntity = (AgendaUriLink)entity.Clone();
    					copyOfEntity.Agenda = clonedObject;
						clonedObject.agendaUriLinksList.Add(copyOfEntity);
    				}
    				
    				entity.Agenda = this;
	   			}
    		}
			if (this.IsUriLinksListSet() == true)
			{
				clonedObject.uriLinksList = new List<URILink>();
				
				foreach (URILink entity in this.uriLinksList)
				{
		   			// URI links hold no reference back to the agenda, so they are cloned one by
		   			// one without any re-pointing.
		   			if (readOnly == true)
    				{
    					clonedObject.uriLinksList.Add((URILink)entity.CloneReadOnly());
    				}
    				else
    				{
						clonedObject.uriLinksList.Add((URILink)entity.Clone());
    				}
	   			}
    		}
			return clonedObject;
    	}
    }
}
