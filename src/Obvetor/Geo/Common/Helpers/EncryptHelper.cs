using System;
using System.Security.Cryptography;
using System.Text;

namespace Obvetor.Geo.Common.Helpers
{
    /// <summary>
    /// Encrypts the passwords that configurations keep (AES, Base64 text). The key is the same on
    /// every machine, so a configuration stored for all users reads back anywhere.
    /// </summary>
    public static class EncryptHelper
    {
        private static readonly byte[] key;
        private static readonly byte[] iv;

        static EncryptHelper()
        {
            using (var derive = new Rfc2898DeriveBytes("Obvetor.Geo.Common.EncryptHelper", Encoding.UTF8.GetBytes("Geo.Common"), 1000))
            {
                key = derive.GetBytes(32);
                iv = derive.GetBytes(16);
            }
        }

        public static string EncryptText(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptText(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
