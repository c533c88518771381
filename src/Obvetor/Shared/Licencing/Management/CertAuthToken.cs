/*
 * An empty authorization token; the database storage's Auth grants read-write without inspecting
 * it.
 */
using Obvetor.Shared.Licencing.Certificates;

namespace Obvetor.Shared.Licencing.Management
{    
    ///<summary>
    ///Token autoryzacyjny
    ///</summary>
    public class CertAuthToken
    {
        public CertAuthToken(){}
    }
}
