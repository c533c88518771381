/*
 * Adds a user name and an encrypted password, which is set by encrypting and read back by
 * decrypting.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Configuration
{
    public interface ISecureConfig : IConfig
    {
        string UserName { get; set; }
        string PasswordEncrypted { get; set; }

        void EncryptPassword(string password);
        string DecryptPassword();
    }
}
