using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO for IDDDSOElement
    /// </summary>
    public interface IDDDSOElementDAO : IGenericDAO<DDDSOElement>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę etykiet do DDDSO
        /// </summary>
        /// <param name="dddsoElement">Obiekt DDDSO</param>
        /// <returns>Lista obiektów enumeracji wypełnionych wartościami obiektów DDDSOElementLabel</returns>
        List<DDDSOElementLabel> GetElementLabelList(DDDSOElement dddsoElement);
        /// <summary>
        /// Metoda wczytuje listę zmian wykonanych na elemencie
        /// </summary>
        /// <param name="dddsoElement">Obiekt DDDSO</param>
        /// <returns>Lista obiektów enumeracji wypełnionych wartościami obiektów DDDSOElementRecording</returns>
        List<DDDSOElementRecording> GetElementRecordingList(DDDSOElement dddsoElement);
        /// <summary>
        /// Metoda wczytuje listę powiązań DDDSO
        /// </summary>
        /// <param name="dddsoElement">Obiekt DDDSO</param>
        /// <returns>Lista obiektów enumeracji wypełnionych wartościami obiektów DDDSOElementLink</returns>
        List<DDDSOElementLink> GetElementLinkList(DDDSOElement dddsoElement);
        /// <summary>
        /// Metoda pobiera listę zdarzeń utworzonych w systemie podmiotu AVLU dla stanowiska dyżurnego DDDSO
        /// </summary>
        /// <param name="ddsoElement">Stanowisko DDDSO</param>
        List<NoticeRecording> GetNoticeRecordingList(DDDSOElement ddsoElement);
    }
}
