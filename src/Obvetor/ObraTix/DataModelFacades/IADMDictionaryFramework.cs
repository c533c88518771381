using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Interfejs dostępu do słownika ADM
    /// </summary>
    public interface IADMDictionaryFramework
    {
        /// <summary>
        /// Sprawdza nieprzerwaność powiatówów i gmin (ADM level 5,4) w danej gałęzi ADM
        /// </summary>
        bool CheckADMBranchForOUs(ADM rootADM, bool aliveValuesOnly, List<OrganizationUnitTypes> excludeTypes, bool onlyPSP);
        /// <summary>
        /// Wczytanie listy ADM dzieci zadanego parent id i dostępnego poziomu
        /// </summary>
        /// <param name="parent">rodzic</param>
        /// <param name="childLevel">poziom dzieci</param>
        /// <returns>lista ADM</returns>
        List<ADM> GetChildren(ADM parent, ADMLevel childLevel);
        /// <summary>
        /// Wczytanie listy bezpośrednio podległych ADM dzieci
        /// </summary>
        /// <param name="parent">rodzic</param>
        /// <returns>lista ADM</returns>
        List<ADM> GetChildren(ADM parent);
        /// <summary>
        /// Metoda pobiera podległe wartości ADM ze wszystkich poziomów
        /// </summary>
        List<ADM> GetAllChildren(ADM parent);
        /// <summary>
        /// Metoda pobiera podległe wartości ADM ze wskazanych poziomu
        /// </summary>
        /// <param name="parent">ADM nadrzędny</param>
        /// <param name="childLevel">poziom ADM chlid</param>
        List<ADM> GetAllChildren(ADM parent, ADMLevel childLevel);
        /// <summary>
        /// Wczytanie ADM parenta wskazanego ADM child dla wskazanego poziomu
        /// </summary>
        /// <param name="child">zadany ADM</param>
        /// <param name="parentLevel">poziom parenta</param>
        /// <returns>ADM</returns>
        ADM GetParent(ADM child, ADMLevel parentLevel);

        /// <summary>
        /// Wczytanie listy krajów
        /// </summary>
        /// <returns>lista ADM</returns>
        List<ADM> GetCountries();        

        /// <summary>
        /// Metoda odczytuje dane ADM o wskazanym id
        /// </summary>
        /// <param name="admId">identyfikator ADM</param>
        /// <returns>ADM</returns>
        ADM GetADM(long admId);

        /// <summary>
        /// Metoda odczytuje ADMy w wskazanym poziomie zawierające w sobie podaną frazę
        /// </summary>
        /// <param name="name">fraza</param>
        /// <param name="maxLevel">poziom ADM</param>
        /// <returns>Lista ADM</returns>
        List<ADM> GetByName(string name, ADMLevel? maxLevel);

        /// <summary>
        /// Metoda odczytuje ADMy w wskazanym poziomie zawierające w sobie podaną frazę
        /// </summary>
        /// <param name="name">fraza</param>
        /// <param name="maxLevel">poziom ADM</param>
        /// <param name="sortByLevel">czy sortowac po poziomie</param>
	    /// <param name="similar">czy fraza ma zawierać się w danym ADMie czy odwrotnie</param>
        /// <returns>Lista ADM</returns>
        List<ADM> GetByName(string name, ADMLevel? maxLevel, bool sortByLevel, bool similar);

        /// <summary>
        /// Metoda zwalnia podpięte zasoby
        /// </summary>
        void Kill();

        /// <summary>
        /// Metoda czyści cache OU na backoffice.
        /// </summary>
        void ClearOUMiniCache();

        /// <summary>
        /// Metoda aktualizuje element ADM o wskazanym id
        /// </summary>
        /// <param name="admId">identyfikator ADM</param>
        void UpdateADMElement(long admId);
    }
}
