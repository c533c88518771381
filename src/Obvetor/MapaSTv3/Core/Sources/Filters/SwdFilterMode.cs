namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
    /// <summary>
    /// Az önkormányzati felületen adott a lehetőség, hogy a végfelhasználó típusonként, layerenként, 
    /// illetve layergroupokonként egyéni filtert állítson be.
    /// </summary>
    public enum SwdFilterMode
    {
        /// <summary>
        /// A szűrő a feltételt kommunikálja
        /// </summary>
        Filter = 1,

        /// <summary>
        /// A szűrő magát a gyűjteményt kommunikálja
        /// </summary>
        Identifiers = 2
    }

}
