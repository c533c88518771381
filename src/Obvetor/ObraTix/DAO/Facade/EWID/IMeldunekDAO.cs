using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO for IMeldunek
    /// </summary>
    public interface IMeldunekDAO : IGenericDAO<Meldunek>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje obiekt MeldunekOpis zawierający informacje o meldunku
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        /// <returns>Obiekt MeldunekOpis</returns>
        MeldunekOpis GetMeldunekOpis(Meldunek meldunek);
        /// <summary>
        /// Metoda wczytuje listę kontroli przeprowadzonych przez KM PSP
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        /// <returns>Lista obiektów MeldunekCheck</returns>
        List<MeldunekCheck> GetCheckList(Meldunek meldunek);
        /// <summary>
        /// Metoda wczytuje listę KDR/KDW dla zgłoszenia
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        /// <returns>Lista obiektów MeldunekKierDz</returns>
        List<MeldunekKierDz> GetKierDzList(Meldunek meldunek);
        /// <summary>
        /// Metoda wczytuje listę ONZ dla zgłoszenia
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        /// <returns>Lista obiektów MeldunekONZ</returns>
        List<MeldunekONZ> GetOnzList(Meldunek meldunek);
        /// <summary>
        /// Metoda wczytuje listę rannych dla zgłoszenia
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        /// <returns>Lista obiektów MeldunekRanni</returns>
        List<MeldunekRanni> GetRanniList(Meldunek meldunek);
        /// <summary>
        /// Metoda ustawia w obiekcie Meldunek informacje o stanie przyjecia
        /// przez SWD od strony podmiotu
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        void ReadAcceptState(Meldunek meldunek);
    }
}
