/*
 * Supplies the simple-dictionary side of a generic dictionary value. Its dictionary, parent and
 * children are fetched from DataFramework.GenericDictionaryFramework by id on every read, with no
 * caching. The links to detail values are loaded lazily through the DAO and cached in a field. The
 * detail getters resolve each link's DetailDictValId, keep only valid values and drop repeats.
 * Cloning copies that cached list link by link, either read-only or writable, and leaves it
 * unloaded when it was never loaded.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.DAO;
using System.Web;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.DAO.Facade;

namespace Obvetor.ObraTix.Model.Abstract.Dictionaries
{
public abstract class AbstractSimpleDictionaryValue : AbstractGenericDictionaryValue<AbstractSimpleDictionaryValue, SimpleDictionary>
{
	
	public override SimpleDictionary Dictionary
	{
	        get {
            		return DataFramework.GenericDictionaryFramework.GetDictionaryById(DictionaryId);
            	}
	}
	
	public override AbstractSimpleDictionaryValue ParentValue
	{
	        get {

	            if(ParentValueId != null)
	            {
	                return DataFramework.GenericDictionaryFramework.GetValueById((long)ParentValueId);
	            }
	            else
	            {
	                return null;
	            }
	        }
	}
	
	public override List<AbstractSimpleDictionaryValue> ChildrenValueList
	{
		get 
		{ 
			return DataFramework.GenericDictionaryFramework.GetValuesByParentValueId(Id);
		}
	}
	
	
	
	
	
	
	/* DictionaryValue2DictionaryValue -- BEGIN */
	private List<DictionaryValue2DictionaryValue> dictionaryValue2DictionaryValueList; 
	public List<DictionaryValue2DictionaryValue> DictionaryValue2DictionaryValueList
	{
		get 
		{
		    // The load happens only on the first read; setting the list to null through the setter
		    // makes the next read load it again.
		    if(dictionaryValue2DictionaryValueList == null)
		    {
		        // The DAO is used as ISimpleDictionaryValueDAO, which supplies the link records
		        // for this value.
		        dictionaryValue2DictionaryValueList = (this.DAO as ISimpleDictionaryValueDAO).GetDictionaryValue2DictionaryValueList(this);
		        
		        
		        
		        // When this object has a CloneOf, that object's field is filled with a copy from
		        // CloneList, so the links loaded here are also present there.
		        if(CloneOf != null && dictionaryValue2DictionaryValueList != null)
		        {
		            (CloneOf as AbstractSimpleDictionaryValue).dictionaryValue2DictionaryValueList = this.CloneList<DictionaryValue2DictionaryValue>(dictionaryValue2DictionaryValueList);
		        }
		    }
		    
			return dictionaryValue2DictionaryValueList;
		}
		set 
		{ 
			dictionaryValue2DictionaryValueList = value;
		}
	}
	
	
	
	public override List<AbstractSimpleDictionaryValue> DetailDictionaryValueList
	{
		get 
		{
		    List<AbstractSimpleDictionaryValue> valueList = new List<AbstractSimpleDictionaryValue>();
		    
		    // Reading the property here triggers the lazy load if the links are not cached yet.
		    foreach(DictionaryValue2DictionaryValue dv2dv in DictionaryValue2DictionaryValueList) 
		    {
		        AbstractSimpleDictionaryValue val = DataFramework.GenericDictionaryFramework.GetValueById(dv2dv.DetailDictValId);
		        
		        // Invalid values are skipped, and Contains drops a value that two links point to,
		        // e.g. two links to detail id 12 give one entry.
		        if(val.IsValid && !valueList.Contains(val))
		        {
		            valueList.Add(val); 
		        }
		    }
		    
		    return valueList;
		}
	}
	
	
	public override List<ListDictionaryValueType>  GetDetailDictionaryValueList<ListDictionaryValueType>()
	{
		List<ListDictionaryValueType> valueList = new List<ListDictionaryValueType>();
		    
		foreach(DictionaryValue2DictionaryValue dv2dv in DictionaryValue2DictionaryValueList) 
		{
			AbstractSimpleDictionaryValue val = DataFramework.GenericDictionaryFramework.GetValueById(dv2dv.DetailDictValId);
		    
			// The runtime type must equal the type argument exactly, so subclasses of it are left
			// out; the cast goes through object because the compiler knows no direct conversion to
			// the type parameter.
			if(val.IsValid && val.GetType().Equals(typeof(ListDictionaryValueType)) && !valueList.Contains((ListDictionaryValueType)(object)val))
			{
					valueList.Add((ListDictionaryValueType)(object)val); 
			}
		}
		
		return valueList;
	}
	
	
	public override List<ListDictionaryValueType>  GetDetailSameDictionaryValueList<ListDictionaryValueType>()
	{
		List<ListDictionaryValueType> valueList = new List<ListDictionaryValueType>();
		    
		foreach(DictionaryValue2DictionaryValue dv2dv in DictionaryValue2DictionaryValueList) 
		{
			AbstractSimpleDictionaryValue val = DataFramework.GenericDictionaryFramework.GetValueById(dv2dv.DetailDictValId);
		    
			// Same filter as GetDetailDictionaryValueList, but the detail value must also belong
			// to this value's own dictionary.
			if(val.IsValid && val.DictionaryId == DictionaryId && val.GetType().Equals(typeof(ListDictionaryValueType)) && !valueList.Contains((ListDictionaryValueType)(object)val))
			{
					valueList.Add((ListDictionaryValueType)(object)val); 
			}
		}
		
		return valueList;
	}
	
	/// <summary>
	/// Returns the link records themselves rather than the values, filtered by the same validity
	/// and exact-type test on the value each link points to.
	/// </summary>
	public List<DictionaryValue2DictionaryValue> GetDictionaryValue2DictionaryValueList<ListDictionaryValueType>()
	{
		List<DictionaryValue2DictionaryValue> valueList = new List<DictionaryValue2DictionaryValue>();
		    
		foreach(DictionaryValue2DictionaryValue dv2dv in DictionaryValue2DictionaryValueList) 
		{
			AbstractSimpleDictionaryValue val = DataFramework.GenericDictionaryFramework.GetValueById(dv2dv.DetailDictValId);
		    
			if(val.IsValid && val.GetType().Equals(typeof(ListDictionaryValueType)) && !valueList.Contains(dv2dv))
			{
					valueList.Add(dv2dv); 
			}
		}
		
		return valueList;
	}
	
	/// <summary>
	/// Checks the field directly so that the lazy load is not triggered.
	/// </summary>
	public bool IsDictionaryValue2DictionaryValueListSet()
	{
		return dictionaryValue2DictionaryValueList != null;
	}
	/* DictionaryValue2DictionaryValue -- END */
	
	protected override void CloneDictionaryValue(AbstractSimpleDictionaryValue obj, bool readOnly)
	{
		// The base part is copied first, then the links are copied into the clone.
		base.CloneDictionaryValue(obj, readOnly);
	
		// A list that was never loaded is not copied, and obj's field is left as it is.
		if(IsDictionaryValue2DictionaryValueListSet())
		{
			obj.dictionaryValue2DictionaryValueList = new List<DictionaryValue2DictionaryValue>();
			
			foreach(DictionaryValue2DictionaryValue dv2dv in dictionaryValue2DictionaryValueList)
			{
				// Each link is cloned on its own, in the same read-only or writable mode as the
				// outer clone.
				if(readOnly)
				{
					obj.dictionaryValue2DictionaryValueList.Add((DictionaryValue2DictionaryValue)dv2dv.CloneReadOnly());
				}
				else
				{
					obj.dictionaryValue2DictionaryValueList.Add((DictionaryValue2DictionaryValue)dv2dv.Clone());
				}
			}
		}	
	}
}

}
