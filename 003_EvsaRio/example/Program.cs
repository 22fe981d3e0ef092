/*
 * Prints PasswordPolicy.IsValid for three sample passwords, compares stored and fresh hashes from
 * PasswordAESHash, and fills an Alert from the NSL1001 entry of ErrorCodes. Going by the policy
 * tests, "Ab1!" is too short, "abcdefgh12" has only two kinds of character, and "Secret.Pass1"
 * passes with upper case, lower case and a digit.
 */
using System;
using EvsaRio.VeAlert;
using EvsaRio.Welbetor;

namespace EvsaRio.Example
{
    public static class Program
    {
        public static void Main()
        {
            var policy = new PasswordPolicy();
            foreach (var password in new[] { "Ab1!", "abcdefgh12", "Secret.Pass1" })
            {
                Console.WriteLine("IsValid(\"" + password + "\") = " + policy.IsValid(password));
            }

            string stored = PasswordAESHash.CreateHash("Secret.Pass1");
            Console.WriteLine("CreateHash(\"Secret.Pass1\") = " + stored);
            // IsValidPassword compares two hash strings, so the candidate password is hashed
            // first.
            Console.WriteLine("IsValidPassword(right) = " + PasswordAESHash.IsValidPassword(PasswordAESHash.CreateHash("Secret.Pass1"), stored));
            Console.WriteLine("IsValidPassword(wrong) = " + PasswordAESHash.IsValidPassword(PasswordAESHash.CreateHash("Secret.Pass2"), stored));

            var alert = new Alert
            {
                ErrorDate = DateTime.Now,
                ErrorCode = ErrorCodes.NSL1001.ErrorCode,
                AlarmID = ErrorCodes.NSL1001.AlarmID,
                Application = "NovaBackup",
                Description = string.Format(ErrorCodes.NSL1001.ErrorDescription, 4)
            };
            alert.Details.Add("Backup job finished with errors");
            Console.WriteLine("Alert " + alert.ErrorCode + " (AlarmID " + alert.AlarmID + "): " + alert.Description);
            Console.WriteLine("  Details: " + string.Join("; ", alert.Details));
        }
    }
}
