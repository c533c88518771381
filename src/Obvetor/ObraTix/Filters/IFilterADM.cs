/*
 * Filter over ADM dictionary entries, built by adding or removing entries or ids.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Filters
{
    public interface IFilterADM : IFilter
    {
        void Add(ADM value);
        void Remove(ADM value);
        void Add(long idAdm);
    }
}
