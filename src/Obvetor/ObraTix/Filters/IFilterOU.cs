/*
 * Filter over organization units, built by adding or removing units or their ids.
 */
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Filters
{
    public interface IFilterOU : IFilter
    {
        void Add(OrganizationUnit value);
        void Remove(OrganizationUnit value);
        void Add(long idOU);
    }
}
