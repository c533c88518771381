/*
 * Turns certificate fields into an encrypted Base64 string and back. Compose joins the module id,
 * unit number, dates, creator, quantity and extra parameters with a pipe, then AES-encrypts the
 * text with a key and IV built from the module id and unit number. Decompose must get the same two
 * values to rebuild that key and IV; it then decrypts the text and splits it back into fields. No
 * state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;

namespace Obvetor.Certificates.CertApi.Shared
{
    public class CertificateValueComposer : ICertificateValueComposer
    {
        /// <summary>
        /// No field may contain this character, or splitting moves every later field to the wrong
        /// index.
        /// </summary>
        private const string separator = "|";
        /// <summary>
        /// Seconds are the finest precision kept, so milliseconds are lost on the round trip.
        /// </summary>
        private const string dateFormat = "yyyy-MM-dd HH:mm:ss";
        public string Compose(long moduleId, string ouNo, DateTime dateFrom, DateTime? dateTo, string creator, int quantity, string additionalParams)
        {
            // A missing end date becomes an empty field, which SplitCertParams turns back into
            // null.
            string valToEncrypt = this.JoinCertParams(moduleId, ouNo, dateFrom.ToString(dateFormat), dateTo.HasValue ? dateTo.Value.ToString(dateFormat) : "", creator, quantity, additionalParams);
            return this.Encrypt(valToEncrypt, this.CreateKey(moduleId, ouNo), this.CreateIV(moduleId, ouNo));
        }

        public void Decompose(string val, long moduleId, string ouNo, out DateTime dateFrom, out DateTime? dateTo, out string creator, out int quantity, out string additionalParams)
        {
            // A different module id or unit number gives a different key, so the decrypted text is
            // unreadable and will normally fail to parse.
            string valDecrypted = this.Decrypt(val, this.CreateKey(moduleId, ouNo), this.CreateIV(moduleId, ouNo));
            this.SplitCertParams(valDecrypted, out dateFrom, out dateTo, out creator, out quantity, out additionalParams);
        }

        private string JoinCertParams(params object[] val)
        { 
            // Each argument is turned into text with ToString, so a null argument such as a null
            // creator throws.
            return string.Join(separator, val.Select(x => x.ToString()).ToArray());
        }

        private void SplitCertParams(string value, out DateTime dateFrom, out DateTime? dateTo, out string creator, out int quanity, out string additionalParams)
        {
            // Index 0 holds the module id and index 1 the unit number; both are skipped. Fields 2
            // to 6 are read in the order Compose wrote them.
            var temp = value.Split(new string[] { separator }, StringSplitOptions.None);
            dateFrom = DateTime.ParseExact(temp[2], dateFormat, CultureInfo.CurrentCulture);
            dateTo = null;
            if (!string.IsNullOrEmpty(temp[3]))
            {
                dateTo = DateTime.ParseExact(temp[3], dateFormat, CultureInfo.CurrentCulture);
            }
            creator = temp[4];
            quanity = Convert.ToInt32(temp[5]);
            // Zero padding from encryption can come back as trailing null characters on the last
            // field, so they are trimmed.
            additionalParams = temp[6].TrimEnd(new char[] { '\0' });
        }

        private byte[] CreateKey(long moduleId, string ouNo)
        {
            string inKeyString = "KEY_PLACEHOLDER_000000000000000000";
            // Example: module id 7 and unit number AB give text that starts with 7AB, then the
            // constant, cut to 32 characters. Their UTF-8 bytes form the 256-bit key, which holds
            // only while those characters are single-byte.
            string outKeyAsString = string.Format("{0}{1}{2}", moduleId, ouNo, inKeyString).Substring(0, 32);
            return Encoding.UTF8.GetBytes(outKeyAsString);
        }

        private byte[] CreateIV(long moduleId, string ouNo)
        {
            string inIvString = "IV_PLACEHOLDER_00000000";
            // Built the same way as the key, but cut to 16 characters for the 128-bit block.
            string outIvAsString = string.Format("{0}{1}{2}", moduleId, ouNo, inIvString).Substring(0, 16);
            return Encoding.UTF8.GetBytes(outIvAsString);
        }

        private string Encrypt(string val, byte[] key, byte[] iv)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.IV = iv;
            aes.Key = key;
            aes.Mode = CipherMode.CFB;
            // Decrypt must use this same mode and padding. Any zero bytes added here stay in the
            // decrypted text until SplitCertParams trims them.
            aes.Padding = PaddingMode.Zeros;
            byte[] content = Encoding.UTF8.GetBytes(val);

            using (ICryptoTransform encrypt = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(encrypt.TransformFinalBlock(content, 0, content.Length));
            }
        }

        private string Decrypt(string val, byte[] key, byte[] iv)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.IV = iv;
            aes.Key = key;
            aes.Mode = CipherMode.CFB;
            aes.Padding = PaddingMode.Zeros;
            // The input must be Base64 text that Encrypt produced with the same key and IV.
            byte[] content = Convert.FromBase64String(val);
            
            using (ICryptoTransform encrypt = aes.CreateDecryptor())
            {
                var cipherText = encrypt.TransformFinalBlock(content, 0, content.Length);
                return System.Text.Encoding.UTF8.GetString(cipherText);
            }
        }
    }
}
