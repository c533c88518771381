using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.DAO.Facade.Main
{
    /// <summary>
    /// DAO for IAgenda - a Calendar entry
    /// </summary>
    public interface IAgendaDAO : IGenericDAO<Agenda>, System.ICloneable
    {
        /// <summary>
        /// Returns the AgendaUriLink link objects, not the links.
        /// </summary>
        List<AgendaUriLink> GetAgendaUriLinksList(Agenda agenda);
        /// <summary>
        /// Returns the URILink objects themselves, where GetAgendaUriLinksList returns the link
        /// records.
        /// </summary>
        List<URILink> GetURILinksList(Agenda agenda);
    }
}
