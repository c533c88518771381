/*
 * Kinds of connected object, stored as short values: user or service.
 */
namespace Obvetor.Certificates.CertApi.Shared.Domains.Application
{
    public enum ConnectedObjectType : short
    {
        User = 0,
        Service = 1
    }
}
