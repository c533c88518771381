/*
 * Attaches one long number to an enum field, set once by the constructor and read back through
 * MunicipalityId.
 */
using System;

namespace Obvetor.ObraTix.Extensions
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumMunicipalityId : Attribute
    {
        private long municipalityId;

        public EnumMunicipalityId(long municipalityId)
        {
            this.municipalityId = municipalityId;
        }

        public long MunicipalityId
        {
            get { return municipalityId; }
        }
    }
}
