using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO of MeldunekKierDz records.
    /// </summary>
    public interface IMeldunekKierDzDAO : IGenericDAO<MeldunekKierDz>, System.ICloneable
    {
    }
}
