/*
 * Checks the licensing helpers against the real environment: VersionHelper reads the version and
 * revision files beside the test binaries, and LicenseManager's serial must repeat across separate
 * instances and differ from the activation code derived from it.
 */
using System.IO;
using pGlyco.AuthorityControl;
using pGlyco.SDK;
using Xunit;

namespace pGlyco.Tests
{
    public class AuthorityControlTests
    {
        [Fact]
        public void FullVersionJoinsVersionAndRevision()
        {
            VersionHelper helper = new VersionHelper();
            string revision = File.ReadAllText(Constants.PATH_SVN_).Trim();
            Assert.NotEmpty(helper.version_code_);
            Assert.Equal(helper.version_code_ + "." + revision, helper.GetFullVersion("."));
            // A second separator shows that sep goes verbatim between the two trimmed values.
            Assert.Equal(helper.version_code_ + " r" + revision, helper.GetFullVersion(" r"));
        }

        [Fact]
        public void SerialIsStableAndDiffersFromTheSecretCode()
        {
            string serial = new LicenseManager().GetPublicCode();
            Assert.Equal(serial, new LicenseManager().GetPublicCode());
            string secret = new LicenseManager().GetSecretCode();
            Assert.NotEmpty(secret);
            Assert.NotEqual(serial, secret);
        }
    }
}
