/*
 * Modes in which a device sends data without being asked, stored as short; each value carries a
 * Polish label and description through DeviceEnumDescription.
 */
namespace Obvetor.Devices.Enums
{
    using Obvetor.Devices.Attributes;

    public enum DeviceAutoRefreshMode : short
    {
        [DeviceEnumDescription("Wyłączone", "Odświeżanie automatyczne jest wyłączone")]
        Disabled = 0,
        [DeviceEnumDescription("Okresowe", "Odświeżanie okresowe")]
        PeriodBased = 1,
        [DeviceEnumDescription("Przekroczenie zakresu odległości", "Zmiana położenia przekraczająca zdefiniowany zakres odległości powoduje automatyczne przesłanie nowej pozycji")]
        DistanceBased = 2,
        /// <summary>
        /// Combines both triggers: an update after a set time or after a set distance travelled.
        /// </summary>
        [DeviceEnumDescription("Czasowe / odległościowe", "Pozycja aktualizowana po danym okresie czas lub po przebyciu danej odległości ")]
        PeriodDistanceBased = 3,
        [DeviceEnumDescription("Inne", "Pozycja jest aktualizowane wg niestandardowego algorytmu")]
        Other = 4,

        /// <summary>
        /// These two report support rather than a mode: either the device lacks automatic refresh,
        /// or its support is unknown or unreported.
        /// </summary>
        [DeviceEnumDescription("Niedostępne", "Urządzenie nie obsługuje funkcji automatycznego odświeżania")]
        Unsuported = 5,
        [DeviceEnumDescription("Nieznane", "Brak danych czy urządzenie obsługuje funkcję automatycznego odświeżania, lub zdolność atomatycznego odświeżania nie jest raportowana aplikacji")]
        Unknown = 6

    }
}
