using System;
using System.Security.Cryptography;
using System.Text;

namespace pGlyco.AuthorityControl
{
    /// <summary>
    /// Gives the serial that names this computer in a registration, and the activation code that
    /// belongs to it, which the program only compares with an imported or stored one.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// A hex digest of the machine name: the same on every run on one computer.
        /// </summary>
        public string GetPublicCode()
        {
            return Digest(Environment.MachineName);
        }

        /// <summary>
        /// A one-way digest of the serial, so the serial does not give it away.
        /// </summary>
        public string GetSecretCode()
        {
            return Digest(this.GetPublicCode());
        }

        private static string Digest(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
