/*
 * Logs users in against the Firebird database in two ways and supplies the stream cipher used for
 * passwords. LoginUserDetails first calls a stored function with the password encrypted by
 * EncryptText. When that yields no user, it looks for currently valid service codes for the login
 * and accepts the first whose stored hash matches a SHA-1 built from IDs, dates and the password.
 * EncryptText and DecryptText wrap an RC4 keystream keyed by the SHA-1 of a fixed key string.
 * Logout and connection checks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Data;
using System.Xml;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Users;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Users
{
    public class UsersServiceFirebird25Impl : UsersServiceFirebirdImpl
    {
        private const string EncryptionKey25 = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// RC4 stream cipher: the key schedules a 256-byte permutation, and each data byte is XORed
        /// with the next keystream byte, so encrypting and decrypting are the same operation. The
        /// string overloads use UTF-16 (Encoding.Unicode) and Base64, unlike EncryptText, which
        /// passes bytes.
        /// </summary>
        private static class RC4
        {
            public static string Encrypt(string key, string data)
            {
                var enc = Encoding.Unicode;
                return Convert.ToBase64String(Encrypt(enc.GetBytes(key), enc.GetBytes(data)));
            }

            public static string Decrypt(string key, string data)
            {
                var enc = Encoding.Unicode;
                return enc.GetString(Encrypt(enc.GetBytes(key), Convert.FromBase64String(data)));
            }

            public static byte[] Encrypt(byte[] key, byte[] data)
            {
                return EncryptOutput(key, data).ToArray();
            }

            public static byte[] Decrypt(byte[] key, byte[] data)
            {
                return EncryptOutput(key, data).ToArray();
            }

            /// <summary>
            /// Key schedule: starts from the identity permutation 0..255 and swaps each position
            /// with an index driven by the running sum of key bytes, repeating the key cyclically.
            /// The key must be non-empty, since i % key.Length divides by its length.
            /// </summary>
            private static byte[] EncryptInitalize(byte[] key)
            {
              byte[] s = Enumerable.Range(0, 256)
                .Select(i => (byte)i)
                .ToArray();

              for (int i = 0, j = 0; i < 256; i++)
              {
                j = (j + key[i % key.Length] + s[i]) & 255;

                Swap(s, i, j);
              }

              return s;
            }

            /// <summary>
            /// The Select is lazy, and its lambda updates i, j and s captured from this call. The
            /// bytes are therefore right only when enumerated once and in order, which Encrypt and
            /// Decrypt ensure with ToArray. Each call schedules a fresh state, so the output never
            /// depends on earlier calls.
            /// </summary>
            private static IEnumerable<byte> EncryptOutput(byte[] key, IEnumerable<byte> data)
            {
              byte[] s = EncryptInitalize(key);

              int i = 0;
              int j = 0;

              return data.Select((b) =>
              {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;

                Swap(s, i, j);

                return (byte)(b ^ s[(s[i] + s[j]) & 255]);
              });
            }

            private static void Swap(byte[] s, int i, int j)
            {
              var c = s[i];

              s[i] = s[j];
              s[j] = c;
            }
        }

        /// <summary>
        /// The RC4 key is the 20-byte SHA-1 of EncryptionKey25. Key and text both go through
        /// Encoding.Default, the same encoding DecryptText uses to turn bytes back into text. The
        /// Base64 result is what LoginUserDetails sends as p_password.
        /// </summary>
        public static String EncryptText(String text)
        {
            using (var cryptoTransformSHA1 = new SHA1CryptoServiceProvider())
            {
                return Convert.ToBase64String(RC4.Encrypt(cryptoTransformSHA1.ComputeHash(
                  Encoding.Default.GetBytes(EncryptionKey25)), Encoding.Default.GetBytes(text)));
            }
        }

        public static String DecryptText(String text)
        {
            using (var cryptoTransformSHA1 = new SHA1CryptoServiceProvider())
            {
                return Encoding.Default.GetString(RC4.Decrypt(cryptoTransformSHA1.ComputeHash(
                  Encoding.Default.GetBytes(EncryptionKey25)), Convert.FromBase64String(text)));
            }
        }


        public override Object Clone()
        {
            var impl = new UsersServiceFirebird25Impl();
            base.CloneBusinessService(impl);
            return impl;
        }

        /// <summary>
        /// Returns null when neither the stored function nor a service code finds the user.
        /// </summary>
        public override LoggedUserRecord LoginUserDetails(String login, String password, String applicationName, Boolean forceLogin, String applicationVersion)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                LoggedUserRecord user = null;
                
                String pwHash;
                String sqlQuery = "SELECT * FROM SWD_AUTH_LOGIN_FNC(@p_login, @p_password)";
                cmd = DBAccess.GetCommand(conn, sqlQuery);
                DBAccess.AddParameter("p_login", login, DbType.String, cmd);
                // A null or empty password is sent as an empty string without encryption.
                if (String.IsNullOrEmpty(password))
                {
                    DBAccess.AddParameter("p_password", String.Empty, DbType.String, cmd);             
                }
                else
                {
                   DBAccess.AddParameter("p_password", EncryptText(password), DbType.String, cmd);                   
                }

                reader = DBAccess.GetReader(cmd);
                // A row with a null user_id counts as a failed first login, the same as no row at
                // all.
                if (reader.Read() && !reader.IsDBNull(reader.GetOrdinal("user_id")))
                {
                    user = new LoggedUserRecord(DBAccess.GetColumnValue<long>(reader, "user_id"),
                                              DBAccess.GetColumnValue<long?>(reader, "bsis_id"),
                                              DBAccess.GetColumnValue<long?>(reader, "int_us_id"),
                                              DBAccess.GetColumnValue<long>(reader, "ou_id"),
                                              DBAccess.GetColumnValue<String>(reader, "username"),
                                              DBAccess.GetColumnValue<String>(reader, "hashcode"),
                                              DBAccess.GetColumnValue<String>(reader, "already_login") == "Y", login, password, false);
                }
                else
                {
                    // The first reader is closed before the same command is reused. The finally
                    // block then disposes whichever reader is current.
                    reader.Dispose();

                    sqlQuery = @"select sc.*, b.id as bsis_id, b.id_prod as bsis_id_prod, u.id as user_id,
                            u.id_prod as user_id_prod, b.nazwa as user_name
                          from users u
                          join bazasis b on b.id = u.bsis_id and b.id_prod = u.bsis_id_prod
                          join jednostki j on b.id_jedn_u = j.id and b.id_prod_jedn_u = j.id_prod and j.type_id = 1784100001
                          join service_codes sc on (sc.id_jedn_serv = j.id) and (sc.id_prod_jedn_serv = j.id_prod)
                            and (sc.id_su = u.id) and (sc.id_prod_su = u.id_prod) and (sc.valid_from <= current_timestamp) and
                                (current_timestamp < sc.valid_to)
                          where lower(u.login) = lower(@service_user)
                          and b.F_DELETED ='N' and sc.F_DELETED ='N'";

                    cmd.CommandText = ChangeParamPrefix(sqlQuery);
                    cmd.Parameters.Clear();
                    DBAccess.AddParameter("service_user", login, DbType.String, cmd);

                    reader = DBAccess.GetReader(cmd);
                    while (reader.Read())
                    {
                      Int64 id_jedn = DBAccess.GetColumnValue<Int64>(reader, "id_jedn");
                      Int32 id_prod_jedn = DBAccess.GetColumnValue<Int32>(reader, "id_prod_jedn");
                      Int64 id_jedn_serv = DBAccess.GetColumnValue<Int64>(reader, "id_jedn_serv");
                      Int32 id_prod_jedn_serv = DBAccess.GetColumnValue<Int32>(reader, "id_prod_jedn_serv");
                      Int64 id_su = DBAccess.GetColumnValue<Int64>(reader, "id_su");
                      Int32 id_prod_su = DBAccess.GetColumnValue<Int32>(reader, "id_prod_su");
                      DateTime valid_from = DBAccess.GetColumnValue<DateTime>(reader, "valid_from");
                      DateTime valid_to = DBAccess.GetColumnValue<DateTime>(reader, "valid_to");
                      String serviceCodeNotEncr = DBAccess.GetColumnValue<String>(reader, "code");
                      try
                      {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(serviceCodeNotEncr);
                        // The code column may hold XML, in which case the text of the first child
                        // under the first object element is taken as the hash. If parsing fails,
                        // the error is logged and the raw column value is compared instead.
                        serviceCodeNotEncr = xmlDoc.SelectSingleNode("//object").FirstChild.InnerText;
                      }
                      catch (Exception ex)
                      {
                        Logger.Error(ex);
                      }

                      // Rebuilds the expected hash input from three composite IDs (id * 1000000 +
                      // id_prod), both validity dates as ddMMyyyy and the password, joined by
                      // commas. Example: id_jedn 5 with id_prod_jedn 12 starts the string with
                      // "5000012,".
                      pwHash = (((id_jedn * 1000000) + id_prod_jedn).ToString() + ",");
                      pwHash = pwHash + (((id_jedn_serv * 1000000) + id_prod_jedn_serv).ToString() + ",");
                      pwHash = pwHash + (((id_su * 1000000) + id_prod_su).ToString() + ",");
                      pwHash = pwHash + valid_from.ToString("ddMMyyyy") + ",";
                      pwHash = pwHash + valid_to.ToString("ddMMyyyy") + ",";
                      pwHash = pwHash + password;                       
                      pwHash = GenSHA1ToHexString(pwHash);

                      // The first service code whose hash matches ends the search. The returned
                      // record uses composite user, person and unit IDs and an empty hash code.
                      if (serviceCodeNotEncr == pwHash)
                      { 
                        return (new LoggedUserRecord((DBAccess.GetColumnValue<Int64>(reader, "user_id") * 1000000) +
                                                    DBAccess.GetColumnValue<Int32>(reader, "user_id_prod"),
                                              (DBAccess.GetColumnValue<Int64>(reader, "bsis_id") * 1000000) +
                                              DBAccess.GetColumnValue<Int32>(reader, "bsis_id_prod"),
                                              null,
                                              (id_jedn * 1000000) + id_prod_jedn,
                                              DBAccess.GetColumnValue<String>(reader, "user_name"),
                                              String.Empty, false, login, password, true));
                      }
                    }
                }

                return user;
            }
            finally
            {
                if (reader != null)
                  reader.Dispose();
                if (cmd != null)
                    cmd.Dispose();
                if (conn != null)
                    conn.Dispose();
            }
        }

        public override void LogOutUser()
        {
          return;
        }


        /// <summary>
        /// Every session hash is accepted.
        /// </summary>
        public override Boolean AuthorizeConnections(String userSessionHash)
        {
            return true;
        }

        /// <summary>
        /// Hashes the ASCII bytes of input with SHA-1 and returns 40 uppercase hex digits.
        /// ASCIIEncoding turns characters outside ASCII into '?' before hashing.
        /// </summary>
        private String GenSHA1ToHexString(String input)
        {
          String sb = String.Empty;
          using (SHA1CryptoServiceProvider prov = new SHA1CryptoServiceProvider())
          {
            foreach (Byte b in prov.ComputeHash(
              new ASCIIEncoding().GetBytes(input)))
            {
              sb += string.Format("{0:x2}", Convert.ToUInt32(b));
            }
          }
          return sb.ToUpper();
        }
    }
}
