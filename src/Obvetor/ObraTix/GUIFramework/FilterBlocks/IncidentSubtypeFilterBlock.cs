using System.Collections.Generic;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Filter block listing incident subtypes as check boxes (written from the map's incident filter page,
    /// after IncidentFlagsFilterBlock).
    /// </summary>
    public class IncidentSubtypeFilterBlock : CheckedListFilterBlock
    {
        ///<summary>
        /// Loads data into control
        /// </summary>
        public void LoadData()
        {
            List<AbstractSimpleDictionaryValue> data = GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_INCIDENT_SUBTYPE);
            LoadData(data, "Id", "Name", true);
        }
    }
}
