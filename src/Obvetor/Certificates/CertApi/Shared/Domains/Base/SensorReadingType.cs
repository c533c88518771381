/*
 * Kinds of sensor reading source, stored as short values: device or service.
 */
namespace Obvetor.Certificates.CertApi.Shared.Domains.Base
{
    public enum SensorReadingType : short
    {
        Device = 0,
        Service = 1
    }
}
