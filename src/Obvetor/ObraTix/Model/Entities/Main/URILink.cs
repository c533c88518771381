/*
 * Persists a named link value with an optional type taken from the generic dictionary. All three
 * fields go through SetChanged, and cloning copies them after the base entity state.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.Model.Entities.Main
{
	using Obvetor.ObraTix.Model.Abstract.Dictionaries;

	public class URILink : StandardPersistentEntity
	{
		private long? typeId ;
		public long? TypeId 
    	{ 
    		get
    		{
    			return this.typeId;
    		}
    	
    		set {	
        	
				this.SetChanged(this.typeId, value);
				this.typeId = value;
    	
    		}
    	}

    	public AbstractSimpleDictionaryValue Type
    	{
    		get 
    		{ 
    			// Without a type id no dictionary lookup is made and null is returned; otherwise
    			// the value is fetched on every read.
    			if (this.typeId.HasValue == true)
    			{
    				return DataFramework.GenericDictionaryFramework.GetValueById(this.typeId.Value); 
    			}
    			
    			return null;
    		}
    	}
				private string name ;
				public string Name 
    	{ 
    		get
    		{
    			return this.name;
    		}
    	
    		set {	
        	
				this.SetChanged(this.name, value);
				this.name = value;
    	
    		}
    	}

    	
				private string linkValue ;
				public string LinkValue 
    	{ 
    		get
    		{
    			return this.linkValue;
    		}
    	
    		set {	
        	
				this.SetChanged(this.linkValue, value);
				this.linkValue = value;
    	
    		}
    	}

    	
						
    	public override string GetDBTableName()
    	{
    		return "SWD_MAIN_LINKS";
    	}

    	/// <summary>
    	/// No related objects are held, so this is a flat copy, and readOnly is only passed on to
    	/// CloneEntity.
    	/// </summary>
    	protected override System.Object InternalClone(bool readOnly)
    	{
			URILink clonedObject = new URILink();
    		this.CloneEntity(clonedObject, readOnly);
			clonedObject.typeId = this.typeId;
				clonedObject.name = this.name;
				clonedObject.linkValue = this.linkValue;
			return clonedObject;
    	}
    }
}
