namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Country codes held by ADM.CountryCode (ISO 3166 alpha-3).
    /// </summary>
    public static class ADMCountryCode
    {
        /// <summary>
        /// Poland.
        /// </summary>
        public const string POL = "POL";
    }
}
