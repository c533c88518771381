/*
 * Defines string constants that serve as keys for availability-table items. One group covers
 * vehicles, nine SIS entries, four flags, days and an ID. A second group, with KG names, covers
 * vehicles, hours and an ID. The class holds nothing but these constants.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Incidents.AvailabilityTable
{
    public class AvailabilityTableItems
    {
        /// <summary>
        /// dla etd. KWP
        /// </summary>
        public const String VEHICLES = "POJAZDY";
        /// <summary>
        /// SIS1 to SIS9 and FLAG1 to FLAG4 are numbered series, and each value ends in its number.
        /// The FLAG values differ in spelling from their constant names.
        /// </summary>
        public const String SIS1 = "SIS1";
        public const String SIS2 = "SIS2";
        public const String SIS3 = "SIS3";
        public const String SIS4 = "SIS4";
        public const String SIS5 = "SIS5";
        public const String SIS6 = "SIS6";
        public const String SIS7 = "SIS7";
        public const String SIS8 = "SIS8";
        public const String SIS9 = "SIS9";
        public const String FLAG1 = "FLAGA1";
        public const String FLAG2 = "FLAGA2";
        public const String FLAG3 = "FLAGA3";
        public const String FLAG4 = "FLAGA4";
        public const String DAYS = "DNI";
        public const String KWOuID = "KW_ID";

        /// <summary>
        /// dla etd. KGP
        /// </summary>
        public const string KGVEHICLES = "KG_POJAZDY";
        public const string KGHOURS = "KG_GODZ";
        public const string KGOuId = "KG_ID";
    }
}
