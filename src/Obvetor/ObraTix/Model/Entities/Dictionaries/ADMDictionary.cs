namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Obiekty miast z delegaturami: Alfabetycznie Kraków, Łódź, Poznań, Warszawa, Wrocław
    /// </summary>
    public enum ADMCitiesWithDelegates: long
    {
        /// <summary>
        /// Kraków
        /// </summary>
        [Extensions.EnumMunicipalityId(346067100001)]
        [Extensions.EnumDescription("Kraków")]
        KrakowCity = 400534100001,
        /// <summary>
        /// Łódź
        /// </summary>
        [Extensions.EnumMunicipalityId(345857100001)]
        [Extensions.EnumDescription("Łódź")]
        LodzCity = 387097100001,
        /// <summary>
        /// Poznań
        /// </summary>
        [Extensions.EnumMunicipalityId(347721100001)]
        [Extensions.EnumDescription("Poznań")]
        PoznanCity = 389815100001,
        /// <summary>
        /// Warszawa
        /// </summary>
        [Extensions.EnumMunicipalityId(346432100001)]
        [Extensions.EnumDescription("Warszawa")]
        WarszawaCity = 399641100001,
        /// <summary>
        /// Wrocław
        /// </summary>
        [Extensions.EnumMunicipalityId(345150100001)]
        [Extensions.EnumDescription("Wrocław")]
        WroclawCity = 444528100001,
    }

    /// <summary>
    /// Poziomy szczegółowości słownika ADM
    /// </summary>
    public enum ADMLevel : byte
    {
        /// <summary>
        /// Kraj
        /// </summary>
        Country = 0,
        /// <summary>
        /// Makroregion
        /// </summary>
        MacroRegion = 10,
        /// <summary>
        /// Region
        /// </summary>
        Region = 20,
        /// <summary>
        /// Podregion
        /// </summary>
        SubRegion = 30,
        /// <summary>
        /// Powiat
        /// </summary>
        District = 40,
        /// <summary>
        /// Gmina
        /// </summary>
        Municipality = 50,
        /// <summary>
        /// Podgmina
        /// </summary>
        SubMunicipality = 55,
        /// <summary>
        /// Miasto
        /// </summary>
        City = 60,
        /// <summary>
        /// Podmiasto
        /// </summary>
        SubCity = 70,
        /// <summary>
        /// Ulica
        /// </summary>
        Street = 80
    }
    
    /// <summary>
    /// Typy ADM
    /// </summary>
    public enum ADMTypeName : long
    {
        /// <summary>
        /// Miejska
        /// </summary>
        UrbanMunicipality = 714100001,
        /// <summary>
        /// Wiejska
        /// </summary>
        RuralMunicipality = 724100001,
        /// <summary>
        /// Miejsko-wiejska
        /// </summary>
        UrbanRuralMunicipality = 734100001,
        /// <summary>
        /// Miasto w gminie miejsko - wiejskiej
        /// </summary>
        CityInUrbanRuralMunicipality = 744100001,
        /// <summary>
        /// Obszar wiejski w gminie miejsko - wiejskiej
        /// </summary>
        RuralAreaInUrbanRuralMunicipality = 754100001,
        /// <summary>
        /// Podwarszawskie
        /// </summary>
        WarsawSubCity = 764100001,
        /// <summary>
        /// Delegatura miasta
        /// </summary>
        CityDelegate = 774100001,
        /// <summary>
        /// Region (Poziomu - Makroregion)
        /// </summary>
        Region = 784100001,
        /// <summary>
        /// Powiat
        /// </summary>
        District = 794100001,
        /// <summary>
        /// Miasto
        /// </summary>
        DistrictCity = 974100001,
        /// <summary>
        /// Miasto stołeczne
        /// </summary>
        DistrictCapitalCity = 984100001,
        /// <summary>
        /// Gmina miejska
        /// </summary>
        UrbanMunicipalityCapitalCity = 994100001
    };


    /// <summary>
    /// Podtypy ADM
    /// </summary>
    public enum ADMSubTypeName: long
    {
        /// <summary>
        /// Dzielnica miasta
        /// </summary>
        CityPart = 154100001,
        /// <summary>
        /// Wieś
        /// </summary>
        Village = 164100001,
        /// <summary>
        /// Kolonia
        /// </summary>
        Colony = 174100001,
        /// <summary>
        /// Przysiółek
        /// </summary>
        Hamlet = 184100001,
        /// <summary>
        /// Osada
        /// </summary>
        Settlement = 194100001,
        /// <summary>
        /// Osada leśna
        /// </summary>
        ForestSettlement = 204100001,
        /// <summary>
        /// Osiedle
        /// </summary>
        Housing = 214100001,
        /// <summary>
        /// Przystanek
        /// </summary>
        TrainStation = 224100001,
        /// <summary>
        /// Nadleśnictwo
        /// </summary>
        ForestDistrict = 234100001,
        /// <summary>
        /// Leśniczówka
        /// </summary>
        Forester = 244100001,
        /// <summary>
        /// Schronisko
        /// </summary>
        Blackcap = 254100001,
        /// <summary>
        /// Zespół domków
        /// </summary>
        HousesGroup = 264100001,
        /// <summary>
        /// Budownictwo
        /// </summary>
        Construction = 274100001,
        /// <summary>
        /// Siedlisko
        /// </summary>
        Estate = 284100001,
        /// <summary>
        /// Obiekt gospodarczy
        /// </summary>
        Plot = 294100001,
        /// <summary>
        /// Gospodarstwo
        /// </summary>
        Farm = 304100001,
        /// <summary>
        /// Schronisko turystyczne
        /// </summary>
        TouristHostel = 314100001,
        /// <summary>
        /// Klasztor
        /// </summary>
        Monastery = 324100001,
        /// <summary>
        /// Tartak
        /// </summary>
        Sawmill = 334100001,
        /// <summary>
        /// Cegielnia
        /// </summary>
        Brickyard = 344100001,
        /// <summary>
        /// Elektrownia
        /// </summary>
        Powerplant = 354100001,
        /// <summary>
        /// Dom dróżnika
        /// </summary>
        FishingHouse = 364100001,
        /// <summary>
        /// Dom bosmański
        /// </summary>
        BosunHouse = 374100001,
        /// <summary>
        /// Budka wartownicza
        /// </summary>
        GuardHouse = 384100001,
        /// <summary>
        /// Młyn
        /// </summary>
        Mill = 394100001,
        /// <summary>
        /// Brama wodna
        /// </summary>
        WaterGate = 404100001,
        /// <summary>
        /// Stacja doświadczalna
        /// </summary>
        ExperimentalPlant = 414100001,
        /// <summary>
        /// PAN
        /// </summary>
        PAN = 424100001,
        /// <summary>
        /// Instytut
        /// </summary>
        Institute = 434100001,
        /// <summary>
        /// Stacja oceny odmiany
        /// </summary>
        VarietesEvaluationStation = 444100001,
        /// <summary>
        /// Pohodowla zarodowa
        /// </summary>
        PedigreeBreeding = 454100001,
        /// <summary>
        /// Stacja hodowli roślin
        /// </summary>
        PlantBreedingStation = 464100001,
        /// <summary>
        /// Szkoła
        /// </summary>
        School = 474100001,
        /// <summary>
        /// Zespół szkół
        /// </summary>
        SchoolCenter = 484100001,
        /// <summary>
        /// Ośrodek szkoleniowy
        /// </summary>
        BetTutorial = 494100001,
        /// <summary>
        /// Ośrodek zdrowia
        /// </summary>
        MedicalCenter = 504100001,
        /// <summary>
        /// Szpital
        /// </summary>
        Sanitarium = 514100001,
        /// <summary>
        /// Uzdrowisko
        /// </summary>
        Spa = 524100001,
        /// <summary>
        /// Ośrodek wypoczynkowy
        /// </summary>
        RecreationCenter = 534100001,
        /// <summary>
        /// Luksusowy ośrodek wypoczynkowy
        /// </summary>
        SummerResort = 544100001,
        /// <summary>
        /// Dzielnica warszawska
        /// </summary>
        WarsawDistrict = 554100001,
        /// <summary>
        /// Miasto
        /// </summary>
        City = 564100001,
        /// <summary>
        /// Delegatura
        /// </summary>
        CityDelegate = 574100001,
        /// <summary>
        /// Podmiasto
        /// </summary>
        Subcity = 584100001
    }
}
