using System;
using System.Security.Cryptography;
using System.Text;

namespace BRAVALIA.SellelorPasswordEncrypt
{
    /// <summary>
    /// Passwords as the HP device receives them: SHA-256 for workflow and folder-login passwords,
    /// and for the login an HMAC-SHA256 answer to the device's challenge code.
    /// </summary>
    public class SellelorPasswordEncrypt
    {
        /// <summary>The login password answered to the challenge code (information of get_service_information).</summary>
        public string getPasswordString(string user, string password, string information)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(information ?? "")))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes((user ?? "") + ":" + getPasswordString(password))));
            }
        }

        /// <summary>A workflow or folder-login password; null or empty gives an empty string.</summary>
        public string getPasswordString(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }
            return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(password)));
        }
    }
}
