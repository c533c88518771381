/*
 * Declares access to LocalCatSSGroup groups and to simple dictionaries and their values, found by
 * id, by parent or by DictionaryKinds.
 */
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Collections.Generic;
using Obvetor.ObraTix.Filters;

namespace Obvetor.ObraTix.Services.Facade.Dictionaries
{
    public interface IGenericDictionaryService : IGenericBusinessService<ISharedServicesFactory>
    {

        #region Lokalne grupy przedmiotów sprawy

        List<LocalCatSSGroup> GetLocalCatSSGroups();

        /// <summary>
        /// Takes the groups to save together with the group-to-CatSS links to delete.
        /// </summary>
        bool SaveLocalCatSSGroups(List<LocalCatSSGroup> groups, List<LocalCatSSGroup2CatSS> toDelete);

        #endregion

        #region Słowniki

        SimpleDictionary GetDictionaryById(long id);

        List<SimpleDictionary> GetDictionariesByParentId(long dictionaryParentId);

        List<SimpleDictionary> GetDictionariesByKind(DictionaryKinds dictionaryKind);

        /// <summary>
        /// The type argument selects which AbstractSimpleDictionaryValue subclass the value is
        /// returned as.
        /// </summary>
        DictionaryValueType GetValueById<DictionaryValueType>(long valueId, bool aliveValuesOnly) where DictionaryValueType : AbstractSimpleDictionaryValue;

        List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(long dictionaryId, bool aliveValuesOnly) where DictionaryValueType : AbstractSimpleDictionaryValue;

        List<DictionaryValueType> GetValuesByParentId<DictionaryValueType>(long parentValueId) where DictionaryValueType : AbstractSimpleDictionaryValue;

        #endregion

    }

}
