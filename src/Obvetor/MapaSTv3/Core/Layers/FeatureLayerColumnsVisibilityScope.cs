namespace Obvetor.MapaSTv3.Core.Layers
{
    // Klasa określająca, podczas którego zdarzenia użytkownik uzyska informacje o kolumnach (atrybutach) warstw wektorowych.
    // Informacje uzyskane w zakresie "Informacji" dotyczą klikania na obiekt (rezultat typu InfoPanelOverlay).
    // Informacje uzyskane w zakresie "ToolTipa" dotyczą najechania kursorem na obiekt (rezultat typu ToolTip panelOverlay).
    public enum FeatureLayerColumnsVisibilityScope
    {
        /// <summary>
        /// Informations applies on click and ToolTips on hover.
        /// </summary>
        Informations,
        ToolTips
    }
}
