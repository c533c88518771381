using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of MeldunekOpis records.
    /// </summary>
    public interface IMeldunekOpisDAO : IGenericDAO<MeldunekOpis>, System.ICloneable
    {
    }
}
