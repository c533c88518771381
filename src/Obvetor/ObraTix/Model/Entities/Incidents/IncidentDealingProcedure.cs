/*
 * Persists one node in a tree of incident dealing procedures; each node points to an optional
 * parent and to a URI link whose name it shows. The ids are the tracked, persisted state, and each
 * goes through SetChanged before assignment. Parent and UriLink load and cache their objects from
 * those ids on demand, and ChildrenList asks the DAO for the child nodes once. Cloning copies the
 * loaded subtree and keeps each copied child pointing at the copied parent.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Facade;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentDealingProcedure : StandardPersistentEntity
	{
		private long? parentId ;
		public long? ParentId 
    	{ 
    		get
    		{
    			return this.parentId;
    		}
    	
    		set {	
        	
				// SetChanged receives both the old and the new value, so it has to run before the
				// field is overwritten.
				this.SetChanged(this.parentId, value);
				this.parentId = value;
    	
    		}
    	}

    	private IncidentDealingProcedure parent;
    	public IncidentDealingProcedure Parent
    	{
    		get
    		{
				// With no ParentId the node is a root and any cached parent is dropped. Otherwise
				// the parent is reloaded when it is missing or its Id differs, and a failed Read
				// caches null to be retried on the next read.
				if (this.parentId.HasValue == false)
                {
					this.parent = null;
				}
				else if ((this.parent == null) || ((this.parent != null) && (!this.parent.Id.Equals(this.parentId.Value))))
                {
					this.parent = new IncidentDealingProcedure();
					this.parent.Id = this.parentId.Value;	
					
					if (!this.parent.Read())
                    {
						this.parent = null;
					}
				}

				return this.parent;
    		}

    		set
    		{
				// While ParentId is null, any non-null parent throws, because the lifted long?
				// comparison is then true.
				if ((value != null) && (value.Id != this.parentId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Parent ma inny Id niż zapisany!", "Parent");
				}
				
				this.parent = value;
    		}
    	}
    	
    	
		private long uriLinkId ;
		public long UriLinkId 
    	{ 
    		get
    		{
    			return this.uriLinkId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.uriLinkId, value);
				this.uriLinkId = value;
    	
    		}
    	}

    	private URILink uriLink;
    	public URILink UriLink
    	{
    		get
    		{
				// UriLinkId is not nullable, so a load is always attempted, even for id 0. A
				// failed Read caches null, and Name then shows its placeholder.
				if ((this.uriLink == null) || ((this.uriLink != null) && (!this.uriLink.Id.Equals(this.uriLinkId))))
                {
					this.uriLink = new URILink();
					this.uriLink.Id = this.uriLinkId;	
					
					if (!this.uriLink.Read())
                    {
						this.uriLink = null;
					}
				}

				return this.uriLink;
    		}

    		set
    		{
				if ((value != null) && (value.Id != this.uriLinkId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Link ma inny Id niż zapisany!", "UriLink");
				}
				
				this.uriLink = value;
    		}
    	}
    	
    	private List<IncidentDealingProcedure> childrenList ;
    	public List<IncidentDealingProcedure> ChildrenList 
    	{ 
    		get
    		{
				if (this.childrenList == null)
                {
					// The generic DAO is cast to the procedure DAO to fetch the children. The
					// result is cached, so a new fetch happens only after ChildrenList is set to
					// null.
					this.childrenList = ((DAO.Facade.Incidents.IIncidentDealingProcedureDAO)this.DAO).GetChildrenList(this);
				}

				return this.childrenList;
    		}
    	
    		set
    		{	
        	
				this.childrenList = value;
    	
    		}
    	}
    	
    	public string Name
    	{
    		get 
    		{
    			if (this.UriLink == null)
    			{
    				return "<brak>";
    			}	
    			
    			return this.UriLink.Name;
    		}
    	}
    
		public bool IsParentSet()
		{
			return (this.parent != null);
			}		
	
		public bool IsUriLinkSet()
		{
			return (this.uriLink != null);
			}		
	
		public bool IsChildrenListSet()
		{
			return (this.childrenList != null);
			}
						
    	public override string GetDBTableName()
    	{
    		return "SWD_MAIN_DEALING_PROCEDURES";
    	}

    	protected override System.Object InternalClone(bool readOnly)
    	{
			IncidentDealingProcedure clonedObject = new IncidentDealingProcedure();
    		this.CloneEntity(clonedObject, readOnly);
			clonedObject.parentId = this.parentId;	
			
    		if (this.IsParentSet() == true)
    		{
    			if (readOnly == true)
    			{
    				clonedObject.parent = (IncidentDealingProcedure)this.parent.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.parent = (IncidentDealingProcedure)this.parent.Clone();
	    		}
    		}
					clonedObject.uriLinkId = this.uriLinkId;			
			
    		if (this.IsUriLinkSet() == true)
    		{
    			if (readOnly == true)
    			{
    				clonedObject.uriLink = (URILink)this.uriLink.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.uriLink = (URILink)this.uriLink.Clone();
	    		}
    		}
						
			if (this.IsChildrenListSet() == true)
			{
				clonedObject.childrenList = new List<IncidentDealingProcedure>();
			
				foreach (IncidentDealingProcedure entity in this.childrenList)
				{
					// The child's cached parent is cleared before cloning, so the child's own
					// clone does not clone this node again through Parent.
					entity.Parent = null;
				
		   			if (readOnly == true)
    				{
    					IncidentDealingProcedure copyOfEntity = (IncidentDealingProcedure)entity.CloneReadOnly();
    					// The Parent setter throws unless the copy's ParentId equals
    					// clonedObject's Id.
    					copyOfEntity.Parent = clonedObject;
    					clonedObject.childrenList.Add(copyOfEntity);
    				}
    				else
    				{
						IncidentDealingProcedure copyOfEntity = (IncidentDealingProcedure)entity.Clone();
    					copyOfEntity.Parent = clonedObject;
						clonedObject.childrenList.Add(copyOfEntity);
    				}
    				
    				// Re-points the original child at this node. Afterwards its cached parent is
    				// this object, whatever it held before cloning.
    				entity.Parent = this;
	   			}
    		}

			return clonedObject;
    	}
    }
}
