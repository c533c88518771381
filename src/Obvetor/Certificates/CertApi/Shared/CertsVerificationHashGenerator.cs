/*
 * Builds one check string for a set of certificate values. It XORs their UTF-8 bytes together,
 * puts the number of values in front, and returns the Base64 MD5 hash of that text. Because XOR
 * ignores order, the same values in any order give the same hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Obvetor.Certificates.CertApi.Shared
{
    public class CertsVerificationHashGenerator : ICertsVerificationHashGenerator
    {
        public string Generate(IList<string> certValues)
        {
            // A null or empty list gives an empty string instead of a hash.
            if (certValues == null || (certValues != null && certValues.Count() == 0))
            {
                return string.Empty;
            }

            var result = Encoding.UTF8.GetBytes(certValues[0]);
            for (int i = 1; i < certValues.Count; i++)
            {
                result = this.Xor(result, Encoding.UTF8.GetBytes(certValues[i]));
            }

            // The count prefix separates lists with equal XOR results: A, A, B and B both XOR to
            // B's bytes, but the counts 3 and 1 differ.
            return this.CalculateMD5Hash(string.Format("{0}{1}", certValues.Count, Convert.ToBase64String(result)));
        }

        private byte[] Xor(byte[] val1, byte[] val2)
        {
            // The shorter input is padded with zero bytes. For example, A and AB give 0x00 0x42.
            var len = val1.Length > val2.Length ? val1.Length : val2.Length;
            var tmp1 = val1;
            var tmp2 = val2;
            Array.Resize(ref tmp1, len);
            Array.Resize(ref tmp2, len);
            byte[] result = new byte[len];
            for (int i = 0; i < tmp1.Length; i++)
            {
                result[i] = (byte)(tmp1[i] ^ tmp2[i]);
            }
            return result;
        }

        private string CalculateMD5Hash(string input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            return Convert.ToBase64String(md5.ComputeHash(inputBytes));
        }
    }
}
