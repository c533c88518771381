namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Identyfikatory miejsc przechowywania certyfikatów
    /// </summary>
    public enum CertStorageKind
    {
        /// <summary>
        /// A value of 0 is cskUnknown, which is also the default.
        /// </summary>
        cskUnknown = 0,
        cskFile = 1,
        cskDB = 2,
        cskXACS = 3
    }
}
