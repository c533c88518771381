using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.KOG
{
    /// <summary>
    /// DAO for KOG2ResponsibleObject (implemented by KOG2ResponsibleObjectDAOImpl).
    /// </summary>
    public interface IKOG2ResponsibleObjectDAO : IGenericDAO<KOG2ResponsibleObject>, System.ICloneable
    {
    }
}
