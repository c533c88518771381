using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO for IAVLUClient
    /// </summary>
    public interface IAVLUClientDAO : IGenericDAO<AVLUClient>, System.ICloneable
    {
        /// <summary>
        /// Metoda zwraca listę urządzeń do których klient ma uprawnienia.
        /// </summary>
        /// <param name="avluClient">Obiekt klienta usługi AVLU</param>
        /// <returns>Lista urządzeń</returns>
        List<AVLUClientDevice> GetDeviceList(AVLUClient avluClient);
        /// <summary>
        /// Metoda zwraca listę serwisów usług AVLU na które klient ma uprawnienia.
        /// </summary>
        /// <param name="avluClient">Obiekt klienta usługi AVLU</param>
        /// <returns>Lista uprawnień klienta usługi AVLU do wezwań dla podmiotów</returns>
        List<AVLUClientACL> GetAclList(AVLUClient avluClient);
        /// <summary>
        /// Metoda zwraca listę grup klientów usług AVLU do których należy klient.
        /// </summary>
        /// <param name="avluClient">Obiekt klienta usługi AVLU</param>
        /// <returns>Lista grup klientów usługi AVLU do których należy klient</returns>
        List<AVLUClient2ClientGroup> GetClient2GroupList(AVLUClient avluClient);
    }
}
