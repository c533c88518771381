/*
 * Converts a data size from a smaller unit to a larger one by integer division on a long. Any unit
 * pair it does not handle gives null.
 */
using System;
using System.Linq;

namespace Obvetor.Certificates.CertApi.Shared.Domains.Base
{
    public static class UnitsConverter
    {
        /// <summary>
        /// Division truncates, so 1536 bytes to Kilobyte gives 1. Same-unit, downward and Unknown
        /// pairs return null. For the handled pairs, a value Convert.ToInt64 cannot read throws.
        /// </summary>
        public static object ConvertValue(Units from, Units to, object val)
        {
            switch (from)
            {
                case Units.Byte:
                    switch (to)
                    {
                        case Units.Kilobyte: return Convert.ToInt64(val) / 1024;
                        case Units.Megabyte: return Convert.ToInt64(val) / 1048576;
                        case Units.Gigabyte: return Convert.ToInt64(val) / 1073741824;
                    }
                    break;
                case Units.Kilobyte:
                    switch (to)
                    {
                        case Units.Megabyte: return Convert.ToInt64(val) / 1024;
                        case Units.Gigabyte: return Convert.ToInt64(val) / 1048576;
                    }
                    break;
            }
            return null;
        }
    }
}
