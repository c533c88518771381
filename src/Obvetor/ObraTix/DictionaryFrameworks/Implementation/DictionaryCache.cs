/*
 * Keeps an in-memory cache of dictionaries and their values. Each item or list is loaded from the
 * generic dictionary service the first time it is asked for, and later calls are answered from
 * memory. Two maps hold dictionaries and values by id; four more hold id lists keyed by kind, by
 * grouping dictionary, by owning dictionary and by parent value. Public methods lock the instance
 * and then call the private WithoutLock helpers, which never lock and may call one another or
 * themselves. Dictionary-class frames, subscribed to at construction, reach ProcessAccFrame, which
 * sends each one to the add, update or remove method for a dictionary or value so the maps follow
 * outside changes.
 */
namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Obvetor.XACCv3;
    using Obvetor.XACCv3.Frames;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using Obvetor.ObraTix.Model.Abstract.Dictionaries;
    using Obvetor.ObraTix.Services.Facade.Dictionaries;
    using Obvetor.ObraTix.Model.Abstract;
    #endregion

    /// <summary>
    /// Public methods that read or change the maps hold lock(this) for the whole call and use only
    /// the WithoutLock helpers inside it; Kill, ProcessAccFrame and the methods that only combine
    /// GetDictionariesByKind calls take no lock of their own.
    /// </summary>
    public class DictionaryCache
    {
        #region Private variables
        /// <summary>
        /// Kept in a field so the same delegate given to AddSubscription can be passed to
        /// RemoveSubscription in Kill.
        /// </summary>
        private ACCNewFrameEventHandler accHandler;
        
        /// <summary>
        /// Obtained once per cache instance from the framework's services factory; every miss in
        /// any of the maps is filled through it.
        /// </summary>
        private IGenericDictionaryService genericDictionaryService = DictionaryFramework.ServicesFactory.GetGenericDictionaryService();

        /// <summary>
        /// Cached dictionaries; getters return what an entry's Clone or CloneReadOnly produces, not
        /// the stored reference.
        /// </summary>
        private ThreadSafeDictionary<long, SimpleDictionary> dictionariesById = new ThreadSafeDictionary<long, SimpleDictionary>();
        /// <summary>
        /// A kind becomes a key only inside GetDictionariesByKind, which fills its list from the
        /// service within the same locked call, so a present key means a complete list; the add and
        /// update paths append only to keys that already exist and leave an unqueried kind absent,
        /// to be loaded whole later.
        /// </summary>
        private ThreadSafeDictionary<DictionaryKinds, List<long>> dictionariesByKind = new ThreadSafeDictionary<DictionaryKinds, List<long>>();
        /// <summary>
        /// Same rule as for kinds: a grouping dictionary id becomes a key only in
        /// GetDictionariesByParentId, and other paths append a child id only when that key already
        /// exists.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> dictionaryChildsByParentId = new ThreadSafeDictionary<long, List<long>>();

        /// <summary>
        /// Cached values stored under the base type; the generic getters cast the clone to the
        /// requested type, so asking for a type the stored object does not match throws
        /// InvalidCastException.
        /// </summary>
        private ThreadSafeDictionary<long, AbstractSimpleDictionaryValue> valuesById = new ThreadSafeDictionary<long, AbstractSimpleDictionaryValue>();
        /// <summary>
        /// Child value ids keyed by parent value id, created only by GetValuesByParentValueId;
        /// other paths append only to keys already present.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> valuesChildsByParentId = new ThreadSafeDictionary<long, List<long>>();
        /// <summary>
        /// Value ids keyed by owning dictionary id, created only by GetValuesByDictionaryId under
        /// the same rule.
        /// </summary>
        private ThreadSafeDictionary<long, List<long>> valuesByDictionaryId = new ThreadSafeDictionary<long, List<long>>();
        #endregion

        #region Constructor
        public DictionaryCache()
        {
            // Subscribing here means the cache receives change frames from the moment it exists;
            // Kill is the matching call that ends the subscription.
            accHandler=new ACCNewFrameEventHandler(this.ProcessAccFrame);
            DictionaryFramework.XACC.AddSubscription(XCommandClass.XDictionaryCommandClass, accHandler, false);
        }
        #endregion

        #region Public methods
        public void ProcessAccFrame(object obj, FrameDataEventArgs args)
        {
            // The cast assumes every frame for this subscription carries XDictionaryData; any
            // other FrameData type throws InvalidCastException here.
            XDictionaryFrame.XDictionaryData data = ((XDictionaryFrame.XDictionaryData)args.FrameData);
            // Numbers 4 to 6 act on a dictionary and 1 to 3 on a value, in the order add, update,
            // remove; RecordID is the id of that dictionary or value, and any other number is
            // ignored.
            switch (data.CommandNumber)
            {
                case 4: 
                    this.AddDictionary(data.RecordID);
                    break;
                case 5:
                    this.UpdateDictionary(data.RecordID);
                    break;
                case 6:
                    // A remove frame also drops the dictionary's cached values and, recursively,
                    // its child dictionaries with their values.
                    this.RemoveDictionary(data.RecordID, true);
                    break;
                case 1:
                    this.AddDictionaryValue(data.RecordID);
                    break;
                case 2:
                    this.UpdateDictionaryValue(data.RecordID);
                    break;
                case 3:
                    this.RemoveDictionaryValue(data.RecordID);
                    break;
            }                       
        }

        /// <summary>
        /// Drops the subscription, then empties all six maps without taking the lock; the instance
        /// can still be queried afterwards and reloads from the service as if new, but it no longer
        /// subscribes to frames.
        /// </summary>
        public void Kill()
        {
            DictionaryFramework.XACC.RemoveSubscription(accHandler);
            dictionariesById.Clear();
            dictionariesByKind.Clear();
            dictionaryChildsByParentId.Clear();
            valuesById.Clear();
            valuesChildsByParentId.Clear();
            valuesByDictionaryId.Clear();
        }

        /// <summary>
        /// Returns null when the id is neither cached nor returned by the service, otherwise a
        /// read-only or a writable clone.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary GetDictionaryById(long dictionaryId, bool getAsReadOnlyClone)
        {
            lock (this)
            {
                return GetDictionaryByIdWithoutLock(dictionaryId, getAsReadOnlyClone);
            }
        }

        /// <summary>
        /// Goes through GetDictionariesByKind for every DictionaryKinds value, so the first call
        /// loads each kind from the service; each kind call takes the lock on its own, so the
        /// merged list is not one atomic snapshot.
        /// </summary>
        public List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> GetAllDictionaries()
        {
            List<SimpleDictionary> retListDictionaries = new List<SimpleDictionary>();
            foreach (DictionaryKinds dc in Enum.GetValues(typeof(DictionaryKinds)))
            {
                retListDictionaries.AddRange(GetDictionariesByKind(dc));
            }
            return retListDictionaries.OrderBy(f=>f.DisplayOrder).ThenBy(f=>f.Name).ToList<SimpleDictionary>();

        }

        public List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> GetDictionariesByParentId(long dictionaryParentId, bool getAsReadOnlyClone)
        {

            lock (this)
            {
                List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> retListDictionaries = new List<SimpleDictionary>();
                
                // The first call for a parent loads its children from the service and records
                // their ids; later calls build the result from that id list alone, which also
                // holds children appended since by frames.
                if (!dictionaryChildsByParentId.ContainsKey(dictionaryParentId))
                {
                    dictionaryChildsByParentId.Add(dictionaryParentId, new List<long>());
                    retListDictionaries = genericDictionaryService.GetDictionariesByParentId(dictionaryParentId);

                    foreach (SimpleDictionary dic in retListDictionaries)
                    {
                        dictionaryChildsByParentId[dictionaryParentId].Add(dic.Id);
                        // Remove then Add replaces any cached copy of the id with the object just
                        // loaded; the kind lists are not touched on this path.
                        if (dictionariesById.ContainsKey(dic.Id)) dictionariesById.Remove(dic.Id);
                        dictionariesById.Add(dic.Id, dic);
                    }
                }

                // The result is rebuilt from the recorded ids instead of returning the service
                // list, so first and later calls both return clones in the same order.
                retListDictionaries = new List<SimpleDictionary>();

                foreach (long dictionaryId in dictionaryChildsByParentId[dictionaryParentId])
                {
                    retListDictionaries.Add(GetDictionaryByIdWithoutLock(dictionaryId, getAsReadOnlyClone));
                }

                return retListDictionaries.OrderBy(f => f.DisplayOrder).ThenBy(f => f.Name).ToList<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary>();

            }
        }
      
        public List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> GetDictionariesByKind(DictionaryKinds dictionaryKind)
        {
            lock (this)
            {
                List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> retListDictionaries = new List<SimpleDictionary>();

                // Same load-once pattern as GetDictionariesByParentId, keyed by kind.
                if (!dictionariesByKind.ContainsKey(dictionaryKind))
                {
                    dictionariesByKind.Add(dictionaryKind, new List<long>());
                    retListDictionaries = genericDictionaryService.GetDictionariesByKind(dictionaryKind);

                    foreach (SimpleDictionary dic in retListDictionaries)
                    {
                        // The Contains check keeps an id the service returns twice from being
                        // listed twice.
                        if (!dictionariesByKind[dictionaryKind].Contains(dic.Id))
                        {
                            dictionariesByKind[dictionaryKind].Add(dic.Id);                            
                        }
                        
                        if (dictionariesById.ContainsKey(dic.Id)) 
                            dictionariesById.Remove(dic.Id);
                        
                        dictionariesById.Add(dic.Id, dic);
                    }
                }

                retListDictionaries = new List<SimpleDictionary>();
                if (dictionariesByKind.ContainsKey(dictionaryKind))
                {
                    // Iterates a copy because GetDictionaryByIdWithoutLock, if it has to reload an
                    // id, may append to this very kind list, and changing a list during its own
                    // enumeration would throw.
                    foreach (long dictionaryId in new List<long>(dictionariesByKind[dictionaryKind]))
                    {
                        // Passing true means this method always returns read-only clones, whatever
                        // the caller needs.
                        retListDictionaries.Add(GetDictionaryByIdWithoutLock(dictionaryId, true));
                    }
                }
                return retListDictionaries.OrderBy(f=>f.DisplayOrder).ThenBy(f=>f.Name).ToList<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary>();
            }
        }

        /// <summary>
        /// Returns the union of every other kind, each loaded on first use as in
        /// GetDictionariesByKind. Example: with kinds A, B and C and A given, the lists for B and C
        /// are merged and sorted by DisplayOrder, then Name.
        /// </summary>
        public List<Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary> GetDictionariesByKindOtherThanSpecified(DictionaryKinds dictionaryKind)
        {
            List<SimpleDictionary> retListDictionaries = new List<SimpleDictionary>();
            foreach (DictionaryKinds dc in Enum.GetValues(typeof(DictionaryKinds)))
            {
                if (dc != dictionaryKind)
                {
                    retListDictionaries.AddRange(GetDictionariesByKind(dc));
                }
            }
            return retListDictionaries.OrderBy(f => f.DisplayOrder).ThenBy(f => f.Name).ToList<SimpleDictionary>();
    
        }

        /// <summary>
        /// An id that is not cached is ignored, even if the service knows it. With includeValues
        /// false, the dictionary's cached values and their list in valuesByDictionaryId stay in
        /// place.
        /// </summary>
        public void RemoveDictionary(long dictionaryId , bool includeValues)
        {
            lock (this)
            {
                RemoveDictionaryWithoutLock(dictionaryId, includeValues);
            }
        }
        

        public void AddDictionary(long dictionaryId)
        {
            lock (this)
            {
                // An id already cached is left untouched, and an id the service returns null for
                // is ignored because the helper then caches nothing.
                if (!dictionariesById.ContainsKey(dictionaryId)) GetDictionaryByIdWithoutLock(dictionaryId, false);
            }
        }
        
        public void UpdateDictionary(long dictionaryId)
        {
            lock(this)
            {
                // Only a cached dictionary is refreshed; an uncached id is left to be loaded on
                // first request.
                if (dictionariesById.ContainsKey(dictionaryId))
                {
                    // Removing the entry first forces GetDictionaryByIdWithoutLock to reload from
                    // the service, which also appends the id to its current parent and kind lists
                    // if those keys exist.
                    dictionariesById.Remove(dictionaryId);
                    SimpleDictionary dic = GetDictionaryByIdWithoutLock(dictionaryId, false);

                    #region Referential integrity
                    // Stripping the id from every children list drops it from its old parent, and
                    // the re-add below restores it under its current one. Example: dictionary 7
                    // moved from group 2 to group 3 ends up only in the list for 3 if group 3 was
                    // queried, and in no list otherwise.
                    foreach (List<long> liIds in dictionaryChildsByParentId.Values)
                    {
                        if (liIds.Contains(dictionaryId)) liIds.Remove(dictionaryId);

                    }
                    if (dic.GroupingDictionaryId != null)
                    {
                        if (dictionaryChildsByParentId.ContainsKey(dic.GroupingDictionaryId.Value))
                        {
                            if (!dictionaryChildsByParentId[dic.GroupingDictionaryId.Value].Contains(dictionaryId)) 
                                dictionaryChildsByParentId[dic.GroupingDictionaryId.Value].Add(dictionaryId);
                        }
                    }
                    
                    // Kinds get the same strip-then-re-add treatment, so a dictionary whose kind
                    // changed moves to the new kind's list.
                    foreach (List<long> liIds in dictionariesByKind.Values)
                    {
                        if (liIds.Contains(dictionaryId)) liIds.Remove(dictionaryId);

                    }

                    if ((dictionariesByKind.ContainsKey(dic.DictionaryKind)) && (!dictionariesByKind[dic.DictionaryKind].Contains(dictionaryId)))
                    {
                        dictionariesByKind[dic.DictionaryKind].Add(dictionaryId);
                    }

                    #endregion

                    // The cache entry becomes the writable clone returned by the reload rather
                    // than the object the service returned.
                    dictionariesById[dictionaryId] = dic;
                }
            }
        }

        /// <summary>
        /// Returns null for an id that is neither cached nor returned by the service.
        /// </summary>
        public DictionaryValueType GetValueById<DictionaryValueType>(long valueId, bool getAsReadOnlyClone) 
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            lock (this)
            {
                return this.GetValueByIdWithoutLock<DictionaryValueType>(valueId, getAsReadOnlyClone);
            }
        }

        public List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(long dictionaryId
            , bool getAsReadOnlyClone
            , bool aliveValueOnly)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            lock (this)
            {

                List<DictionaryValueType> retListValues = new List<DictionaryValueType>();
                if (!valuesByDictionaryId.ContainsKey(dictionaryId))
                {
                    valuesByDictionaryId.Add(dictionaryId, new List<long>());
                    // The first call for a dictionary loads its values, replaces any cached copies
                    // of them and records their ids; later calls filter the recorded ids.
                    retListValues = genericDictionaryService.GetValuesByDictionaryId<DictionaryValueType>(dictionaryId, false);

                    foreach (DictionaryValueType val in retListValues)
                    {
                        valuesByDictionaryId[dictionaryId].Add(val.Id);
                        if (valuesById.ContainsKey(val.Id)) valuesById.Remove(val.Id);
                        valuesById.Add(val.Id, val);
                    }
                }
                retListValues = new List<DictionaryValueType>();
                // Business time is read once per call, so every value in one call is judged
                // against the same instant.
                DateTime businessTime = DictionaryFramework.GetBusinessTime();

                foreach (long valueId in valuesByDictionaryId[dictionaryId])
                {
                    DictionaryValueType val = this.GetValueByIdWithoutLock<DictionaryValueType>(valueId, getAsReadOnlyClone);
                    
                    // With aliveValueOnly a value is kept when it is not deleted and DateFrom <=
                    // business time <= DateTo, a missing DateTo meaning open-ended; both bounds
                    // are inclusive. Example at business time T: DateFrom T with DateTo T is kept,
                    // DateTo one second before T is dropped, and DateTo null is kept.
                    if (aliveValueOnly)
                    {
                        if ((val.DateFrom <= businessTime) && (!val.Deleted))
                        {
                            if (val.DateTo.HasValue)
                            {
                                if (val.DateTo.Value >= businessTime) retListValues.Add(val);
                            }
                            else
                            {
                                retListValues.Add(val);
                            }
                        }
                    }
                    else
                    {
                        // Without the alive filter only the Deleted flag is checked, so expired
                        // and not-yet-valid values are returned as well.
                        if (!val.Deleted) retListValues.Add(val);
                    }
                   
                    
                }

                return retListValues.OrderBy(f=>f.DisplayOrder).ThenBy(f=>f.Name).ToList<DictionaryValueType>();
            }
        }


        public List<DictionaryValueType> GetValuesByParentValueId<DictionaryValueType>
            (long parentValueId
            , bool getAsReadOnlyClone)
            where DictionaryValueType:AbstractSimpleDictionaryValue
        {
            lock (this)
            {
                List<DictionaryValueType> retListValues = new List<DictionaryValueType>();

                // First call for a parent value loads its children from the service and records
                // them; later calls read the recorded ids.
                if (!valuesChildsByParentId.ContainsKey(parentValueId))
                {
                    valuesChildsByParentId.Add(parentValueId, new List<long>());
                    retListValues = genericDictionaryService.GetValuesByParentId<DictionaryValueType>(parentValueId);

                    foreach (DictionaryValueType val in retListValues)
                    {
                        valuesChildsByParentId[parentValueId].Add(val.Id);
                        if (valuesById.ContainsKey(val.Id)) valuesById.Remove(val.Id);
                        valuesById.Add(val.Id, val);
                    }
                }

                retListValues = new List<DictionaryValueType>();
                DateTime businessTime = DictionaryFramework.GetBusinessTime();

                foreach (long valueId in valuesChildsByParentId[parentValueId])
                {
                    DictionaryValueType val = this.GetValueByIdWithoutLock<DictionaryValueType>(valueId, getAsReadOnlyClone);
                    // Children are filtered by the validity window only: DateFrom <= business time
                    // and, when DateTo is set, DateTo >= business time; the Deleted flag plays no
                    // part here.
                    if (val.DateFrom <= businessTime)
                    {
                        if (val.DateTo.HasValue)
                        {
                            if (val.DateTo.Value >= businessTime) retListValues.Add(val);
                        }
                        else
                        {
                            retListValues.Add(val);
                        }
                    }
                    
                }

                return retListValues.OrderBy(f=>f.DisplayOrder).ThenBy(f=>f.Name).ToList<DictionaryValueType>();
            }
        }

        
        public void AddDictionaryValue(long valueId)
        {

            lock (this)
            {
                // Going through the helper caches an uncached value and appends it to its owning
                // dictionary's and parent's lists when those keys exist.
                AbstractSimpleDictionaryValue newValue = GetValueByIdWithoutLock<AbstractSimpleDictionaryValue>(valueId, false);

                // Makes sure the owning dictionary is cached too, loading and indexing it if
                // needed.
                if (!dictionariesById.ContainsKey(newValue.DictionaryId))
                {
                    GetDictionaryByIdWithoutLock(newValue.DictionaryId, false);
                }

                if (!valuesById.ContainsKey(valueId))
                {
                    valuesById.Add(valueId, newValue);

                    if (valuesByDictionaryId.ContainsKey(newValue.DictionaryId)) valuesByDictionaryId[newValue.DictionaryId].Add(valueId);
                    
                    #region Referential integrity

                    if (newValue.ParentValueId != null)
                    {
                        if (valuesChildsByParentId.ContainsKey(newValue.ParentValueId.Value))
                        {

                            valuesChildsByParentId[newValue.ParentValueId.Value].Add(valueId);
                        }
                    }
                    #endregion
                }
            }
        }


        public void UpdateDictionaryValue(long valueId)
        {
            lock (this)
            {
                // Only cached values are refreshed; an uncached id is left to be loaded on demand.
                if (valuesById.ContainsKey(valueId))
                {
                    // Read straight from the service, not through the cache helper, and stored as
                    // returned without cloning.
                    AbstractSimpleDictionaryValue newValue = genericDictionaryService.GetValueById<AbstractSimpleDictionaryValue>(valueId,false);
                    valuesById[valueId] = newValue;

                    #region referential integrity

                    // Strips the id from every parent list, then re-adds it under its current
                    // parent. Example: value 20 moved from parent 5 to parent 6 ends up only in
                    // the list for 6, and only if parent 6 has been queried.
                    foreach (List<long> liIds in valuesChildsByParentId.Values)
                    {
                        if (liIds.Contains(valueId)) liIds.Remove(valueId);

                    }
                    if (newValue.ParentValueId != null)
                    {
                        if (valuesChildsByParentId.ContainsKey(newValue.ParentValueId.Value))
                        {
                            if (!valuesChildsByParentId[newValue.ParentValueId.Value].Contains(valueId)) 
                                valuesChildsByParentId[newValue.ParentValueId.Value].Add(valueId);
                        }
                    }
                    #endregion
                }
            }
        }

        public void RemoveDictionaryValue(long valueId)
        {
            lock (this)
            {
                // Removes the value, its whole subtree of child values and its id from parent and
                // dictionary lists; an uncached id is ignored.
                RemoveDictionaryValueWithoutLock(valueId);
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Removes valueId from every list in the given map that contains it, keeping keys whose
        /// lists become empty. Matching keys are gathered first, over a copy of the key collection,
        /// so no collection is changed while it is being enumerated.
        /// </summary>
        private void RemoveItemFromCache(long valueId, ref Dictionary<long, List<long>> dictContainingValue)
        {
            List<long> liKeysToRemove = new List<long>();
            foreach (long key in new List<long>(dictContainingValue.Keys))
            {

                if (dictContainingValue[key].Contains(valueId)) liKeysToRemove.Add(key);
            }

            foreach (long key in liKeysToRemove) dictContainingValue[key].Remove(valueId);
        }
        private void RemoveDictionaryValueWithoutLock(long valueId)
        {
            if (valuesById.ContainsKey(valueId))
            {
                // Children are removed depth first over a copy of the list, since each recursive
                // call removes the child from this very list. Example: value 10 with children 11
                // and 12, where 12 has child 13, removes 11, then 13, then 12, then 10.
                if (valuesChildsByParentId.ContainsKey(valueId))
                {
                    foreach (long childId in new List<long>(valuesChildsByParentId[valueId]))
                    {
                        RemoveDictionaryValueWithoutLock(childId);
                    }
                }
                // The entry is still in valuesById here, so its parent and dictionary ids can be
                // read; that is why it is removed from valuesById last.
                if (valuesById[valueId].ParentValueId != null)
                {
                    if (valuesChildsByParentId.ContainsKey(valuesById[valueId].ParentValueId.Value))
                    {
                        valuesChildsByParentId[valuesById[valueId].ParentValueId.Value].Remove(valueId);
                    }
                }

                if (valuesByDictionaryId.ContainsKey(valuesById[valueId].DictionaryId))
                {
                    valuesByDictionaryId[valuesById[valueId].DictionaryId].Remove(valueId);
                }

                valuesById.Remove(valueId);

            }
        }
        private void RemoveDictionaryWithoutLock(long dictionaryId, bool includeValues)
        {
            if (dictionariesById.ContainsKey(dictionaryId))
            {
                // Child dictionaries are removed recursively over a copy of the list, since each
                // call removes its own id from this list through its GroupingDictionaryId; every
                // child gets the same includeValues.
                if (dictionaryChildsByParentId.ContainsKey(dictionaryId))
                {
                    foreach (long childDictionaryId in new List<long>(dictionaryChildsByParentId[dictionaryId]))
                    {
                        RemoveDictionaryWithoutLock(childDictionaryId, includeValues);
                    }
                }

                if (includeValues)
                {
                    if (valuesByDictionaryId.ContainsKey(dictionaryId))
                    {
                        foreach (long valueId in new List<long>(valuesByDictionaryId[dictionaryId]))
                        {
                            RemoveDictionaryValueWithoutLock(valueId);
                        }
                    }
                }

                // Unlinking from the grouping and kind lists reads the cached entry, which is why
                // dictionariesById is cleared last.
                if (dictionariesById[dictionaryId].GroupingDictionaryId != null)
                {
                    if (dictionaryChildsByParentId.ContainsKey(dictionariesById[dictionaryId].GroupingDictionaryId.Value))
                    {
                        dictionaryChildsByParentId[dictionariesById[dictionaryId].GroupingDictionaryId.Value].Remove(dictionaryId);
                    }
                }

                if (dictionariesByKind.ContainsKey(dictionariesById[dictionaryId].DictionaryKind))
                {
                    dictionariesByKind[dictionariesById[dictionaryId].DictionaryKind].Remove(dictionaryId);
                }

                dictionariesById.Remove(dictionaryId);
            }
        }
        private SimpleDictionary GetDictionaryByIdWithoutLock(long dictionaryId, bool getAsReadOnlyClone)
        {
            // On a miss the dictionary is loaded, cached and appended to its parent's list and to
            // its kind's list, each only when that key already exists.
            if (!dictionariesById.ContainsKey(dictionaryId))
            {
                SimpleDictionary dicNew = genericDictionaryService.GetDictionaryById(dictionaryId);
                // When the service returns null the method returns null and caches nothing, so a
                // later call asks the service again.
                if (dicNew != null)
                {
                    dictionariesById.Add(dictionaryId, dicNew);

                    #region Referential integrity
                    {
                        if (dicNew.GroupingDictionaryId != null)
                        {
                            if (dictionaryChildsByParentId.ContainsKey(dicNew.GroupingDictionaryId.Value))
                            {
                                dictionaryChildsByParentId[dicNew.GroupingDictionaryId.Value].Add(dictionaryId);
                            }
                        }

                        if (dictionariesByKind.ContainsKey(dicNew.DictionaryKind))
                        {
                            if (!dictionariesByKind[dicNew.DictionaryKind].Contains(dictionaryId))
                            {
                                dictionariesByKind[dicNew.DictionaryKind].Add(dictionaryId);
                            }
                        }
                    }
                    #endregion

                }
                else return null;
            }
            // Either branch returns the result of the cached entry's own clone method, read-only
            // or writable, cast back to SimpleDictionary.
            if (getAsReadOnlyClone)
            {
                return (SimpleDictionary)dictionariesById[dictionaryId].CloneReadOnly();
            }
            else
            {
                return (SimpleDictionary)dictionariesById[dictionaryId].Clone();
            }
        }

        private DictionaryValueType GetValueByIdWithoutLock<DictionaryValueType>(long valueId, bool getAsReadOnlyClone)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            // Same miss path for values: the loaded value is cached, then appended to its owning
            // dictionary's list and its parent's list when those keys exist; a null from the
            // service returns null and caches nothing.
            if (!valuesById.ContainsKey(valueId))
            {
                DictionaryValueType valNew = genericDictionaryService.GetValueById<DictionaryValueType>(valueId,false);
                if (valNew != null)
                {
                    valuesById.Add(valueId, valNew);

                    if (valuesByDictionaryId.ContainsKey(valNew.DictionaryId)) valuesByDictionaryId[valNew.DictionaryId].Add(valNew.Id);

                    #region Referential integrity
                    if (valNew.ParentValueId != null)
                    {
                        if (valuesChildsByParentId.ContainsKey(valNew.ParentValueId.Value))
                        {
                            valuesChildsByParentId[valNew.ParentValueId.Value].Add(valNew.Id);
                        }
                    }
                    #endregion
                }
                else return null;
            }
            // The clone of the stored object is cast to the requested type, which throws
            // InvalidCastException if it is not that type.
            if (getAsReadOnlyClone)
            {
                return (DictionaryValueType)valuesById[valueId].CloneReadOnly();
            }
            else
            {
                return (DictionaryValueType)valuesById[valueId].Clone();
            }
        }
        #endregion
    }
}
