using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.KOG
{
    /// <summary>
    /// DAO for KOG2Flag (implemented by KOG2FlagDAOImpl).
    /// </summary>
    public interface IKOG2FlagDAO : IGenericDAO<KOG2Flag>, System.ICloneable
    {
    }
}
