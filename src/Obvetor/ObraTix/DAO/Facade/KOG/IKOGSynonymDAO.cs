using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.KOG
{
    /// <summary>
    /// DAO for KOGSynonym (implemented by KOGSynonymDAOImpl).
    /// </summary>
    public interface IKOGSynonymDAO : IGenericDAO<KOGSynonym>, System.ICloneable
    {
    }
}
