using System;
using System.Collections.Generic;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Interfejs wymagany przez wszystkie certyfikaty
    /// </summary>
    public interface ICertificate
    {
        /// <summary>
        /// ID konkretnego certyfikatu
        /// </summary>
        long CertID
        {
            // CertID identifies this particular certificate, while ID identifies the licensed
            // application or module.
            get;
        }

        /// <summary>
        /// ID aplikacji/modułu/parametru/(innego stanowiska - możliwe w przyszłości)
        /// </summary>
        long ID
        {
            get;
        }

        /// <summary>
        /// Nazwa aplikacji/modułu/parametru/(innego stanowiska - możliwe w przyszłości)
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Krótki opis certyfikowanego produktu
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// Minimalna wersja aplikacji/modułu dla którego obowiązuje certyfikat
        /// </summary>
        string MinVersion
        {
            get;
        }

        /// <summary>
        /// Maksymalna wersja aplikacji/modułu dla którego obowiązuje certyfikat
        /// </summary>
        string MaxVersion
        {
            get;
        }

        /// <summary>
        /// Data graniczna, od której obowiązuje certyfikat
        /// </summary>
        DateTime LicenceStart
        {
            get;
        }

        /// <summary>
        /// Data graniczna, do której obowiązuje certyfikat
        /// </summary>
        DateTime LicenceEnd
        {
            get;
        }

        /// <summary>
        /// Data graniczna aktualizacji
        /// </summary>
        DateTime UpgradeEnd
        {
            get;
        }

        /// <summary>
        /// Numer faktury, którą klient zapłacił za daną aplikację
        /// </summary>
        string InvoiceNumber
        {
            get;
        }

        /// <summary>
        /// Data faktury, którą klient zapłacił za daną aplikację
        /// </summary>
        DateTime InvoiceIssueDate
        {
            get;
        }

        /// <summary>
        /// ID klienta, do którego należy cretyfikat
        /// </summary>
        long CustomerId
        {
            get;
        }

        /// <summary>
        /// Parametry aplikacji dla certyfikowanej aplikacji
        /// </summary>
        List<ICertParam> CertParams
        {
            get;
        }

        /// <summary>
        /// Dla certyfikowanej aplikacji, lista stanowisk, na których może działać aplikacja
        /// </summary>
        List<ICertStand> CertStands
        {
            get;
        }

        /// <summary>
        /// Metoda określa czy aktualny czas jest zgodny z zakresem certyfikatu
        /// </summary>
        /// <param name="current">Aktualny czas</param>
        /// <returns></returns>
        bool AccordsToDate(DateTime current);

        /// <summary>
        /// Metoda określa czy podana wersja aplikacji/modułu/parametru/(i innego stanowiska) jest
        /// zgodna z zakresem certyfikatu
        /// </summary>
        /// <param name="version">Wersja do sprawdzenia</param>
        /// <returns></returns>
        bool AccordsToVersion(string version);

        /// <summary>
        /// Zwraca reprezentację certyfikatu w postaci węzła drzewa XML
        /// </summary>
        /// <returns></returns>
        XmlNode ToXmlNode(XmlDocument doc);

        /// <summary>
        /// Zwraca reprezentację certyfikatu w postaci elementu dokumentu XML
        /// </summary>
        /// <returns></returns>
        XmlElement ToXmlElement(XmlDocument doc);
    }
}
