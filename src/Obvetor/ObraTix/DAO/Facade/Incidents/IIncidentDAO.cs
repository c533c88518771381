using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for IIncident
    /// </summary>
    public interface IIncidentDAO : IGenericDAO<Incident>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje zestaw specyficznych atrybutów lokalnych podmiotu AVLU dla zdarzenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Obiekt IncidentLocalAttributes</returns>
        IncidentLocalAttributes GetLocalAttributes(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę wezwań zdarzenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista wezwań zgłoszenia</returns>
        List<DispatchRequest> GetDispatchRequestList(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę obiektów powiązań zdarzenia z wpisami
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista powiązań zgłoszenia z wpisami</returns>
        List<Incident2Notice> GetIncident2NoticeList(Incident incident);
        /// <summary>
        /// Reads the notices themselves, where GetIncident2NoticeList returns only the link
        /// objects. Use this when the notice data is needed; use the link list when the link's own
        /// fields matter. GetMainNotice returns a single notice instead of a list.
        /// </summary>
        List<Notice> GetNoticeList(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę flag przypisanych do zgłoszenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista flag</returns>
        List<IncidentFlag> GetIncidentFlagList(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę skierowań zgłoszenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista skierowań zgłoszenia</returns>
        List<Dispatch> GetDispatchList(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę BSIS zaangażowanych w realizację zgłoszenia z poziomu skierowań.
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista BSIS zaangażowanych w realizację zgłoszenia</returns>
        List<DispatchedBSIS> GetDispatchedBSISList(Incident incident);
        /// <summary>
        /// Companion to GetDispatchedBSISList with the same return type, restricted to the BSIS
        /// marked as main. Callers that need every involved BSIS must use GetDispatchedBSISList,
        /// since this list can be shorter. Both take the incident as the starting point, not a
        /// single dispatch; for one dispatch use IDispatchDAO.GetDispatchedBSISList.
        /// </summary>
        List<DispatchedBSIS> GetDispatchedMainBSISList(Incident incident);
        /// <summary>
        /// Metoda wczytuje listę zespołów zaangażowanych w realizację zgłoszenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista zespołów</returns>
        List<DispatchedCrew> GetDispatchedCrewList(Incident incident);
        /// <summary>
        /// Metoda wczytuje dziennik zdarzenia
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista sekcji dziennika z obiektami event</returns>
        List<IncidentDiary> GetIncidentDiaryList(Incident incident);
        /// <summary>
        /// Metoda wczytuje zestaw zdarzeń grupujących
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Zestaw obiektów IncidentLocalGrouping</returns>
        List<IncidentLocalGrouping> GetIncidentLocalGroupingList(Incident incident);
        /// <summary>
        /// Metoda wczytuje zbiór zdarzeń, które są integralną częścią bieżącego zdarzenia.
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Zbiór zdarzeń, które są integralną częścią bieżącego zdarzenia</returns>
        List<Incident> GetGroupedIncidentList(Incident incident);
        /// <summary>
        /// Pobiera informacje o widoczności zdarzenia
        /// </summary>
        /// <param name="incident">Zdarzenie</param>
        /// <returns>Lista obiektów widoczności</returns>
        List<IncidentVisibility> GetIncidentVisibilityList(Incident incident);
        /// <summary>
        /// Pobiera listę powiązań zdarzenia z innymi zdarzeniami.
        /// </summary>
        /// <param name="incident">Zdarzenie</param>
        /// <returns>Lista powiązań.</returns>
        List<IncidentLink> GetIncidentLinkList(Incident incident);
        /// <summary>
        /// Pobiera listę składowanych linków internetowych
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia</param>
        /// <returns>Lista składowanych linków internetowych</returns>
        List<Obvetor.ObraTix.Model.Entities.Main.URILink> GetURILinksList(Incident incident);
        /// <summary>
        /// Metoda służąca do wczytania połączonych zdarzeń nadrzędnego.
        /// </summary>
        /// <param name="incident">Obiekt zgłoszenia.</param>
        /// <returns>Lista zdarzeń</returns>
        List<Incident> GetCombinedIncidents(Incident incident);
        /// <summary>
        /// Oznacza wezwanie na zdarzeniu jako 'obsłużone'
        /// </summary>
        /// <param name="request">Wezwanie</param>
        void SetDispatchRequestHandled(DispatchRequest request);
        /// <summary>
        /// Pobranie głównego wpisu dla zdarzenia.
        /// </summary>
        /// <param name="incident">Zdarzenie</param>
        /// <returns>Główny wpis zdarzenia.</returns>
        Notice GetMainNotice(Incident incident);
    }
}
