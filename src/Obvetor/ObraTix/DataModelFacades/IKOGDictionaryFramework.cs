using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix.DataModelFacades
{
    ///<summary>
    /// Interfejs szkieletu dostępu do słownika KOG
    /// </summary>
    public interface IKOGDictionaryFramework
    {
        /// <summary>
        /// Drops the state held by this KOG framework. The Add, Update and Remove methods below
        /// only report that a KOG element with the given Id changed, so after Kill the instance
        /// must not be used for lookups or notifications.
        /// </summary>
        void Kill();
        /// <summary>
        /// Pobranie do edycji n-krotki KOGElementEnt reprezentującej element słownika KOG o podanym Id.
        /// </summary>
        /// <param name="kogId">Id pobieranej krotki do edycji</param>
        KOGElement GetKOGElementByIdEditable(long kogId);

        /// <summary>
        /// Pobranie n-krotki KOGElementEnt reprezentującej element słownika KOG o podanym Id.
        /// </summary>
        /// <param name="kogId">Id pobieranej krotki</param>
        KOGElement GetKOGElementById(long kogId);
        
        /// <summary>
        /// Pobranie listy n-krotek KOGElementEnt.
        /// </summary>
        /// <param name="admId">Id elementu o którym mają być pobrane wskazówki</param>
        List<KOGElement> GetKOGElementsByADMId(long admId);

        /// <summary>
        /// Pobranie listy n-krotek KOGElementEnt (rekurencyjnie).
        /// </summary>
        /// <param name="admId">Id elementu o którym mają być pobrane wskazówki</param>
        List<KOGElement> GetKOGElementsByADMIdRecurrent(long admId);
        
        /// <summary>
        /// Powiadomienie, że KOG o tym Id został dodany
        /// </summary>
        /// <param name="kogId">Id KOG</param>
        void AddKOGElement(long kogId);
        
        /// <summary>
        /// Powiadomienie, że KOG o tym Id został zmieniony
        /// </summary>
        /// <param name="kogId">Id KOG</param>
        void UpdateKOGElement(long kogId);

        /// <summary>
        /// Powiadomienie, że KOG o tym Id został usunięty
        /// </summary>
        /// <param name="kogId">Id KOG</param>
        void RemoveKOGElement(long kogId);
    }
}
