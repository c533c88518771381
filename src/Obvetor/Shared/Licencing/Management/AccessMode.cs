namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Tryb dostępu do magazynu certyfikatów
    /// </summary>
    public enum AccessMode
    {
        /// <summary>
        /// The values start at 1, so a default(AccessMode) of 0 matches no member.
        /// </summary>
        amNone = 1,
        amRO = 2,
        amRW = 3
    }
}
