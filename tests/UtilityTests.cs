using Xunit;

namespace ZBtoTally.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void CC_EncryptedTextDecryptsToTheOriginal()
        {
            // "ClientId" encrypts to Base64 holding '+' and '=', which CC swaps for URL-safe symbols.
            foreach (string text in new[] { "ClientId", "admin@example.com" })
            {
                string encrypted = Utility.CC.Encrypt(text);
                Assert.NotEqual(text, encrypted);
                Assert.DoesNotContain("=", encrypted);
                Assert.Equal(text, Utility.CC.Decrypt(encrypted));
            }
        }
    }
}
