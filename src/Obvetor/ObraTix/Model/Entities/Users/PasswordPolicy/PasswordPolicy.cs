using System;
using System.Linq;
using System.Text;

namespace Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy
{
    /// <summary>
    /// Password policy of the system, kept XML-serialized in the PasswordPolicy system parameter:
    /// the rules a new password must meet and how long a password stays valid.
    /// </summary>
    [Serializable]
    public class PasswordPolicy
    {
        public PasswordPolicy()
        {
            MinLength = 8;
            RequireDigit = true;
            RequireLowerCase = true;
            RequireUpperCase = true;
            RequireSpecialChar = false;
            ValidityDays = 30;
        }

        public int MinLength { get; set; }

        public bool RequireDigit { get; set; }

        public bool RequireLowerCase { get; set; }

        public bool RequireUpperCase { get; set; }

        public bool RequireSpecialChar { get; set; }

        /// <summary>
        /// Days a password stays valid after its change; 0 means it never expires.
        /// </summary>
        public int ValidityDays { get; set; }

        /// <summary>
        /// Checks a plain password against the rules; it may not be the previous password
        /// (oldPwdHash is the SHA1 hash of that one, empty when unknown).
        /// </summary>
        public bool ValidatePwdString(string password, string oldPwdHash)
        {
            if (string.IsNullOrEmpty(password) || password.Length < MinLength)
                return false;
            if (RequireDigit && !password.Any(char.IsDigit))
                return false;
            if (RequireLowerCase && !password.Any(char.IsLower))
                return false;
            if (RequireUpperCase && !password.Any(char.IsUpper))
                return false;
            if (RequireSpecialChar && password.All(char.IsLetterOrDigit))
                return false;
            if (!string.IsNullOrEmpty(oldPwdHash) && oldPwdHash.Equals(DataFramework.SHA1Encrypt(password), StringComparison.OrdinalIgnoreCase))
                return false;
            return true;
        }

        /// <summary>
        /// True while a password changed at passwordChange is still valid.
        /// </summary>
        public bool ValidatePwdDate(DateTime passwordChange)
        {
            return ValidityDays <= 0 || passwordChange.AddDays(ValidityDays) >= DataFramework.GetBusinessTime();
        }

        public string GetPolicyDescription()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("- minimalna długość hasła: " + MinLength);
            if (RequireDigit)
                sb.AppendLine("- co najmniej jedna cyfra");
            if (RequireLowerCase)
                sb.AppendLine("- co najmniej jedna mała litera");
            if (RequireUpperCase)
                sb.AppendLine("- co najmniej jedna wielka litera");
            if (RequireSpecialChar)
                sb.AppendLine("- co najmniej jeden znak specjalny");
            sb.AppendLine("- hasło musi różnić się od poprzedniego");
            if (ValidityDays > 0)
                sb.AppendLine("- ważność hasła (dni): " + ValidityDays);
            return sb.ToString();
        }
    }
}
