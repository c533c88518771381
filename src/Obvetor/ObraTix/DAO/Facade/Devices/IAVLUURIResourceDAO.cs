using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade.Devices
{
    /// <summary>
    /// DAO for IAVLUURIResource
    /// </summary>
    public interface IAVLUURIResourceDAO : IGenericDAO<AVLUURIResource>, System.ICloneable
    {
        /// <summary>
        /// Metoda zwraca listę powiązań zasobu URI z protokołem dostępowym, którym się posługuje.
        /// </summary>
        /// <param name="avluURIResource">Zasób URI z protokołem dostępowym, którym się posługuje</param>
        /// <returns>Lista powiązań</returns>
        List<AVLUURIResource2AccessProtocol> GetURIResource2AccessProtocolList(AVLUURIResource avluURIResource);
        /// <summary>
        /// Metoda zwraca listę możliwych protokołów dostępowych dla zasobu URI.
        /// </summary>        
        /// <param name="avluURIResource">Zasób URI z dostępnymi protokołami dostępowymi</param>        
        /// <returns>Lista możliwych do użycia protokołów dostępowych</returns>
        List<AVLUURIAccessProtocol> GetURIAccessProtocolList(AVLUURIResource avluURIResource);
    }
}
