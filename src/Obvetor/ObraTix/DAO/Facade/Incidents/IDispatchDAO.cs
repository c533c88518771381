using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for IDispatch
    /// </summary>
    public interface IDispatchDAO : IGenericDAO<Dispatch>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę zdarzeń skierowania
        /// </summary>
        /// <param name="dispatch">Obiekt skierowania</param>
        /// <returns>Lista zdarzeń skierowania</returns>
        List<DispatchEvent> GetDispatchEventList(Dispatch dispatch);
        /// <summary>
        /// Reads the BSIS assigned to this one dispatch; the same method on IIncidentDAO collects
        /// them across all dispatches of an incident.
        /// </summary>
        List<DispatchedBSIS> GetDispatchedBSISList(Dispatch dispatch);
        /// <summary>
        /// Reads the crews assigned to this one dispatch; IIncidentDAO.GetDispatchedCrewList gives
        /// the incident-wide list.
        /// </summary>
        List<DispatchedCrew> GetDispatchedCrewList(Dispatch dispatch);
    }
}
