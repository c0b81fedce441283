using System;
using System.Security.Cryptography;
using System.Text;

namespace BRAVALIA.PasswordEncrypt
{
    /// <summary>
    /// The login password as the SE device receives it: SHA-256 of the user name and password.
    /// </summary>
    public class PasswordEncrypt
    {
        public string getPasswordString(string user, string password)
        {
            return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes((user ?? "") + ":" + (password ?? ""))));
        }
    }
}
