/*
 * Contract for packing certificate fields into one encrypted string, and for unpacking it with the
 * same module id and unit number.
 */
using System;

namespace Obvetor.Certificates.CertApi.Shared
{
    public interface ICertificateValueComposer
    {
        string Compose(long moduleId, string ouNo, DateTime dateFrom, DateTime? dateTo, string creator, int quantity, string additionalParams);
        void Decompose(string val, long moduleId, string ouNo, out DateTime dateFrom, out DateTime? dateTo, out string creator, out int quantity, out string additionalParams);
    }
}
