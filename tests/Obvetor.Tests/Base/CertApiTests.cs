/*
 * Checks CertsVerificationHashGenerator. Null and empty input both give an empty string. For other
 * lists, the result is independent of the order of values but changes when any value changes.
 */
using Obvetor.Certificates.CertApi.Shared;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class CertApiTests
    {
        [Fact]
        public void VerificationHash_DependsOnTheValuesAndTheirCountButNotTheirOrder()
        {
            CertsVerificationHashGenerator generator = new CertsVerificationHashGenerator();
            Assert.Equal(string.Empty, generator.Generate(null));
            Assert.Equal(string.Empty, generator.Generate(new string[0]));

            string ab = generator.Generate(new[] { "value-a", "value-bb" });
            Assert.Equal(ab, generator.Generate(new[] { "value-bb", "value-a" }));
            // A single changed character in one value gives a different hash.
            Assert.NotEqual(ab, generator.Generate(new[] { "value-a", "value-bc" }));
            // The same values xor to zeros, but the count still tells two lists apart.
            Assert.NotEqual(generator.Generate(new[] { "x", "x" }), generator.Generate(new[] { "y", "y", "z", "z" }));
        }
    }
}
