/*
 * Opens the seeded documents that set up workplaces: the ZalveVel role, the IXRIFEN application
 * and the admin user's settings. Their ids come from querying fd_document through Database.Scalar.
 * Three tests each change one value, save the row and then the whole document, and read the value
 * back after logging out and in again. Two more checks cover a login reference: it must not be
 * left empty, and it ignores an id that names no login.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using BELLERIA.Common.ResourceManager;
using FDRoles = BELLERIA.BLL.Objects.FDRoles;
using FDApplication = BELLERIA.BLL.Objects.FDApplication;
using FDUserSettings = BELLERIA.BLL.Objects.FDUserSettings;

namespace BELLERIA.Core.Tests
{
    /// <summary>The documents that define the workplaces: roles (and what each may do), workplaces, applications, user settings.</summary>
    [Collection("database")]
    public class WorkplaceDocumentsTests
    {
        static readonly Guid DraftsJournal = new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c"); // WorkPlace.MainMenu.cs, RALDEVIK_INFO Черновик

        /// <summary>
        /// Finds the role's id by exact type and name on every call, then opens the role through
        /// the manager.
        /// </summary>
        static FDRoles.Document SeededRole(DocumentManager manager) =>
            (FDRoles.Document)manager.DocumentById("FDRoles",
                (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel'"), false);

        [Fact]
        public void ARoleOpensWithItsRightsAndAChangedRightIsReadBackInANewSession()
        {
            var manager = SiteFile.LogIn();
            var role = SeededRole(manager);
            // The rights row for the drafts journal is chosen by the document its reference points
            // at, so its position in the collection does not matter.
            var journal = role.FDRoleJournalsCollection.Rows.Cast<FDRoles.FDRoleJournals>().Single(r => r.FIELD_JournalRef.DocumentID == DraftsJournal);
            Assert.Equal(FDRoles.enumBoolean.Yes, journal.AllowSearch);
            // AllowSearch is switched off here and set back to Yes at the end of the test, so the
            // seeded Yes that the first assertion expects still holds on the next run.
            journal.AllowSearch = FDRoles.enumBoolean.No;
            Assert.True(journal.Save(), role.LastError?.Message);
            Assert.True(manager.DocumentSave(role), role.LastError?.Message);
            manager.DocumentClose(role, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            role = SeededRole(manager);
            journal = role.FDRoleJournalsCollection.Rows.Cast<FDRoles.FDRoleJournals>().Single(r => r.FIELD_JournalRef.DocumentID == DraftsJournal);
            Assert.Equal(FDRoles.enumBoolean.No, journal.AllowSearch);
            // The rights row whose document shows as RALDEVIK must have five state rows under it;
            // ?. keeps a missing view value from throwing.
            Assert.Contains(role.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>(), d => d.FIELD_TheDocument.ViewValue?.ToString() == "RALDEVIK"
                && d.FDRolesDocumentStateCollection.Rows.Cast<object>().Count() == 5);
            journal.AllowSearch = FDRoles.enumBoolean.Yes;
            Assert.True(journal.Save(), role.LastError?.Message);
            Assert.True(manager.DocumentSave(role), role.LastError?.Message);
            manager.DocumentClose(role, true);
            manager.Logout();
        }
    
        /// <summary>
        /// btrim strips spaces around the stored name before comparing, so a name saved with
        /// padding still matches; both values are passed as parameters.
        /// </summary>
        static Guid Seeded(string typeName, string name) =>
            (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = @t AND btrim(name) = @n", ("t", typeName), ("n", name));

        [Fact]
        public void TheSeededApplicationsVersionTakesANewCodeReadBackInANewSession()
        {
            // A random code makes each run store a version code that differs from the stored one.
            string code = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = SiteFile.LogIn();
            var app = (FDApplication.Document)manager.DocumentById("FDApplication", Seeded("FDApplication", "IXRIFEN"), false);
            Assert.Equal("IXRIFEN", app.FDApplicationCollection.Rows.Cast<FDApplication.FDApplication>().Single().Name);
            // The seeded application must have exactly one version row, and that row takes the new
            // code.
            var version = app.FDApplicationVersionCollection.Rows.Cast<FDApplication.FDApplicationVersion>().Single();
            version.VersionCode = code;
            Assert.True(version.Save(), app.LastError?.Message);
            Assert.True(manager.DocumentSave(app), app.LastError?.Message);
            manager.DocumentClose(app, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            app = (FDApplication.Document)manager.DocumentById("FDApplication", Seeded("FDApplication", "IXRIFEN"), false);
            Assert.Equal(code, app.FDApplicationVersionCollection.Rows.Cast<FDApplication.FDApplicationVersion>().Single().VersionCode);
            manager.DocumentClose(app, true);
            manager.Logout();
        }

        /// <summary>The seeded user's settings: a workplace's setting takes a new key; the login they belong to can't be left empty.</summary>
        [Fact]
        public void TheSeededUsersSettingsTakeANewKeyAndRefuseAnEmptyLogin()
        {
            string key = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = SiteFile.LogIn();
            var settings = (FDUserSettings.Document)manager.DocumentById("FDUserSettings", Seeded("FDUserSettings", "admin"), false);
            var user = settings.FDUserSettingsCollection.Rows.Cast<FDUserSettings.FDUserSettings>().Single();
            Assert.Equal("admin", user.FIELD_FDLoginRef.ViewValue?.ToString());
            // The user's workplace entry is chosen by its application code ZalveVel, and it must
            // hold exactly one setting row.
            var workplace = settings.FDUSWorkplaceCollection.Rows.Cast<FDUserSettings.FDUSWorkplace>().Single(w => w.ApplicationCode == "ZalveVel");
            var setting = workplace.FDUSWPSettingsCollection.Rows.Cast<FDUserSettings.FDUSWPSettings>().Single();
            setting.MainKey = key;
            Assert.True(setting.Save(), settings.LastError?.Message);
            Assert.True(manager.DocumentSave(settings), settings.LastError?.Message);

            // A new header row in the same settings document, never saved, used only to check that
            // the login reference is required.
            var fresh = settings.FDUserSettingsCollection.NewRow();
            string message = string.Empty;
            Assert.False(fresh.FIELD_FDLoginRef.Validate(ref message));
            Assert.Equal(FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.VALUE_NOTBENULL), message);
            manager.DocumentClose(settings, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            settings = (FDUserSettings.Document)manager.DocumentById("FDUserSettings", Seeded("FDUserSettings", "admin"), false);
            workplace = settings.FDUSWorkplaceCollection.Rows.Cast<FDUserSettings.FDUSWorkplace>().Single(w => w.ApplicationCode == "ZalveVel");
            Assert.Equal(key, workplace.FDUSWPSettingsCollection.Rows.Cast<FDUserSettings.FDUSWPSettings>().Single().MainKey);
            manager.DocumentClose(settings, true);
            manager.Logout();
        }

        /// <summary>The seeded user's settings: their login reference given the id of no login keeps the login it had.</summary>
        [Fact]
        public void TheSeededUsersLoginReferenceGivenAnUnknownIdKeepsItsLogin()
        {
            var manager = SiteFile.LogIn();
            var settings = (FDUserSettings.Document)manager.DocumentById("FDUserSettings", Seeded("FDUserSettings", "admin"), false);
            var user = settings.FDUserSettingsCollection.Rows.Cast<FDUserSettings.FDUserSettings>().Single();
            // Keeps the id of the row the reference points at now, to compare it after the
            // assignment.
            Guid login = user.FIELD_FDLoginRef.RowID;
            // Assigns a fresh Guid that names no login; the reference must keep both its old id
            // and its shown text.
            user.FIELD_FDLoginRef.AssignValue((object)Guid.NewGuid());
            Assert.Equal(login, user.FIELD_FDLoginRef.RowID);
            Assert.Equal("admin", user.FIELD_FDLoginRef.ViewValue?.ToString());
            // The document is closed without DocumentSave, so nothing about the reference is
            // written.
            manager.DocumentClose(settings, true);
            manager.Logout();
        }
    }
}
