using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for IIncidentDealingProcedure
    /// </summary>
    public interface IIncidentDealingProcedureDAO : IGenericDAO<IncidentDealingProcedure>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę obiektów imformujących o dzieciach procedury prowadzenia akcji
        /// </summary>
        /// <param name="incidentDealingProcedure">Obiekt procedury prowadzenia akcji</param>
        /// <returns>Zbiór dzieci procedury prowadzenia akcji</returns>
        List<IncidentDealingProcedure> GetChildrenList(IncidentDealingProcedure incidentDealingProcedure);
    }
}
