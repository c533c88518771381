/*
 * Declares the EWID statistics service contract: listing the available statistic parameters and
 * counting Meldunek records that match an EwidStatFilterLogic filter.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Filters.EwidStat;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Services.Facade.EwidStat
{
    public interface IEwidStatService
        : IGenericBusinessService<ISharedServicesFactory>
    {
        List<EwidStatParameter> GetEwidStatParameterList();
        int CountMeldunekByFilter(EwidStatFilterLogic ewidStatFilter);
    }
}
