using System.Collections.Generic;

namespace Obvetor.ObraTix.Services.Facade.Incidents
{
    /// <summary>
    /// The incident registry's settings: the configuration of the availability count table (each
    /// key - a counted column, the vehicles, the days, the unit - with its ids).
    /// </summary>
    public interface IIncidentRegistryService : IGenericBusinessService<ISharedServicesFactory>
    {
        /// <summary>Replaces the given keys' ids and the refresh time (minutes) of the table.</summary>
        void SaveAvailabilityTableConfiguration(Dictionary<string, List<long>> configuration, int refreshMinutes);

        /// <summary>Every stored key with its ids, in their saved order.</summary>
        Dictionary<string, List<long>> GetAvailabilityTableConfiguration();
    }
}
