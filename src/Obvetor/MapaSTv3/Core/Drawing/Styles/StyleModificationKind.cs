namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    // Klasa określająca rodzaj modyfikacji stylu
    // Add - stylu dodany
    // Edit - modyfikowano wartość stylu
    // Delete - styl usunięty
    public enum StyleModificationKind
    {
        Add,
        Edit,
        Delete
    }
}
