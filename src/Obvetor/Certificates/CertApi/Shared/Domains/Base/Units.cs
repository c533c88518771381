/*
 * Data-size units with fixed long codes, used by UnitsConverter.
 */
using System;

namespace Obvetor.Certificates.CertApi.Shared.Domains.Base
{
    public enum Units : long
    {
        Unknown = 0,
        Byte = 101,
        Kilobyte = 103,
        Megabyte = 104,
        Gigabyte = 105
    }
}
