/*
 * Contract for turning a list of certificate values into one check string.
 */
using System.Collections.Generic;

namespace Obvetor.Certificates.CertApi.Shared
{
    public interface ICertsVerificationHashGenerator
    {
        string Generate(IList<string> certValues);
    }
}
