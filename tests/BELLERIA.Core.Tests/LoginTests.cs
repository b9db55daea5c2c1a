/*
 * Checks logging in and out against the shared test database. Each test connects a DocumentManager
 * to a site file that SiteFile.Write produces and logs in with the seeded credentials. Most tests
 * compare the session count Database.OpenSessions reports before and after. A wrong password and a
 * provider that cannot be loaded must each return their own LoginResult, and the wrong password
 * must not change the count. An encrypted copy of the site file must log in the same way as the
 * plain one.
 */
using System;
using System.IO;
using BELLERIA.BLL;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// The "database" collection keeps these tests from running in parallel with other classes in
    /// that collection, because they share one database and its session count.
    /// </summary>
    [Collection("database")]
    public class LoginTests
    {
        /// <summary>
        /// Asserts that the connect succeeded before returning, so a bad site file fails here
        /// rather than later at Login.
        /// </summary>
        static DocumentManager Connect(string siteFile)
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect(siteFile));
            return manager;
        }

        [Fact]
        public void SeededUserLogsInReadsLanguagesAndSettingsAndLogsOut()
        {
            var manager = Connect(SiteFile.Write());
            // Read after connecting but before logging in, so the expected difference is only the
            // one session the login opens.
            long openBefore = Database.OpenSessions();

            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
            Assert.Equal(openBefore + 1, Database.OpenSessions());
            Assert.Contains("ru-RU", manager.Languages());
            var settings = manager.DictionaryByTypeName("FDDBSettings", true);
            Assert.NotNull(settings);

            Assert.Equal(LogouResult.Success, manager.Logout());
            Assert.Equal(openBefore, Database.OpenSessions());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndLeavesNoSession()
        {
            var manager = Connect(SiteFile.Write());
            long openBefore = Database.OpenSessions();

            // A refused login must leave no session behind, so the count stays at its value from
            // before the attempt.
            Assert.Equal(LoginResult.Login_Error, manager.Login("local", "admin", "wrong", false, out ExecutionResult result));
            Assert.Equal(openBefore, Database.OpenSessions());

            // The login dialog lets the user try again with the same manager.
            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out result));
            Assert.Equal(LogouResult.Success, manager.Logout());
        }

        [Fact]
        public void SiteWhoseProviderAssemblyIsMissingGivesTheDataSourceError()
        {
            // The provider name points to an assembly that is not present, yet Connect still
            // asserts that the site file connects; the failure only shows up at Login.
            var manager = Connect(SiteFile.Write(provider: "BELLERIA.DLL.DataProvider.SQL.NoSuchEngine"));
            Assert.Equal(LoginResult.DataSource_Error, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
        }

        [Fact]
        public void ADataSourceErrorIsNotReportedAsASuccess()
        {
            var manager = Connect(SiteFile.Write(provider: "BELLERIA.DLL.DataProvider.SQL.NoSuchEngine"));
            Assert.Equal(LoginResult.DataSource_Error, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
            // The out result must agree with the returned code and must not report success
            // alongside DataSource_Error.
            Assert.False(result.Success);
        }

        [Fact]
        public void EncryptedSiteFileIsReadThroughTheCryptoProvider()
        {
            // Loads the plain site file, marks its first site as encrypted and saves it to a new
            // file in the temp folder under a random name.
            var plain = new ConfigurationProviderXML(SiteFile.Write());
            var site = plain.AllSites[0];
            site.Crypted = true;
            string crypted = Path.Combine(Path.GetTempPath(), "crypted-" + Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(plain.RecordsSave(crypted, "1.0"));
            string text = File.ReadAllText(crypted);
            // The saved file must carry the encrypted flag as an attribute and must no longer hold
            // the checked string in clear text; logging in from it then shows the reader decrypts
            // the site before using it.
            Assert.Contains("Crypted=\"True\"", text);
            Assert.DoesNotContain("zalvevel", text);

            var manager = Connect(crypted);
            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
            Assert.Equal(LogouResult.Success, manager.Logout());
        }
    }
}
