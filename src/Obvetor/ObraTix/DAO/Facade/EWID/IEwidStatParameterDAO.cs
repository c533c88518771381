using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of EwidStatParameter records.
    /// </summary>
    public interface IEwidStatParameterDAO : IGenericDAO<EwidStatParameter>, System.ICloneable
    {
    }
}
