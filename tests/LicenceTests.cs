using System.IO;
using Xunit;

namespace Tests
{
    public class LicenceTests
    {
        [Fact]
        public void MCKeyManagerRefusesEveryKeyAndHasNoneStored()
        {
            var keyFile = Path.Combine(Path.GetTempPath(), "spa-licence-test.dat");
            File.WriteAllText(keyFile, "SOME-TYPED-KEY\n");
            using (var manager = new MCKeyManager(keyFile, 8))
            {
                Assert.False(manager.IsKeyValid("SOME-TYPED-KEY"));
                Assert.False(manager.canOverwriteDemo("SOME-TYPED-KEY"));
                Assert.Equal("", manager.GetStoredKey());
                Assert.True(manager.trialHasExpired("SOME-TYPED-KEY"));
                Assert.Contains("not valid", manager.Message());
            }
        }
    }
}
