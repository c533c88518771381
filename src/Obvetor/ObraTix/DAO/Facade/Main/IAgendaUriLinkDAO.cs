using Obvetor.ObraTix.Model.Entities.Main;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Main
{
    /// <summary>
    /// DAO for AgendaUriLink (implemented by AgendaUriLinkDAOImpl).
    /// </summary>
    public interface IAgendaUriLinkDAO : IGenericDAO<AgendaUriLink>, System.ICloneable
    {
    }
}
