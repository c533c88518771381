using System;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for IADM
    /// </summary>
    public interface IADMDictionaryDAO : IGenericDAO<ADM>, System.ICloneable
    {
        /// <summary>
        /// Wyszukanie wszystkich wariantów nazw wartości ADM.
        /// </summary>
        /// <param name="adm">ADM</param>
        /// <returns>1 wariant nazwy: Polska, Dolny Śląsk, powiat wrocławski, gmina Kobierzyce; 2 warianty nazwy: powiat wrocławski, gmina Kobierzyce</returns>
        string GetName(ADM adm);
        /// <summary>
        /// Wyszukanie lokalnych współrzędnych wartości ADM.
        /// </summary>
        /// <param name="adm">ADM</param>
        /// <returns>lokalne współrzędne ADM</returns>
        ADMLocalCoordinates GetLocalCoordinates(ADM adm);
    }
}
