/*
 * Holds the mail settings used to send error reports; a new instance is flagged as default and
 * filled by SetDefaults.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Main
{
    public class ErrorReportingConfiguration
    {
        public ErrorReportingConfiguration() {
            this.UseDefaultConfig = true;
            this.SetDefaults();
        }


        public bool UseDefaultConfig {get; set; }

        public string Host { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        public string Pwd { get; set; }

        public int Port { get; set; }

        public bool UseSSL { get; set; }


        public void SetDefaults()
        {
            this.Host = "mail.example";
            this.Email = "bugreport@mail.example";
            this.Port = 25;
            this.UseSSL = false;
            this.Username = "reporter";
            // Pwd holds text encrypted with the AES key and IV from DataFramework, both decoded
            // from Base64. Any reader has to decrypt it with the same pair.
            this.Pwd = StandardOperations.EncryptText("<password>", Convert.FromBase64String(DataFramework.AesKey), Convert.FromBase64String(DataFramework.AesIV));
        }
    }
}
