using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.KOG
{
    /// <summary>
    /// DAO for KOG2URILink (implemented by KOG2URILinkDAOImpl).
    /// </summary>
    public interface IKOG2URILinkDAO : IGenericDAO<KOG2URILink>, System.ICloneable
    {
    }
}
