using System;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Facade.EWID
{
    /// <summary>
    /// DAO for IMeldunekBase
    /// </summary>
    public interface IMeldunekBaseDAO : IGenericDAO<MeldunekBase>, System.ICloneable
    {
        /// <summary>
        /// Metoda ustawia w obiekcie Meldunek informacje o stanie przyjecia
        /// przez SWD od strony podmiotu
        /// </summary>
        /// <param name="meldunek">Obiekt meldunku</param>
        void ReadAcceptState(MeldunekBase meldunek);
    }
}
