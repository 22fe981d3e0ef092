using System;
using System.Security.Cryptography;
using System.Text;

namespace EvsaRio.Welbetor
{
    /// <summary>
    /// Static helpers only. No state is kept between calls.
    /// </summary>
    public class PasswordAESHash
    {

        // Generate hash: Get hash by entering the a password
        public static string CreateHash(string password)
        {
            // UTF-16 bytes are hashed, so the same text hashed as UTF-8 elsewhere gives a
            // different result. A null password throws ArgumentNullException here.
            byte[] passwordBytes = Encoding.Unicode.GetBytes(password);
            SHA256 sha256 = SHA256.Create();
            byte[] hash = sha256.ComputeHash(passwordBytes);
            // SHA-256 gives 32 bytes, which Base64-encode to 44 characters, the last being "=".
            return Convert.ToBase64String(hash);
        }

        // Verify if the password is correct or not. correctHash is the hash from the Database or from LocalUser
        public static Boolean IsValidPassword(string password, string correctHash)
        {
            // Returns true only when both strings compare equal under string.Compare. Two nulls
            // compare equal.
            if (string.Compare(password, correctHash) != 0)
            {
                return false;
            }

            return true;
        }
    }
}
