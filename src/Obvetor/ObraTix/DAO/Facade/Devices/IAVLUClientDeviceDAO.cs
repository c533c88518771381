using System;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO for IAVLUClientDevice
    /// </summary>
    public interface IAVLUClientDeviceDAO : IGenericDAO<AVLUClientDevice>, System.ICloneable
    {
        /// <summary>
        /// Metoda ustawia wartości istotnych właściwości na podstawie wartości DeviceId.
        /// </summary>
        /// <param name="o">Obiekt klienta usługi AVLU.</param>
        /// <returns>
        /// True jeżeli dane zostaną odnalezione, w przeciwnym wypadku - false.
        /// </returns>
        bool ReadByDeviceId(AVLUClientDevice o);
    }
}
