using System.Text.RegularExpressions;


namespace EvsaRio.Welbetor
{
    /// <summary>
    /// Holds the policy numbers. IsValid reads only the length and character-class minimums, not
    /// IsActive, KeepPasswordHistory or PasswordAging.
    /// </summary>
    public class PasswordPolicy : IPasswordPolicy
    {
        public bool IsActive { get; set; }
        public int KeepPasswordHistory { get; set; }
        public int PasswordAging { get; set; }
        public int Minimum_Length { get; set; }
        public int Upper_Case_length { get; set; }
        public int Lower_Case_length { get; set; }
        public int Symbol_length { get; set; }
        public int Numeric_length { get; set; }

        //KeepPasswordHistory 4 -> Remember last 4 passwords
        //PasswordAging 3 -> Reset password every 3 months
        //Minimum_Length 8 -> at least 8 characters
        //Upper_Case_length  -> at least 1 upper case
        //Lower_Case_length  -> at least 1 lower case
        //Symbol_length -> at least 1 symbol
        //Numeric_length -> at least 1 number

        //Values that need to initialized
        public PasswordPolicy ()
        {
            // These defaults apply to every new policy until overwritten.
            KeepPasswordHistory = 5;
            PasswordAging = 3;
            Minimum_Length = 8;
            Upper_Case_length = 1;
            Lower_Case_length = 1;
            Symbol_length = 1;
            Numeric_length = 1;
        }

        //Do string password checking
        public bool IsValid (string Password)
        {
            // The length must lie between Minimum_Length and a fixed 15, inclusive. If
            // Minimum_Length is set above 15, no password passes. A null Password throws here.
            if (Password.Length >= Minimum_Length && Password.Length <= 15)
            {
                // Any three of the four character classes are enough. For example, "Abcdefg1"
                // passes (upper, lower, digit), but "abcdefg1" fails with only two classes.
                if (UpperCaseCount(Password) >= Upper_Case_length && LowerCaseCount(Password) >= Lower_Case_length && NumericCount(Password) >= Numeric_length)
                {
                    return true;
                }
                else if (UpperCaseCount(Password) >= Upper_Case_length && LowerCaseCount(Password) >= Lower_Case_length && SymbolCount(Password) >= Symbol_length)
                {
                    return true;
                }
                else if (UpperCaseCount(Password) >= Upper_Case_length && NumericCount(Password) >= Numeric_length && SymbolCount(Password) >= Symbol_length)
                {
                    return true;
                }
                else if (LowerCaseCount(Password) >= Lower_Case_length && NumericCount(Password) >= Numeric_length && SymbolCount(Password) >= Symbol_length)
                {
                    return true;
                }
            }

            return false;
        }


        // Count number of capital letter
        private int UpperCaseCount (string Password)
        {
            // Only ASCII letters count, so accented capitals add nothing here.
            return Regex.Matches(Password, @"[A-Z]").Count;
        }

        // Count number of Lower letter
        private int LowerCaseCount (string Password)
        {
            return Regex.Matches(Password, @"[a-z]").Count;
        }

        // Count number of numeric
        private int NumericCount (string Password)
        {
            return Regex.Matches(Password, @"[0-9]").Count;
        }

        // Count number of symbol
        private int SymbolCount (string Password)
        {
            // Anything that is not an ASCII letter, digit, '.' or '_' counts as a symbol. That
            // includes spaces and non-ASCII letters, while '.' and '_' count toward no class at
            // all.
            return Regex.Matches(Password, @"[^0-9a-zA-Z\._]").Count;
        }
    }
}
