/*
 * Gives each map module a fixed number and a display label, attached through the EnumItem
 * attribute from Obvetor.Geo.Common.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Framework
{
    /// <summary>
    /// Modules that permissions are granted for; numbers are fixed because they are used as
    /// identifiers.
    /// </summary>
    public enum MapModule
    {
        /// <summary>
        /// Values run without gaps from 0 to 21, one per module; the EnumItem strings are display
        /// labels, while the numbers are what identify a module.
        /// </summary>
        [EnumItem("Mapa-ST")]
        Application = 0,

        [EnumItem("Rutowanie")]
        Routing = 1,

        [EnumItem("Obszary dojazdu")]
        ServiceArea = 2,

        [EnumItem("Trasy historyczne")]
        GpsHistory = 3,

        [EnumItem("Geokodowanie")]
        Geocoding = 4,

        [EnumItem("Warstwy WMS")]
        Wms = 5,

        /// <summary>
        /// ObvetorWms is a separate member from Wms, so each can be granted on its own.
        /// </summary>
        [EnumItem("Serwer Miderio")]
        ObvetorWms = 6,

        [EnumItem("Warstwy SqlServer")]
        SqlServer = 7,

        [EnumItem("Warstwy edytowalne")]
        Editing = 8,

        [EnumItem("Szablony warstw")]
        LayersTemplates = 9,

        /// <summary>
        /// AvluChildUnits and AvluOtherUnits are separate members, so child and other units are
        /// granted independently.
        /// </summary>
        [EnumItem("AVLU GPS child")]
        AvluChildUnits = 10,

        [EnumItem("AVLU GPS other")]
        AvluOtherUnits = 11,

        [EnumItem("Mapa-ST Mini")]
        MapMiniMode = 12,

        [EnumItem("Integracja HEMS")]
        HEMS = 13,
        [EnumItem("Inne SiS PSP")]
        PspOtherSis = 14,

        [EnumItem("Mapa zdarzeń")]
        IncidentMap = 15,

        [EnumItem("Przegląd obszarów")]
        AreasSurvey = 16,

        [EnumItem("Sytuacja STC")]
        StcSituation = 17,

        [EnumItem("Serwis kabli")]
        CablesService = 18,

        [EnumItem("Mapa pełnoekranowa")]
        MapFullScreen = 19,

        [EnumItem("Mapa rozszerzona")]
        MapExtended = 20,

        [EnumItem("Pobieranie WMS OD")]
        Download_WMS_OD = 21
    }
}
