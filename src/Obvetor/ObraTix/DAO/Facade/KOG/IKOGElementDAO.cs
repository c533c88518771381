using System;
using System.Data;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix.DAO.Facade.KOG
{
    /// <summary>
    /// DAO for IKOGElement
    /// </summary>
    public interface IKOGElementDAO : IGenericDAO<KOGElement>, System.ICloneable
    {
        /// <summary>
        /// Deletes the element together with its contact object, unlike the plain generic delete.
        /// Returns a bool reporting the outcome.
        /// </summary>
        bool DeleteWithContactObject(KOGElement o);
        /// <summary>
        /// Same as the overload above, but runs inside the caller's transaction, so the deletion
        /// commits or rolls back with the caller's other work.
        /// </summary>
        bool DeleteWithContactObject(KOGElement o, IDbTransaction transaction);
        /// <summary>
        /// Reads the synonyms recorded for the given KOG element.
        /// </summary>
        List<KOGSynonym> GetSynonymsList(KOGElement kog);
        /// <summary>
        /// Returns the KOG2Flag link objects; GetFlagsList returns the flag dictionary values
        /// themselves.
        /// </summary>
        List<KOG2Flag> GetKOG2FlagsList(KOGElement kog);
        /// <summary>
        /// Flags come back typed as AbstractSimpleDictionaryValue, the same base type that
        /// ISimpleDictionaryValueDAO handles.
        /// </summary>
        List<Obvetor.ObraTix.Model.Abstract.Dictionaries.AbstractSimpleDictionaryValue> GetFlagsList(KOGElement kog);
        /// <summary>
        /// Pobiera listę obiektów powiązań 'KOGElement 2 URILink'.
        /// </summary>
        /// <param name="kog">Obiekt KOG.</param>
        /// <returns>Lista obiektów powiązań 'KOGElement 2 URILink'.</returns>
        List<KOG2URILink> GetKOG2URILinksList(KOGElement kog);
        /// <summary>
        /// Pobiera listę powiązań obiektów z linkami.
        /// </summary>
        /// <param name="kog">Obiekt KOG.</param>
        /// <returns>Lista powiązań.</returns>
        List<Obvetor.ObraTix.Model.Entities.Main.URILink> GetURILinksList(KOGElement kog);
        /// <summary>
        /// Pobranie powiązań KOG2ResponsibleObject dla KOG.
        /// </summary>
        /// <param name="kog">Element typu KOG.</param>
        /// <returns>Lista powiązań KOG2ResponsibleObject.</returns>
        List<KOG2ResponsibleObject> GetKOG2ResponsibleList(KOGElement kog);
        /// <summary>
        /// Metoda pobiera listę obiektów dla usługi KOG.
        /// </summary>        
        /// <param name="kog">Obiekt KOG.</param>
        /// <returns>Lista obiektów dla usługi KOG.</returns>
        List<Obvetor.ObraTix.Model.Entities.Contacts.ContactObject> GetResponsibleList(KOGElement kog);
    }
}
