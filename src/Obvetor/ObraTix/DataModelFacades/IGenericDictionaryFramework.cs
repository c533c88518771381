using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Szkielet dostępu do słowników
    /// </summary>
    public interface IGenericDictionaryFramework
    {
        /// <summary>
        /// Drops whatever this framework holds so that it can be released; the caller must not use
        /// the instance afterwards. Its effect on entries already returned to callers depends on
        /// the implementation.
        /// </summary>
        void Kill();
        /// <summary>
        /// Pobranie słownika przez Id
        /// </summary>
        /// <param name="dictionaryId">Id słownika</param>
        SimpleDictionary GetDictionaryById(long dictionaryId);
		/// <summary>
		/// Pobranie słownika do edycji
		/// </summary>
		/// <param name="dictionaryId">Id słownika</param>
		SimpleDictionary GetDictionaryByIdEditable(long dictionaryId);
        /// <summary>
        /// Pobranie wszystkich słowników
        /// </summary>
        List<SimpleDictionary> GetAllDictionaries();
        /// <summary>
        /// Pobranie wszystkich słowników danego typu
        /// </summary>
        List<SimpleDictionary> GetDictionariesByKind(DictionaryKinds dictionaryKind);
        /// <summary>
        /// Pobranie wszystkich słowników, ale nie tych danego typu
        /// </summary>
        List<SimpleDictionary> GetDictionariesByKindOtherThanSpecified(DictionaryKinds dictionaryKind);
        /// <summary>
        /// Pobranie wszystkich słowników przez id słownika nadrzędnego
        /// </summary>
        List<SimpleDictionary> GetDictionariesByParentId(long dictionaryParentId);
		/// <summary>
		/// Pobranie wszystkich słowników przez id słownika nadrzędnego do edycji
		/// </summary>
		List<SimpleDictionary> GetDictionariesByParentIdEditable(long dictionaryParentId);

        /// <summary>
        /// Pobranie wartości z dowolnego słownika po Id wartości
        /// </summary>
        /// <param name="valueId">Identyfikator wartości słownikowej</param>
        AbstractSimpleDictionaryValue GetValueById(long valueId);
        /// <summary>
        /// Pobranie wartości z dowolnego słownika po Id wartości rzutowane na wymagany typ
        /// </summary>
        /// <param name="valueId">Identyfikator wartości słownikowej</param>
        DictionaryValueType GetValueById<DictionaryValueType>(long valueId)
            where DictionaryValueType : AbstractSimpleDictionaryValue;
		/// <summary>
		/// Pobranie do edycji wartości z dowolnego słownika po Id wartości
		/// </summary>
		/// <param name="valueId">Identyfikator wartości słownikowej</param>
		AbstractSimpleDictionaryValue GetValueByIdEditable(long valueId);
        /// <summary>
        /// Pobranie wartości słownika po id słownika
        /// </summary>
        List<AbstractSimpleDictionaryValue> GetValuesByDictionaryId(long dictionaryId);

        /// <summary>
        /// Pobranie wartości słownika po id słownika
        /// </summary>
        List<AbstractSimpleDictionaryValue> GetValuesByDictionaryId(DictionaryConstants dictionary);

        /// <summary>
        /// Pobranie wartości słownika po id słownika rzutowane na wymagany typ
        /// </summary>
        List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(long dictionaryId)
            where DictionaryValueType : AbstractSimpleDictionaryValue;

        /// <summary>
        /// Pobranie wartości słownika po id słownika (w postaci stałej) rzutowane na wymagany typ
        /// </summary>
        List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(DictionaryConstants dictionary)
            where DictionaryValueType : AbstractSimpleDictionaryValue;

        /// <summary>
        /// Returns all values of the dictionary with the given Id. It stands beside
        /// GetValuesByDictionaryId, which has the same parameter but its own name, so the two are
        /// expected to differ in which values they include. Pick one deliberately and do not treat
        /// them as interchangeable.
        /// </summary>
        List<AbstractSimpleDictionaryValue> GetAllValuesByDictionaryId(long dictionaryId);
        /// <summary>
        /// Generic form of GetAllValuesByDictionaryId. Each value is cast to DictionaryValueType,
        /// which must derive from AbstractSimpleDictionaryValue. Asking for a type that the stored
        /// values do not have can fail at the cast rather than at compile time, because the
        /// constraint only checks the base type.
        /// </summary>
        List<DictionaryValueType> GetAllValuesByDictionaryId<DictionaryValueType>(long dictionaryId) 
            where DictionaryValueType : AbstractSimpleDictionaryValue;

		/// <summary>
		/// Pobranie do edycji wartości słownika po id słownika
		/// </summary>
		List<AbstractSimpleDictionaryValue> GetValuesByDictionaryIdEditable(long dictionaryId);

		/// <summary>
        /// Pobranie wartości po  id przynależności
        /// </summary>
        List<AbstractSimpleDictionaryValue> GetValuesByParentValueId(long parentValueId);

        /// <summary>
        /// Pobranie wartości po  id przynależności rzutowane na wymagany typ
        /// </summary>
        List<DictionaryValueType> GetValuesByParentValueId<DictionaryValueType>(long parentValueId)
            where DictionaryValueType : AbstractSimpleDictionaryValue;

		/// <summary>
		/// Pobranie wartości po  id przynależności do edycji
		/// </summary>
		List<AbstractSimpleDictionaryValue> GetValuesByParentValueIdEditable(long parentValueId);

        /// <summary>
        /// Dodanie wartości słownikowej
        /// </summary>
        /// <param name="valueId">Id wartości słownikowej</param>
        void AddDictionaryValue(long valueId);

        /// <summary>
        /// Zapisanie istniejącej wartości słowniwej
        /// </summary>
        /// <param name="valueId">Id wartości słownikowej</param>
        void UpdateDictionaryValue(long valueId);

        /// <summary>
        /// Usunięcie wartości słownikowej
        /// </summary>
        /// <param name="valueId">Id wartości słownikowej</param>
        void RemoveDictionaryValue(long valueId);

        /// <summary>
        /// Dodanie słownika
        /// </summary>
        /// <param name="dictionaryId">Id słownika</param>
        void AddDictionary(long dictionaryId);

        /// <summary>
        /// Zapisanie istniejącego słownika
        /// </summary>
        /// <param name="dictionaryId">Id słownika</param>
        void UpdateDictionary(long dictionaryId);

        /// <summary>
        /// Usunięcie słownika
        /// </summary>
        /// <param name="dictionaryId">Id słownika</param>
        void RemoveDictionary(long dictionaryId);
    }
}
