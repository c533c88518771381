using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO dla INotice
    /// </summary>
    public interface INoticeDAO : IGenericDAO<Notice>, System.ICloneable
    {
        /// <summary>
        /// Metoda pobierająca listę powiązań 'zdarzenie 2 wpis'.
        /// </summary>
        /// <param name="notice">Wpis.</param>
        /// <returns>Lista powiązań 'zdarzenie 2 wpis'.</returns>
        List<Incident2Notice> GetIncident2NoticeList(Notice notice);
        /// <summary>
        /// Pobranie listy zdarzeń dla wpisu
        /// </summary>
        /// <param name="notice">Wpis</param>
        /// <returns>Lista zdarzeń</returns>
        List<Incident> GetIncidentList(Notice notice);
        /// <summary>
        /// Metoda wczytuje obiekt z informacjami o powiadamianej służbie
        /// </summary>
        /// <param name="notice">Obiekt wpisu</param>
        /// <returns>Obiekt z informacją o powiadamianej służbie</returns>
        List<NoticeInformedService> GetNoticeInformedServiceList(Notice notice);
        /// <summary>
        /// Metoda wczytuje listę z informacjami o czynnościach wykonanych w ramach przyjmowania zgłoszenia
        /// </summary>
        /// <param name="notice">Obiekt wpisu</param>
        /// <returns>Lista z czynnościami, które miały miejsce w ramach przyjmowania zgłoszenia</returns>
        List<NoticeRecording> GetNoticeRecordingList(Notice notice);
        /// <summary>
        /// Reads the link objects between the notice and its recordings, where
        /// GetNoticeRecordingList returns the recordings themselves.
        /// </summary>
        List<Notice2NoticeRecording> GetNotice2NoticeRecordingList(Notice notice);
    }
}
