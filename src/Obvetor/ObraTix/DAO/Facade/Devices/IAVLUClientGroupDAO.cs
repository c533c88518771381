using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO for IAVLUClientGroup
    /// </summary>
    public interface IAVLUClientGroupDAO : IGenericDAO<AVLUClientGroup>, System.ICloneable
    {
        /// <summary>
        /// Metoda zwraca listę powiązań klientów z grupą klientów.
        /// </summary>
        /// <param name="avluClientGroup">Obiekt grupy klientów usługi AVLU</param>
        /// <returns>Lista powiązań klientów usług AVLU z grupami klientów</returns>
        List<AVLUClient2ClientGroup> GetClient2GroupList(AVLUClientGroup avluClientGroup);
    }
}
