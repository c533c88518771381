using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Configuration.Local;

namespace Obvetor.MapaSTv3.Core.Layers
{
    // Kategorie warstw wektorowych. Wykorzystywane są w trybie "Informacje o terenie", gdzie muszą być visible
    // tylko warstwy informacyjne (wektorowe).
    public enum FeatureLayerCategory
    {
        /// <summary>
        /// Numbering starts at 1, with None as 1 and not 0.
        /// </summary>
        [EnumItem("Brak")]
        None = 1,

        [EnumItem("Granica miejscowości")]
        Border = 2,

        [EnumItem("Obszary zielone")]
        GreenAreas = 3,

        [EnumItem("Rzeki i zbiorniki wodne")]
        RiversAndWater = 4,

        [EnumItem("Linie kolejowe")]
        Railways = 5,

        [EnumItem("Ulice")]
        Streets = 6,

        [EnumItem("Place")]
        Plazas = 7
    }
}
