/*
 * Persists one join row between an agenda entry and a URI link, holding both ids as tracked
 * fields. Agenda and Link load their objects lazily from those ids and reload when an id changes.
 * Their setters reject an object with a different Id. Cloning copies the ids and clones a related
 * object only when it is already cached.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.Model.Entities.Main
{
	public class AgendaUriLink : StandardPersistentEntity
	{
		private long agendaId ;
		public long AgendaId 
    	{ 
    		get
    		{
    			return this.agendaId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.agendaId, value);
				this.agendaId = value;
    	
    		}
    	}

    	private Agenda agenda;
    	public Agenda Agenda
    	{
    		get
    		{
				// AgendaId is non-nullable, so every read with an empty or stale cache tries to
				// load, even for id 0. A failed Read caches null and is retried on the next read.
				if ((this.agenda == null) || ((this.agenda != null) && (!this.agenda.Id.Equals(this.agendaId))))
                {
					this.agenda = new Agenda();
					this.agenda.Id = this.agendaId;	
					
					if (!this.agenda.Read())
                    {
						this.agenda = null;
					}
				}

				return this.agenda;
    		}

    		set
    		{
				if ((value != null) && (value.Id != this.agendaId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Agenda ma inny Id niż zapisany!", "Agenda");
				}
				
				this.agenda = value;
    		}
    	}
    	

    	
		private long linkId ;
		public long LinkId 
    	{ 
    		get
    		{
    			return this.linkId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.linkId, value);
				this.linkId = value;
    	
    		}
    	}

    	private URILink link;
    	public URILink Link
    	{
    		get
    		{
				// Same load rule as Agenda: the link is reloaded when it is missing or its Id
				// differs from LinkId.
				if ((this.link == null) || ((this.link != null) && (!this.link.Id.Equals(this.linkId))))
                {
					this.link = new URILink();
					this.link.Id = this.linkId;	
					
					if (!this.link.Read())
                    {
						this.link = null;
					}
				}

				return this.link;
    		}

    		set
    		{
				if ((value != null) && (value.Id != this.linkId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Link ma inny Id niż zapisany!", "Link");
				}
				
				this.link = value;
    		}
    	}
    	
    		
		public bool IsAgendaSet()
		{
			return (this.agenda != null);
			}		
	
		public bool IsLinkSet()
		{
			return (this.link != null);
			}
						
    	public override string GetDBTableName()
    	{
    		return "SWD_MAIN_AGENDA_LINKS";
    	}

    	protected override System.Object InternalClone(bool readOnly)
    	{
			AgendaUriLink clonedObject = new AgendaUriLink();
    		this.CloneEntity(clonedObject, readOnly);
			clonedObject.agendaId = this.agendaId;
			
    		// When Agenda clones its rows it clears this reference first, so a row's clone does
    		// not clone the agenda again.
    		if (this.IsAgendaSet() == true)
    		{
    			if (readOnly == true)
    			{
    				clonedObject.agenda = (Agenda)this.agenda.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.agenda = (Agenda)this.agenda.Clone();
	    		}
    		}
					clonedObject.linkId = this.linkId;
					
    		if (this.IsLinkSet() == true)
    		{
    			if (readOnly == true)
    			{
    				clonedObject.link = (URILink)this.link.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.link = (URILink)this.link.Clone();
	    		}
    		}
			return clonedObject;
    	}
    }
}
