using System;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Abstract.Incidents;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Interfejs pobrania dostępu do DataModeli usług DAO
    /// </summary>
    public interface IBaseServicesFactory
    {
        /// <summary>
        /// Metoda pobiera aktualny czas serwera bazy danych
        /// </summary>
        /// <returns>Aktualny czas serwera bazy danych (uwzględnia style i strefę czasową)</returns>
        DateTime GetBusinessTime();
    }
}
