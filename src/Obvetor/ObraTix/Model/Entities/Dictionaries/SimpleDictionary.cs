/*
 * Concrete dictionary whose grouping parent, values and child dictionaries are fetched through the
 * dictionary framework by id on every property read. Results are not cached and reflect whatever
 * the framework returns at that moment.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    public class SimpleDictionary : AbstractGenericDictionary<SimpleDictionary, AbstractSimpleDictionaryValue>
	{
        public override SimpleDictionary GroupingDictionary
        {
            get 
            {
                // Without a grouping id there is no lookup and null is returned.
                if (this.GroupingDictionaryId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetDictionaryById(this.GroupingDictionaryId.Value);
                }
                return null;
            }
        }

        public override List<AbstractSimpleDictionaryValue> ValueList
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId(this.Id);
            }
        }

		public override List<SimpleDictionary> DictionaryList
		{
			get
			{
                return DataFramework.GenericDictionaryFramework.GetDictionariesByParentId(this.Id);
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            SimpleDictionary retVal = new SimpleDictionary();
            base.CloneDictionary(retVal, readOnly);
            return retVal;
        }
	}
}
