using System.Collections.Generic;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Dictionaries;

namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
	/// <summary>
	/// Implementation of Generic Dictionary Service
	/// </summary>
	public class GenericDictionaryFrameworkImpl : IGenericDictionaryFramework
	{
		/// <summary>
		/// The service is created once per process and is shared by every instance; this class
		/// never calls it, because all reads go through dictionaryCache.
		/// </summary>
		private static IGenericDictionaryService genericDictionaryService = DictionaryFramework.ServicesFactory.GetGenericDictionaryService();

		/// <summary>
		/// Each instance owns its own cache, so two instances do not see each other's loads or
		/// invalidations.
		/// </summary>
		private DictionaryCache dictionaryCache = new DictionaryCache();
		
		/// <summary>
		/// Call this method when the Cashe need to be reload from servicess
		/// </summary>
		public void Kill()
		{
			dictionaryCache.Kill();
		}
		
		#region Dictionaries operations

		/// <summary>
		/// Retrives the dictionary (read only copy) containe the specified ID.
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public SimpleDictionary GetDictionaryById(long dictionaryId)
		{
			// The true flag asks the cache for a read-only copy, and false asks for an editable
			// copy. Every Editable variant in this class differs from its partner only in this
			// flag.
			return dictionaryCache.GetDictionaryById( dictionaryId, true );
		}

		/// <summary>
		/// Retrives the dictionary (editable copy) containing the specified ID.
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public SimpleDictionary GetDictionaryByIdEditable(long dictionaryId)
		{
			return dictionaryCache.GetDictionaryById( dictionaryId, false );
		}

		/// <summary>
		/// Retrives all dictionaries (read only).
		/// </summary>
		/// <returns></returns>

		public List<SimpleDictionary> GetAllDictionaries()
		{
			return dictionaryCache.GetAllDictionaries();
		}

		/// <summary>
		/// Retrives dictionaries (read only) based on specified kind.
		/// </summary>
		/// <param name="dictionaryKind"></param>
		/// <returns></returns>

		public List<SimpleDictionary> GetDictionariesByKind(DictionaryKinds dictionaryKind)
		{
			return dictionaryCache.GetDictionariesByKind(dictionaryKind);
		}

		/// <summary>
		/// Like GetDictionariesByKind, this returns the dictionaries whose kind is not the given
		/// one.
		/// </summary>
		public List<SimpleDictionary> GetDictionariesByKindOtherThanSpecified(DictionaryKinds dictionaryKind)
		{
			return dictionaryCache.GetDictionariesByKindOtherThanSpecified(dictionaryKind);
		}

		/// <summary>
		/// Retrives dictionaries (read only) that pointed via its ParentId.
		/// </summary>
		/// <param name="dictionaryParentId"></param>
		/// <returns></returns>

		public List<SimpleDictionary> GetDictionariesByParentId(long dictionaryParentId)
		{
			return dictionaryCache.GetDictionariesByParentId( dictionaryParentId, true );
		}

		/// <summary>
		/// Retrives dictionaries (editable) that pointed via its ParentId.
		/// </summary>
		/// <param name="dictionaryParentId"></param>
		/// <returns></returns>

		public List<SimpleDictionary> GetDictionariesByParentIdEditable(long dictionaryParentId)
		{
			return dictionaryCache.GetDictionariesByParentId( dictionaryParentId, false );
		}
		#endregion


		#region Dictionary Values operations

		/// <summary>
		/// AddDictionaryValue, UpdateDictionaryValue and RemoveDictionaryValue only pass the id to
		/// the cache, which keeps it in step after a value changes elsewhere.
		/// </summary>
		public void AddDictionaryValue(long valueId)
		{
			dictionaryCache.AddDictionaryValue( valueId );
		}

		/// <summary>
		/// Retrives the value with specified ID (read only).
		/// </summary>
		/// <param name="valueId"></param>
		/// <returns></returns>
		public AbstractSimpleDictionaryValue GetValueById(long valueId)
		{
			return dictionaryCache.GetValueById<AbstractSimpleDictionaryValue>( valueId, true );
		}

		public DictionaryValueType GetValueById<DictionaryValueType>(long valueId) where DictionaryValueType : AbstractSimpleDictionaryValue
		{
			return dictionaryCache.GetValueById<DictionaryValueType>( valueId, true );
		}

		/// <summary>
		/// Retrives the value with specified ID (editable).
		/// </summary>
		/// <param name="valueId"></param>
		/// <returns></returns>
		public AbstractSimpleDictionaryValue GetValueByIdEditable(long valueId)
		{
			return dictionaryCache.GetValueById<AbstractSimpleDictionaryValue>( valueId, false );
		}

		/// <summary>
		/// Retrives the Values (read only) of the specified dictionary
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public List<AbstractSimpleDictionaryValue> GetValuesByDictionaryId(long dictionaryId)
		{
			// The last flag is the only difference between this method and
			// GetAllValuesByDictionaryId, which passes false for it. The editable variant also
			// passes false.
			return dictionaryCache.GetValuesByDictionaryId<AbstractSimpleDictionaryValue>( dictionaryId, true, true );
		}

		public List<AbstractSimpleDictionaryValue> GetValuesByDictionaryId(DictionaryConstants dictionary)
		{
			// The enum member is converted to its numeric value as the dictionary id, so each
			// DictionaryConstants value must equal the id stored for that dictionary.
			return GetValuesByDictionaryId( System.Convert.ToInt64( dictionary ) );
		}

		public List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(long dictionaryId) where DictionaryValueType : AbstractSimpleDictionaryValue
		{
			return dictionaryCache.GetValuesByDictionaryId<DictionaryValueType>( dictionaryId, true, true );
		}

		public List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(DictionaryConstants dictionary)
			where DictionaryValueType : AbstractSimpleDictionaryValue
		{
			return GetValuesByDictionaryId<DictionaryValueType>( System.Convert.ToInt64( dictionary ) );
		}

		/// <summary>
		/// Retrives the Values (read only) of the specified dictionary.
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public List<AbstractSimpleDictionaryValue> GetAllValuesByDictionaryId(long dictionaryId)
		{
			// This is the same call as GetValuesByDictionaryId except for the last flag, so the
			// result can include values that the filtered variant leaves out.
			return dictionaryCache.GetValuesByDictionaryId<AbstractSimpleDictionaryValue>( dictionaryId, true, false );
		}

		/// <summary>
		/// Retrives the Values (read only) of the specified dictionary.
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public List<DictionaryValueType> GetAllValuesByDictionaryId<DictionaryValueType>(long dictionaryId) where DictionaryValueType : AbstractSimpleDictionaryValue
		{
			return dictionaryCache.GetValuesByDictionaryId<DictionaryValueType>( dictionaryId, true, false );
		}

		/// <summary>
		/// Retrives the Values (editable copy) of the specified dictionary
		/// </summary>
		/// <param name="dictionaryId"></param>
		/// <returns></returns>
		public List<AbstractSimpleDictionaryValue> GetValuesByDictionaryIdEditable(long dictionaryId)
		{
			return dictionaryCache.GetValuesByDictionaryId<AbstractSimpleDictionaryValue>( dictionaryId, false, false );
		}

		/// <summary>
		///  Retrives the Values (read only) which refers with its parentValueId to specified value.
		/// </summary>
		/// <param name="parentValueId"></param>
		/// <returns></returns>
		public List<AbstractSimpleDictionaryValue> GetValuesByParentValueId(long parentValueId)
		{
			return dictionaryCache.GetValuesByParentValueId<AbstractSimpleDictionaryValue>( parentValueId, true );
		}

		public List<DictionaryValueType> GetValuesByParentValueId<DictionaryValueType>(long parentValueId) where DictionaryValueType : AbstractSimpleDictionaryValue
		{
			return dictionaryCache.GetValuesByParentValueId<DictionaryValueType>( parentValueId, true );
		}

		/// <summary>
		///  Retrives the Values (editable copyes) which refers with its parentValueId to specified value.
		/// </summary>
		/// <param name="parentValueId"></param>
		/// <returns></returns>
		public List<AbstractSimpleDictionaryValue> GetValuesByParentValueIdEditable(long parentValueId)
		{
			return dictionaryCache.GetValuesByParentValueId<AbstractSimpleDictionaryValue>( parentValueId, false );
		}

		public void UpdateDictionaryValue(long valueId)
		{
			dictionaryCache.UpdateDictionaryValue( valueId );
		}

		public void RemoveDictionaryValue(long valueId)
		{
			dictionaryCache.RemoveDictionaryValue( valueId );
		}

		public void AddDictionary(long dictionaryId)
		{
			dictionaryCache.AddDictionary( dictionaryId );
		}

		public void UpdateDictionary(long dictionaryId)
		{
			dictionaryCache.UpdateDictionary( dictionaryId );
		}

		public void RemoveDictionary(long dictionaryId)
		{
			// The true flag passed with the id is always set here; callers of this class cannot
			// choose it.
			dictionaryCache.RemoveDictionary( dictionaryId, true );
		}
		#endregion
	}
}
