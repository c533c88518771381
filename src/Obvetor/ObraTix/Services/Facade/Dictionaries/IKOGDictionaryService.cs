/*
 * Declares lookups of KOGElement records by their own id, by ADM id, and through
 * GetKOGElementsByADMIdRecurrent.
 */
using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;

namespace Obvetor.ObraTix.Services.Facade.Dictionaries
{
    public interface IKOGDictionaryService : IGenericBusinessService<ISharedServicesFactory>
    {

        KOGElement GetKOGElementById(long kogId);

        List<KOGElement> GetKOGElementsByADMId(long admId);

        List<KOGElement> GetKOGElementsByADMIdRecurrent(long admId);

    }

}
