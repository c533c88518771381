namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Możliwe źródła z których można pobrać certyfikat
    /// </summary>
    public enum ImportKind
    {
        /// <summary>
        /// A value of 0 is ikFile, which is also the default.
        /// </summary>
        ikFile = 0,
        ikWeb = 1
    }
}
