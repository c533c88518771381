using System;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO of DDDSOElementRecording records.
    /// </summary>
    public interface IDDDSOElementRecordingDAO : IGenericDAO<DDDSOElementRecording>, System.ICloneable
    {
    }
}
