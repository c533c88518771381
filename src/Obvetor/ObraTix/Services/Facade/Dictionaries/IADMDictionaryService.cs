/*
 * Declares lookups over ADM entries: children at a given ADMLevel, all children, countries, name
 * search with optional maximum level, sorting and similarity flags, lookup by id, and a long-keyed
 * map of ArrayLists for OUs.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Collections;
using System.Collections.Generic;

namespace Obvetor.ObraTix.Services.Facade.Dictionaries
{
    public interface IADMDictionaryService : IGenericBusinessService<ISharedServicesFactory>
    {

        List<ADM> GetChildren(ADM parent, ADMLevel childLevel);

        List<ADM> GetAllChildren(ADM parent, ADMLevel childLevel);

        List<ADM> GetCountries();

        List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar);

        List<ADM> GetByName(string name, ADMLevel? maxLevel);

        ADM GetByID(long id);

        Dictionary<long, ArrayList> GetOUsWithADM();
    }

}
