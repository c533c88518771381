using System;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Rodzaj elementu bsis'u
    /// </summary>
    public enum BSISElementKind: short
    {
        /// <summary>
        /// Osoby
        /// </summary>
        [EnumDescription("Osoby")]
        [EnumBsisSQL(typeof(BSISPerson))]
        People = 1,

        /// <summary>
        /// Pojazdy
        /// </summary>
        [EnumDescription("Pojazdy")]
        [EnumBsisSQL(typeof(BSISVehicle))]
        Vehicles = 2,

        /// <summary>
        /// Sprzęt ratowniczy
        /// </summary>
        [EnumDescription("Sprzęt ratowniczy")]
        [EnumBsisSQL(typeof(BSISEquipment))]
        Equipment = 3,

        /// <summary>
        /// Środki gaśnicze i neutralizatory
        /// </summary>
        [EnumDescription("Środki gaśnicze i neutralizatory")]
        [EnumBsisSQL(typeof(BSISChemicals))]
        Chemicals = 4,

        /// <summary>
        /// Sprzęt logistyczny
        /// </summary>
        [EnumDescription("Sprzęt logistyczny")]
        [EnumBsisSQL(typeof(BSISLogistic))]
        Logistic = 6
    }

    /// <summary>
    /// Rodzaj bazowego elementu bsis'u
    /// </summary>
    public enum BSISBaseElementKind
    {
        /// <summary>
        /// Bazowy element bsis
        /// </summary>
        [EnumDescription("Bazowy element BSIS")]
        [EnumBsisSQL(typeof(BSISElement))]
        BaseElement = 0
    }

    /// <summary>
    /// Prezencja sposobu wyświetlania informacji o osobie
    /// </summary>
    [Flags]
    public enum BSISPersonDisplayTypes: byte
    {
        /// <summary>
        /// Wyświetla imię
        /// </summary>
        Name = 1,
        /// <summary>
        /// Wyświetla rangę
        /// </summary>
        Rank = 2,
        /// <summary>
        /// Wyświetla title zgłaszającego
        /// </summary>
        Title = 4,
        /// <summary>
        /// Wyświetla dane w kolejności odwrotnej
        /// </summary>
        Reverse = 8,
        /// <summary>
        /// Wyświetla nazwisko jako duże
        /// </summary>
        SurnameUpper = 16,
        /// <summary>
        /// Wyświetla imię jako duże
        /// </summary>
        NameUpper = 32
    }

    /// <summary>
    /// Rodzaj zmian 1224
    /// </summary>
    public enum Shift1224Kind: short
    {
        /// <summary>
        /// 12-24
        /// </summary>
        OtherThan1224 = 0,

        /// <summary>
        /// DZIEŃ
        /// </summary>
        Day = 1,

        /// <summary>
        /// NOC
        /// </summary>
        Night = 2
    }

    /// <summary>
    /// Poziom warsztanu
    /// </summary>
    public enum SpecialityLevelKind: short
    {
        /// <summary>
        /// Rejonowy
        /// </summary>
        District = 1,
        /// <summary>
        /// Wojewódzki
        /// </summary>
        Voivodeship = 2,
        /// <summary>
        /// Krajowy
        /// </summary>
        Country = 3
    }
}
