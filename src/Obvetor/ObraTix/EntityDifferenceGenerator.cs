/*
 * Builds a list of readable change records between two versions of a persistent entity by using
 * reflection. GenericCompareEntities walks the public properties that are not declared on
 * StandardPersistentEntity itself and skips ignored ones. It lets a caller-supplied delegate take
 * over a property; otherwise it dispatches by type: lists go to the private list comparer,
 * reference-data types are compared and shown by their display text, nested entities are recursed
 * into, and other values are compared with Equals. Each detected change becomes an
 * EntityDifference through CreateEntityDifference, which formats values with
 * GetPropertyStringValue and labels the field with GetPropertyName. The public
 * GenericCompareEntitiesList instead replays a stored sequence of element versions keyed by
 * property name. Recursive calls pass a field prefix and an inList flag, so changes inside list
 * elements are typed ModificationInList and labelled with their owning list and element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using System.Reflection;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using System.Collections;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix
{
    /// <summary>
    /// Klasa odpowiedzialna za generacje różnic w bazodanowych klasach
    /// </summary>
    public static class EntityDifferenceGenerator
    {
        /// <summary>
        /// Kind of change held in EntityDifference.ChangeType, stored as a short. The methods of
        /// this class assign only Modification, ModificationInList, AddToList and RemoveFromList.
        /// Creation, Acceptance and ChangeRequest can still come back from a custom compare
        /// delegate.
        /// </summary>
        public enum EntityChangeType : short
        {
            [EnumDescription("Utworzenie")]
            Creation = 0,
            [EnumDescription("Modyfikacja")]
            Modification = 1,
            [EnumDescription("Dodanie do listy")]
            AddToList = 2,
            [EnumDescription("Modyfikacja elementu listy")]
            ModificationInList = 3,
            [EnumDescription("Usunięcie z listy")]
            RemoveFromList = 4,
            [EnumDescription("Zatwierdzenie")]
            Acceptance = 5,
            [EnumDescription("Żądanie zmiany")]
            ChangeRequest = 6
        }

        /// <summary>
        /// One row of change history. Field and values are display strings, not raw property
        /// values, so rows can be shown without the entity types.
        /// </summary>
        public class EntityDifference
        {
            private DateTime changeTime;
            /// <summary>
            /// For field modifications this is the new entity's Modified. For additions it is the
            /// element's Created. For removals it is the removed element's Modified.
            /// </summary>
            public DateTime ChangeTime
            {
                get { return changeTime; }
                set { changeTime = value; }
            }

            private EntityChangeType changeType;
            public EntityChangeType ChangeType
            {
                get { return changeType; }
                set { changeType = value; }
            }

            /// <summary>
            /// Read from the Modifier (modifications, removals) or the Creator (additions) of the
            /// entity, falling back to a fixed placeholder text when the user is missing.
            /// </summary>
            private string changePerson;
            public string ChangePerson
            {
                get { return changePerson; }
                set { changePerson = value; }
            }

            /// <summary>
            /// Read from the same Modifier or Creator as ChangePerson, with the same placeholder
            /// when its OU is missing.
            /// </summary>
            private string changeOU;
            public string ChangeOU
            {
                get { return changeOU; }
                set { changeOU = value; }
            }

            /// <summary>
            /// Display name from GetPropertyName. Inside lists it is preceded by "ListName:
            /// elementName - ".
            /// </summary>
            private string changeField;
            public string ChangeField
            {
                get { return changeField; }
                set { changeField = value; }
            }

            /// <summary>
            /// Null, not empty, on AddToList rows. NewValue is likewise null on RemoveFromList
            /// rows, and both stay null there when no name delegate is given.
            /// </summary>
            private string oldValue;
            public string OldValue
            {
                get { return oldValue; }
                set { oldValue = value; }
            }

            private string newValue;
            public string NewValue
            {
                get { return newValue; }
                set { newValue = value; }
            }

            /// <summary>
            /// Not assigned by any method in this class.
            /// </summary>
            private string customText;
            public string CustomText
            {
                get { return customText; }
                set { customText = value; }
            }
        }

        /// <summary>
        /// Metoda umozliwiajaca formatowanie wartosci pol klasy
        /// </summary>
        /// <param name="entity">Obiekt klasy, ktorego pole ma byc formatowane</param>
        /// <param name="entityProperty">Definicja pola klasy</param>
        public delegate string FormatPropertyStringValue(StandardPersistentEntity entity, PropertyInfo entityProperty);

        /// <summary>
        /// Metoda umozliwiajaca zwrocic ciag znakow identyfikujacy encje elementu listy
        /// </summary>
        /// <param name="listEntity">Obiekt elementu listy</param>
        /// <param name="modification">True, gdy pobierane sa wartosci zmodyfikowanej krotki, false, gdy pobierany ciag dotyczy krotki dodanej</param>
        public delegate string GetListObjectName(StandardPersistentEntity listEntity, bool modification);

        /// <summary>
        /// Hook that can take over one property. Setting propertyFound to true makes the generator
        /// use the returned list instead of its own comparison. A null list with propertyFound true
        /// means the property reports nothing.
        /// </summary>
        public delegate List<EntityDifference> CustomCompareEntities(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity, PropertyInfo entityProperty,
            FormatPropertyStringValue formatterMethod, out bool propertyFound);


        /// <summary>
        /// Top-level comparison with no field prefix, not inside a list, and with no list
        /// properties excluded.
        /// </summary>
        public static List<EntityDifference> GenericCompareEntities(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity,
            Dictionary<string, List<string>> ignoreFieldDict, FormatPropertyStringValue formatterMethod, GetListObjectName getNameMethod,
            CustomCompareEntities customCompareMethod)
        {
            return GenericCompareEntities(newEntity, oldEntity, ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, String.Empty, false, null);
        }

        /// <summary>
        /// Properties named as keys of listDifferenceDict are skipped here. The public
        /// GenericCompareEntitiesList overload takes the same dictionary and reports those
        /// properties from their recorded versions.
        /// </summary>
        public static List<EntityDifference> GenericCompareEntities(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity, Dictionary<string, List<string>> 
            ignoreFieldDict, FormatPropertyStringValue formatterMethod, GetListObjectName getNameMethod, CustomCompareEntities customCompareMethod, Dictionary<string, List<StandardPersistentEntity>> listDifferenceDict)
        {
            return GenericCompareEntities(newEntity, oldEntity, ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, String.Empty, false, listDifferenceDict);
        }

        /// <summary>
        /// Core comparison, also called recursively for nested entities and list elements. A nested
        /// entity property recurses with the same prefix and inList, so its fields appear flat
        /// under the parent's labels. If either side's nested entity is null, or the runtime types
        /// differ, the recursive call returns an empty list and that property adds nothing.
        /// </summary>
        public static List<EntityDifference> GenericCompareEntities(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity, Dictionary<string, List<string>> 
            ignoreFieldDict, FormatPropertyStringValue formatterMethod, GetListObjectName getNameMethod, CustomCompareEntities customCompareMethod, string changeFieldPrefix, bool inList, Dictionary<string, List<StandardPersistentEntity>> listDifferenceDict)
        {
            List<EntityDifference> result = new List<EntityDifference>();

            // Both sides must be non-null and of exactly the same runtime type. Otherwise there is
            // nothing comparable and the result is empty.
            if (newEntity == null || oldEntity == null || !newEntity.GetType().Equals(oldEntity.GetType()))          
                return result;

            // Start from all public properties of the concrete type, then remove those inherited
            // unchanged from StandardPersistentEntity, such as its bookkeeping fields.
            List<PropertyInfo> properties = newEntity.GetType().GetProperties().ToList();
            foreach (PropertyInfo standardProperty in typeof(StandardPersistentEntity).GetProperties())
            {
                // A match needs both the same name and the same declaring type, so a property that
                // a subclass redeclares keeps its own declaring type and is still compared.
                PropertyInfo property = properties.FirstOrDefault(o => o.Name.Equals(standardProperty.Name) && o.DeclaringType.Equals(standardProperty.DeclaringType));
                if (property != null)
                    properties.Remove(property);
            }

            foreach (PropertyInfo property in properties)
            {
                // ignoreFieldDict maps a DB table name to property names to skip. For example, key
                // "X" with ["Notes"] skips Notes on any entity whose GetDBTableName() is "X", at
                // any nesting depth.
                if (ignoreFieldDict != null && ignoreFieldDict.Count > 0 && ignoreFieldDict.ContainsKey(newEntity.GetDBTableName()) && ignoreFieldDict[newEntity.GetDBTableName()].Contains(property.Name))
                    continue;

                // These list properties are reported from stored history by the public
                // GenericCompareEntitiesList, so they are not compared as live lists here.
                if (listDifferenceDict != null && listDifferenceDict.Count > 0 && listDifferenceDict.ContainsKey(property.Name))
                    continue;

                // Stays false when no delegate is given, so the built-in comparison runs.
                bool customCompare = false;
                if (customCompareMethod != null)
                {
                    // The delegate receives the raw entities and the formatter, so labels it
                    // builds carry no prefix and no list marking until the step below.
                    List<EntityDifference> customDifferenceList = customCompareMethod.Invoke(newEntity, oldEntity, property, formatterMethod, out customCompare);
                    if (customCompare && customDifferenceList != null)
                    {
                        // Results from the delegate are adjusted to match built-in rows. Inside a
                        // list, Modification becomes ModificationInList, and any prefix is
                        // prepended to ChangeField. Other change types are kept as returned.
                        if (inList || !String.IsNullOrEmpty(changeFieldPrefix))
                        {
                            foreach (EntityDifference customDifferenceElement in customDifferenceList)
                            {
                                if (inList && customDifferenceElement.ChangeType == EntityChangeType.Modification)
                                    customDifferenceElement.ChangeType = EntityChangeType.ModificationInList;

                                if (!String.IsNullOrEmpty(changeFieldPrefix))
                                    customDifferenceElement.ChangeField = changeFieldPrefix + customDifferenceElement.ChangeField;
                            }
                        }

                        result.AddRange(customDifferenceList);
                    }                  
                }

                // A claimed property is never compared again by the built-in code, even if the
                // delegate returned null or an empty list.
                if (customCompare)
                    continue;

                // Any IList property is treated as a list of StandardPersistentEntity; the Cast
                // throws if an element is of another type, and a null list on either side is
                // treated as empty.
                if (property.PropertyType.GetInterface("IList") != null)
                {
                    List<StandardPersistentEntity> oldList = (property.GetValue(oldEntity, null) as IList ?? new List<StandardPersistentEntity>()).Cast<StandardPersistentEntity>().ToList();
                    List<StandardPersistentEntity> newList = (property.GetValue(newEntity, null) as IList ?? new List<StandardPersistentEntity>()).Cast<StandardPersistentEntity>().ToList();

                    // Elements are paired by Equals and then by Id. The property's own name, not
                    // the element's type, labels the additions, removals and element changes.
                    result.AddRange(GenericCompareEntitiesList(newList, oldList, newEntity, property, ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, listDifferenceDict));

                }
                else if (property.PropertyType.Equals(typeof(OrganizationUnit)) || property.PropertyType.IsSubclassOf(typeof(OrganizationUnit)))
                {
                    // Reference values are compared with Equals. Both null gives no row; one side
                    // null, or both set but not Equals, gives a row. Only the unit's Name is
                    // passed on, with an empty string for a null side.
                    object oldValue = property.GetValue(oldEntity, null);
                    object newValue = property.GetValue(newEntity, null);

                    if ((oldValue != null && newValue != null && !oldValue.Equals(newValue) ||
                        (oldValue != null && newValue == null ||
                         oldValue == null && newValue != null)))
                    {
                        //Porównanie typu OU
                        EntityDifference difference = CreateEntityDifference(newEntity, oldEntity, property, (newValue != null ? (newValue as OrganizationUnit).Name : String.Empty), (oldValue != null ? (oldValue as OrganizationUnit).Name : String.Empty), formatterMethod, changeFieldPrefix, inList);
                        // The entities were already checked at the top, so a null here is not
                        // expected. The check keeps result free of nulls.
                        if (difference != null)
                            result.Add(difference);
                    }
                }
                else if (property.PropertyType.Equals(typeof(ADM)) || property.PropertyType.IsSubclassOf(typeof(ADM)))
                {
                    // Same change rule as for units, but the shown value is DisplayMemberText.
                    object oldValue = property.GetValue(oldEntity, null);
                    object newValue = property.GetValue(newEntity, null);

                    if ((oldValue != null && newValue != null && !oldValue.Equals(newValue) ||
                        (oldValue != null && newValue == null ||
                         oldValue == null && newValue != null)))
                    {
                        //Porównanie typu ADM
                        EntityDifference difference = CreateEntityDifference(newEntity, oldEntity, property, (newValue != null ? (newValue as ADM).DisplayMemberText : String.Empty), (oldValue != null ? (oldValue as ADM).DisplayMemberText : String.Empty), formatterMethod, changeFieldPrefix, inList);
                        if (difference != null)
                            result.Add(difference);
                    }
                }
                else if (property.PropertyType.Equals(typeof(AbstractSimpleDictionaryValue)) || property.PropertyType.IsSubclassOf(typeof(AbstractSimpleDictionaryValue)))
                {
                    // Same change rule; dictionary values are shown by their Name.
                    object oldValue = property.GetValue(oldEntity, null);
                    object newValue = property.GetValue(newEntity, null);

                    if ((oldValue != null && newValue != null && !oldValue.Equals(newValue) ||
                        (oldValue != null && newValue == null ||
                         oldValue == null && newValue != null)))
                    {
                        //Porównanie typu AbstractSimpleDictionaryValue
                        EntityDifference difference = CreateEntityDifference(newEntity, oldEntity, property, (newValue != null ? (newValue as AbstractSimpleDictionaryValue).Name : String.Empty), (oldValue != null ? (oldValue as AbstractSimpleDictionaryValue).Name : String.Empty), formatterMethod, changeFieldPrefix, inList);
                        if (difference != null)
                            result.Add(difference);
                    }
                }    
                else if (property.PropertyType.Equals(typeof(KOGElement)) || property.PropertyType.IsSubclassOf(typeof(KOGElement)))
                {
                    // Same change rule; KOG elements are shown by NameWithAddress.
                    object oldValue = property.GetValue(oldEntity, null);
                    object newValue = property.GetValue(newEntity, null);

                    if ((oldValue != null && newValue != null && !oldValue.Equals(newValue) ||
                        (oldValue != null && newValue == null ||
                         oldValue == null && newValue != null)))
                    {
                        //Porównanie typu KOG
                        EntityDifference difference = CreateEntityDifference(newEntity, oldEntity, property, (newValue != null ? (newValue as KOGElement).NameWithAddress : String.Empty), (oldValue != null ? (oldValue as KOGElement).NameWithAddress : String.Empty), formatterMethod, changeFieldPrefix, inList);
                        if (difference != null)
                            result.Add(difference);
                    }
                }
                else if (property.PropertyType.Equals(typeof(StandardPersistentEntity)) || property.PropertyType.IsSubclassOf(typeof(StandardPersistentEntity)))
                    result.AddRange(GenericCompareEntities(property.GetValue(newEntity, null) as StandardPersistentEntity, property.GetValue(oldEntity, null) as StandardPersistentEntity, ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, changeFieldPrefix, inList, listDifferenceDict));
                else
                {
                    //Pozostale typy porownujemy wprost
                    object oldValue = property.GetValue(oldEntity, null);
                    // Everything else, including strings, numbers, enums and dates, is compared
                    // with object.Equals, which compares boxed values by value. For example, int 5
                    // against 7 yields OldValue "5" and NewValue "7".
                    object newValue = property.GetValue(newEntity, null);

                    if ((oldValue != null && newValue != null && !oldValue.Equals(newValue) ||
                         (oldValue != null && newValue == null ||
                          oldValue == null && newValue != null)))
                    {
                        // Raw values are passed; conversion to text happens in
                        // CreateEntityDifference through GetPropertyStringValue. Note the new
                        // value comes before the old one.
                        EntityDifference difference = CreateEntityDifference(newEntity, oldEntity, property, newValue, oldValue, formatterMethod, changeFieldPrefix, inList);
                        if (difference != null)
                            result.Add(difference);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Convenience overload: no prefix, and the row is typed Modification.
        /// </summary>
        public static EntityDifference CreateEntityDifference(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity, PropertyInfo entityProperty, object newValue, object oldValue, FormatPropertyStringValue formatterMethod)
        {
            return CreateEntityDifference(newEntity, oldEntity, entityProperty, newValue, oldValue, formatterMethod, String.Empty, false);
        }

        /// <summary>
        /// Builds one modification row. Who and when come from the new entity's Modifier and
        /// Modified; the field label comes from GetPropertyName plus the prefix.
        /// </summary>
        public static EntityDifference CreateEntityDifference(StandardPersistentEntity newEntity, StandardPersistentEntity oldEntity, PropertyInfo entityProperty, object newValue, object oldValue, FormatPropertyStringValue formatterMethod, string changeFieldPrefix, bool inList)
        {
            // Returns null for null or mismatched entities, so callers must check before adding.
            if (newEntity == null || oldEntity == null || !newEntity.GetType().Equals(oldEntity.GetType()))
                return null;

            // A null prefix is treated as empty. Each side's value is formatted against its own
            // entity, so a formatter reads the old entity for OldValue and the new one for
            // NewValue.
            EntityDifference result = new EntityDifference()
            {
                ChangePerson = (newEntity.Modifier != null && newEntity.Modifier.BSISUser != null ? newEntity.Modifier.BSISUser.Name : "<brak danych>"),
                ChangeOU = (newEntity.Modifier != null && newEntity.Modifier.OU != null ? newEntity.Modifier.OU.Name : "<brak danych>"),
                ChangeTime = newEntity.Modified,
                ChangeType = (inList ? EntityChangeType.ModificationInList : EntityChangeType.Modification),
                ChangeField = (changeFieldPrefix != null ? changeFieldPrefix : String.Empty) + GetPropertyName(entityProperty, newEntity),
                OldValue = GetPropertyStringValue(oldValue, oldEntity, entityProperty, formatterMethod),
                NewValue = GetPropertyStringValue(newValue, newEntity, entityProperty, formatterMethod)
            };

            return result;
        }

        /// <summary>
        /// Replays stored versions of list elements. listDifferenceDict maps a list property name
        /// on entityObject to every saved version of its elements. Versions sharing an Id are
        /// successive states of one element. Keys that match no property of entityObject are
        /// ignored.
        /// </summary>
        public static List<EntityDifference> GenericCompareEntitiesList(Dictionary<string, List<StandardPersistentEntity>> listDifferenceDict, StandardPersistentEntity entityObject, Dictionary<string, List<string>> ignoreFieldDict, FormatPropertyStringValue formatterMethod, GetListObjectName getNameMethod, CustomCompareEntities customCompareMethod)
        {
            List<EntityDifference> result = new List<EntityDifference>();
            List<PropertyInfo> properties = entityObject.GetType().GetProperties().ToList();

            foreach (string propertyName in listDifferenceDict.Keys)
            {
                // The match is by exact, case-sensitive property name.
                PropertyInfo entityProperty = properties.FirstOrDefault(p => p.Name == propertyName);
                if (entityProperty != null)
                {
                    // Sorting by Id, then Modified, groups each element's versions in time order.
                    // This is why i - 1 below is always the previous version of the same element.
                    List<StandardPersistentEntity> differenceList = (from s in listDifferenceDict[propertyName] orderby s.Id select s).ThenBy(e => e.Modified).ToList();
                    // Sentinel that no real Id is expected to equal, so the first entry opens a
                    // new group.
                    long prevId = Int64.MinValue;

                    for (int i = 0; i < differenceList.Count; i++)
                    {
                        // The first version of each Id is always reported as AddToList, even if
                        // that version is marked Deleted. For example, Id 7 with versions at t1,
                        // t2 and t3 (Deleted) gives AddToList at t1, field changes from t1 to t2,
                        // and RemoveFromList at t3.
                        if (prevId != differenceList[i].Id)
                        {
                            //Pierwszy wpis elementu, dodanie do zbioru
                            EntityDifference difference = new EntityDifference();

                            difference.ChangePerson = (differenceList[i].Creator != null && differenceList[i].Creator.BSISUser != null ? differenceList[i].Creator.BSISUser.Name : "<brak danych>");
                            difference.ChangeOU = (differenceList[i].Creator != null && differenceList[i].Creator.OU != null ? differenceList[i].Creator.OU.Name : "<brak danych>");
                            // Additions use the element's creation data rather than its
                            // modification data.
                            difference.ChangeTime = differenceList[i].Created;
                            difference.ChangeType = EntityChangeType.AddToList;
                            difference.ChangeField = GetPropertyName(entityProperty, entityObject);
                            // The name delegate is called with false, as for an added element.
                            // Without the delegate, NewValue stays null.
                            if (getNameMethod != null)
                                difference.NewValue = getNameMethod.Invoke(differenceList[i], false);

                            result.Add(difference);

                            prevId = differenceList[i].Id;
                        }
                        else
                        {
                            // A deleted later version becomes a removal row with no field
                            // comparison. A version after it with the same Id is still compared
                            // against this deleted one.
                            if (differenceList[i].Deleted)
                            {
                                EntityDifference difference = new EntityDifference();

                                difference.ChangePerson = (differenceList[i].Modifier != null && differenceList[i].Modifier.BSISUser != null ? differenceList[i].Modifier.BSISUser.Name : "<brak danych>");
                                difference.ChangeOU = (differenceList[i].Modifier != null && differenceList[i].Modifier.OU != null ? differenceList[i].Modifier.OU.Name : "<brak danych>");
                                difference.ChangeTime = differenceList[i].Modified;
                                difference.ChangeType = EntityChangeType.RemoveFromList;
                                difference.ChangeField = GetPropertyName(entityProperty, entityObject);
                                if (getNameMethod != null)
                                    difference.OldValue = getNameMethod.Invoke(differenceList[i], false);

                                result.Add(difference);
                            }
                            else
                            {
                                //Kolejny wpis - obliczenie różnic pomiędzy wpisami
                                string prefix = GetPropertyName(entityProperty, entityObject) + ": " + (getNameMethod != null ? getNameMethod.Invoke(differenceList[i - 1], true) + " - " : String.Empty);
                                // Compares this version against the previous one with inList set,
                                // so the rows become ModificationInList. The same dictionary is
                                // passed on, so list properties of the element that are keys in it
                                // are skipped.
                                result.AddRange(GenericCompareEntities(differenceList[i], differenceList[i - 1], ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, prefix, true, listDifferenceDict));
                            }
                        }                     
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compares two live lists. Elements are matched with Contains, which uses the elements'
        /// Equals. New ones become AddToList, missing ones RemoveFromList, and matched ones are
        /// compared field by field under a "List: element - " prefix.
        /// </summary>
        private static List<EntityDifference> GenericCompareEntitiesList(List<StandardPersistentEntity> newEntityList, List<StandardPersistentEntity> oldEntityList, StandardPersistentEntity entityObject, PropertyInfo ownerEntityProperty, Dictionary<string, List<string>> ignoreFieldDict, 
            FormatPropertyStringValue formatterMethod, GetListObjectName getNameMethod, CustomCompareEntities customCompareMethod, Dictionary<string, List<StandardPersistentEntity>> listDifferenceDict)
        {
            List<EntityDifference> result = new List<EntityDifference>();

            foreach (StandardPersistentEntity newEntity in newEntityList)
            {
                // Order is not considered; a moved element is neither added nor removed.
                if (!oldEntityList.Contains(newEntity))
                {
                    EntityDifference difference = new EntityDifference();

                    difference.ChangePerson = (newEntity.Creator != null && newEntity.Creator.BSISUser != null ? newEntity.Creator.BSISUser.Name : "<brak danych>");
                    difference.ChangeOU = (newEntity.Creator != null && newEntity.Creator.OU != null ? newEntity.Creator.OU.Name : "<brak danych>");
                    difference.ChangeTime = newEntity.Created;
                    difference.ChangeType = EntityChangeType.AddToList;
                    difference.ChangeField = GetPropertyName(ownerEntityProperty, entityObject);
                    if (getNameMethod != null)
                        difference.NewValue = getNameMethod.Invoke(newEntity, false);

                    result.Add(difference);
                }
                else
                {
                    // Looks up the counterpart by Id. This requires an element that Contains
                    // matched to also have an old element with the same Id; otherwise First throws
                    // InvalidOperationException.
                    StandardPersistentEntity oldEntity = oldEntityList.First(o => o.Id == newEntity.Id);
                    // The element name comes from the old version, called with true, so a renamed
                    // element is labelled by its previous name.
                    string prefix = GetPropertyName(ownerEntityProperty, entityObject) + ": " + (getNameMethod != null ? getNameMethod.Invoke(oldEntity, true) + " - " : String.Empty);
                    result.AddRange(GenericCompareEntities(newEntity, oldEntity, ignoreFieldDict, formatterMethod, getNameMethod, customCompareMethod, prefix, true, listDifferenceDict));
                }
            }

            // Second pass, for old elements absent from the new list. Matched elements were
            // already handled in the first pass.
            foreach (StandardPersistentEntity oldEntity in oldEntityList)
            {
                if (!newEntityList.Contains(oldEntity))
                {
                    EntityDifference difference = new EntityDifference();

                    difference.ChangePerson = (oldEntity.Modifier != null && oldEntity.Modifier.BSISUser != null ? oldEntity.Modifier.BSISUser.Name : "<brak danych>");
                    difference.ChangeOU = (oldEntity.Modifier != null && oldEntity.Modifier.OU != null ? oldEntity.Modifier.OU.Name : "<brak danych>");
                    // Who and when come from the old element's Modifier and Modified, since the
                    // removed element has no new version to read from.
                    difference.ChangeTime = oldEntity.Modified;
                    difference.ChangeType = EntityChangeType.RemoveFromList;
                    difference.ChangeField = GetPropertyName(ownerEntityProperty, entityObject);
                    if (getNameMethod != null)
                        difference.OldValue = getNameMethod.Invoke(oldEntity, false);

                    result.Add(difference);
                }
            }

            return result;
        }

        /// <summary>
        /// Turns a value into display text. A non-empty formatter result wins; then null becomes
        /// empty, and enums, dates and booleans get fixed formats. Anything else uses ToString().
        /// </summary>
        private static string GetPropertyStringValue(object propertyValue, StandardPersistentEntity entity, PropertyInfo entityProperty, FormatPropertyStringValue formatterMethod)
        {
            if (formatterMethod != null)
            {
                // The formatter receives the entity and property, not the value, so it must read
                // the value itself. Returning null or empty defers to the built-in formatting.
                string customValue = formatterMethod.Invoke(entity, entityProperty);
                if (!String.IsNullOrEmpty(customValue))
                    return customValue;
            }

            // An empty string rather than null, so a cleared value shows as blank.
            if (propertyValue == null)
                return String.Empty;

            if (propertyValue is Enum)
            {
                // Enums use the ToDescription extension rather than the member name.
                return (propertyValue as Enum).ToDescription();
            }
            else if (propertyValue is DateTime)
            {
                // Day-month-year with 24-hour hours and minutes, so changes in seconds do not show
                // in the text, although they still produce a row.
                return (propertyValue as DateTime?).Value.ToString("dd-MM-yyyy HH:mm");
            }
            else if (propertyValue is bool)
            {
                // false gives "Nie"; every other boolean gives "Tak".
                if ((bool)propertyValue == false)
                    return "Nie";
                return "Tak";
            }
            else if (propertyValue is bool?)
            {
                if ((propertyValue as bool?).Value == false)
                    return "Nie";
                return "Tak";
            }
            else return propertyValue.ToString();
        }

        /// <summary>
        /// Chooses the label for a property. An entry of DataFramework.EwidStatParameterList
        /// overrides the plain property name when both its table and its field match. Null inputs
        /// give an empty label.
        /// </summary>
        private static string GetPropertyName(PropertyInfo entityProperty, StandardPersistentEntity searchClass)
        {
            if (entityProperty == null || searchClass == null)
                return String.Empty;

            // Without the parameter list, every label is the bare property name.
            if (DataFramework.EwidStatParameterList != null)
            {
                // Entries are checked in list order and the first match wins. Table names are
                // compared case-insensitively, and entries for the BSISElement table also apply to
                // any subclass of BSISElement.
                foreach (EwidStatParameter statParameter in DataFramework.EwidStatParameterList)
                {
                    //Porównanie elementu klasy oraz nazwy tabeli
                    if (statParameter.DbTableName.ToLower().Equals(searchClass.GetDBTableName().ToLower()) //Operacje bezpośrednio na klasie
                        || (searchClass.GetType().IsSubclassOf(typeof(BSISElement)) && statParameter.DbTableName.ToLower().Equals(new BSISElement().GetDBTableName().ToLower()))) //Operacje realizowane na klasie, która dziedziczy po BSISElement
                    {
                        //Kontrola, czy w wyniku danej operacji zmieniana była referencja, czy właściwość
                        if (entityProperty.Name.ToLower().Equals(statParameter.ClassFieldName.ToLower())
                            || (entityProperty.Name + "Id").ToLower().Equals(statParameter.ClassFieldName.ToLower()))
                            return statParameter.UserName;
                    }
                }
            }

            // No matching entry, so the reflected property name is used as is.
            return entityProperty.Name;
        }
    }
}
