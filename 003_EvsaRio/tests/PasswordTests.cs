/*
 * Pins PasswordPolicy's defaults: length 8 to 15 with at least three of upper case, lower case,
 * digit and symbol. It also covers the policy's configurable minimums. PasswordAESHash must
 * produce Base64 of SHA-256 over the UTF-16LE bytes and compare hashes as exact strings.
 */
using EvsaRio.Welbetor;
using Xunit;

namespace EvsaRio.Tests
{
    public class PasswordPolicyTests
    {
        [Theory]
        [InlineData("Abcdef1", false)]          // 7 characters
        [InlineData("Abcdefg1", true)]          // 8: upper, lower, digit
        [InlineData("Abcdefghijklmn1", true)]   // 15
        [InlineData("Abcdefghijklmno1", false)] // 16
        [InlineData("abcdefgh12", false)]       // lower and digit only
        [InlineData("ABCDEFG!1", true)]         // upper, symbol, digit
        [InlineData("abcdefg!1", true)]         // lower, symbol, digit
        [InlineData("Abcdefgh!", true)]         // upper, lower, symbol
        [InlineData("Abcdefgh._", false)]       // '.' and '_' are not symbols
        public void IsValid_NeedsLength8To15AndThreeKinds(string password, bool expected)
        {
            Assert.Equal(expected, new PasswordPolicy().IsValid(password));
        }

        [Fact]
        public void IsValid_TakesTheConfiguredLengthAndCounts()
        {
            // Raising Minimum_Length to 10 rejects the 8-character password that passes by
            // default; raising Upper_Case_length to 2 requires a second capital, as in "ABcdefg1".
            Assert.False(new PasswordPolicy { Minimum_Length = 10 }.IsValid("Abcdefg1"));
            Assert.True(new PasswordPolicy { Minimum_Length = 10 }.IsValid("Abcdefghi1"));
            Assert.False(new PasswordPolicy { Upper_Case_length = 2 }.IsValid("Abcdefg1"));
            Assert.True(new PasswordPolicy { Upper_Case_length = 2 }.IsValid("ABcdefg1"));
        }
    }

    public class PasswordAESHashTests
    {
        [Fact]
        public void CreateHash_IsBase64Sha256OfUtf16LeBytes()
        {
            // python3: base64.b64encode(hashlib.sha256('Secret.Pass1'.encode('utf-16-le')).digest())
            Assert.Equal("ghQ8PbI6BIo3FwjPQL74jica+DjRY6UjeRavC0cyFbp=", PasswordAESHash.CreateHash("Secret.Pass1"));
        }

        [Fact]
        public void IsValidPassword_TrueOnlyForTheEqualString()
        {
            string hash = PasswordAESHash.CreateHash("Secret.Pass1");
            Assert.True(PasswordAESHash.IsValidPassword(hash, hash));
            Assert.False(PasswordAESHash.IsValidPassword(PasswordAESHash.CreateHash("Secret.Pass2"), hash));
            // A lower-cased copy is rejected, so the comparison is case-sensitive.
            Assert.False(PasswordAESHash.IsValidPassword(hash.ToLowerInvariant(), hash));
        }
    }
}
