using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Interfejs dla stanowiska licencjonowanego
    /// </summary>
    public interface ICertStand
    {
        /// <summary>
        /// ID stanowiska (-1 nie określono id z repozytorium)
        /// </summary>
        long ID
        {
            // A value of -1 means the stand has no ID assigned from the repository.
            get;
        }

        /// <summary>
        /// Nazwa komputera z perspektywy systemu operacyjnego | nazwa stanowiska w aplikacji
        /// </summary>
        string PCName
        {
            get;
        }

        /// <summary>
        /// Nazwa komputera z perspektywy użytkownika
        /// </summary>
        string PCUserFriendlyName
        {
            get;
        }

        /// <summary>
        /// ID fizycznie istniejącego stanowiska
        /// </summary>
        string MachineId
        {
            get;
        }

        /// <summary>
        /// Zwraca reprezentację XML obiektu
        /// </summary>
        /// <param name="doc">Dokument do którego ma być dodany nowy węzeł</param>
        /// <returns></returns>
        XmlElement ToXMLElement(XmlDocument doc);
    }
}
