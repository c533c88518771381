using Obvetor.ObraTix.Model.Entities.Main;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Main
{
    /// <summary>
    /// DAO for URILink (implemented by URILinkDAOImpl).
    /// </summary>
    public interface IURILinkDAO : IGenericDAO<URILink>, System.ICloneable
    {
    }
}
