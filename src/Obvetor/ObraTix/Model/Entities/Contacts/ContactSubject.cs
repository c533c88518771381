namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    /// <summary>
    /// Obiekt kontaktu
    /// </summary>
    public enum ContactObjectKinds : byte
    {
        /// <summary>
        /// Osoba
        /// </summary>
        [Extensions.EnumDescription("Osoba")]
        Person = 0,
        /// <summary>
        /// Instytucja
        /// </summary>
        [Extensions.EnumDescription("Instytucja")]
        Institution = 1,
        /// <summary>
        /// Inny
        /// </summary>
        [Extensions.EnumDescription("Inne")]
        Other = 2,

    }

    /// <summary>
    /// Rodzaj kontaktu
    /// </summary>
    public enum ContactType : long
    {
        /// <summary>
        /// Telefon
        /// </summary>
        Phone = 1004100001,
        /// <summary>
        /// Komórka
        /// </summary>
        Mobile = 1014100001,
        /// <summary>
        /// Email
        /// </summary>
        Email = 1024100001,
        /// <summary>
        /// Strona WWW
        /// </summary>
        WebSite = 1034100001,
        /// <summary>
        /// Adres
        /// </summary>
        Address = 1044100001,
        /// <summary>
        /// Kod tekstowy DSP
        /// </summary>
        DSP = 1704100001
    }

    /// <summary>
    /// Rodzaj kontaktu
    /// </summary>
    public enum ContactSubType : long
    {
        /// <summary>
        /// Stanowisko kierowania
        /// </summary>
        [Extensions.EnumDescription("Stanowisko kierowania")]
        ManagamentStation = 1054100001,
        /// <summary>
        /// Fax
        /// </summary>
        [Extensions.EnumDescription("Fax")]
        Fax = 1074100001,
        /// <summary>
        /// MSW
        /// </summary>
        [Extensions.EnumDescription("MSW")]
        MSW = 1084100001,
        /// <summary>
        /// Centrala
        /// </summary>
        [Extensions.EnumDescription("Centrala")]
        Central = 1114100001,
        /// <summary>
        /// Telefon stacjonarny domowy
        /// </summary>
        [Extensions.EnumDescription("Telefon stacjonarny domowy")]
        PhonePrivate = 1144100001,
        /// <summary>
        /// Telefon stacjonarny alarmowy
        /// </summary>
        [Extensions.EnumDescription("Telefon stacjonarny alarmowy")]
        PhoneAlarm = 1154100001,
        /// <summary>
        /// Telefon stacjonarny służbowy
        /// </summary>
        [Extensions.EnumDescription("Telefon stacjonarny służbowy")]
        PhoneJob = 1164100001,
        /// <summary>
        /// Telefon komórkowy prywatny
        /// </summary>
        [Extensions.EnumDescription("Telefon komórkowy prywatny")]
        MobilePrivate = 1174100001,
        /// <summary>
        /// Telefon komórkowy służbowy
        /// </summary>
        [Extensions.EnumDescription("Telefon komórkowy służbowy")]
        MobileJob = 1184100001,
        /// <summary>
        /// Email prywatny
        /// </summary>
        [Extensions.EnumDescription("Prywatny e-mail")]
        EmailPrivate = 1194100001,
        /// <summary>
        /// Email służbowy
        /// </summary>
        [Extensions.EnumDescription("Służbowy e-mail")]
        EmailJob = 1204100001,
        /// <summary>
        /// Adres zamieszkania
        /// </summary>
        [Extensions.EnumDescription("Adres zamieszkania")]
        AddressPrivate = 1214100001,
        /// <summary>
        /// Adres instytucji
        /// </summary>
        [Extensions.EnumDescription("Adres instytucji")]
        AddressInstitution = 1224100001,
        /// <summary>
        /// Adres służbowej strony WWW
        /// </summary>
        [Extensions.EnumDescription("Służbowa strona WWW")]
        WebSiteJob = 1274100001,
        /// <summary>
        /// Testowy kod DSP
        /// </summary>
        [Extensions.EnumDescription("Testowy kod DSP")]
        DSPTest = 1714100001,
        /// <summary>
        /// Alarmowy kod DSP
        /// </summary>
        [Extensions.EnumDescription("Alarmowy kod DSP")]
        DSPAlarm = 1724100001,
        /// <summary>
        /// Adres zatrudnienia
        /// </summary>
        [Extensions.EnumDescription("Adres zatrudnienia")]
        AddressJob = 3034100001,
    }

    /// <summary>
    /// Kontaktowe grupy specjalne
    /// </summary>
    public enum ContactSpecialGroup : long
	{
		/// <summary>
		/// Grupa specjalna: VIP
		/// </summary>
        [Extensions.EnumDescription("Grupa specjalna: \"VIP\"")]
		VIP = 6524100001,
		/// <summary>
		/// Grupa specjalna: Złoty
		/// </summary>
        [Extensions.EnumDescription("Grupa specjalna: \"Złoty\"")]
		Gold = 6534100001,
		/// <summary>
		/// Grupa specjalna: Srebrny
		/// </summary>
        [Extensions.EnumDescription("Grupa specjalna: \"Srebrny\"")]
		Silver = 6544100001,
		/// <summary>
		/// Grupa specjalna: Czarny
		/// </summary>
        [Extensions.EnumDescription("Grupa specjalna: \"Czarny\"")]
		Black = 6554100001,
    }

}
