namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Certyfikat modułu
    /// </summary>
    public interface IModuleCertificate : ICertificate
    {
    }
}
