using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Info
{
    // Rodzaj informacji (odpowiedzi) uzyskiwany z warstwy informacyjnej.
    // Dostępne rodzaje to:
    //  - informacje o obiektach warstw informacyjnych,
    //  - informacje o obiektach WMS,
    //  - informacje o obiektach pominiętych w wyniku ograniczeń wyszukiwania.
    public enum InfoKind
    {
        /// <summary>
        /// Kinds start at 1; EmptyFeatures covers objects dropped by search limits.
        /// </summary>
        [EnumItem("Obiekty")]
        Features = 1,

        [EnumItem("Obiekty WMS")]
        WmsFeatures = 2,

        [EnumItem("Pominięte obiekty")]
        EmptyFeatures = 3
    }
}
