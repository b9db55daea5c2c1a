using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using FDRoles = BELLERIA.BLL.Objects.FDRoles;

namespace BELLERIA.Core.Tests
{
    /// <summary>The documents that define the workplaces: roles (and what each may do), workplaces, applications, user settings.</summary>
    [Collection("database")]
    public class WorkplaceDocumentsTests
    {
        static readonly Guid DraftsJournal = new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c"); // WorkPlace.MainMenu.cs, RALDEVIK_INFO Черновик

        static FDRoles.Document SeededRole(DocumentManager manager) =>
            (FDRoles.Document)manager.DocumentById("FDRoles",
                (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel'"), false);

        [Fact]
        public void ARoleOpensWithItsRightsAndAChangedRightIsReadBackInANewSession()
        {
            var manager = SiteFile.LogIn();
            var role = SeededRole(manager);
            var journal = role.FDRoleJournalsCollection.Rows.Cast<FDRoles.FDRoleJournals>().Single(r => r.FIELD_JournalRef.DocumentID == DraftsJournal);
            Assert.Equal(FDRoles.enumBoolean.Yes, journal.AllowSearch);
            journal.AllowSearch = FDRoles.enumBoolean.No;
            Assert.True(journal.Save(), role.LastError?.Message);
            Assert.True(manager.DocumentSave(role), role.LastError?.Message);
            manager.DocumentClose(role, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            role = SeededRole(manager);
            journal = role.FDRoleJournalsCollection.Rows.Cast<FDRoles.FDRoleJournals>().Single(r => r.FIELD_JournalRef.DocumentID == DraftsJournal);
            Assert.Equal(FDRoles.enumBoolean.No, journal.AllowSearch);
            Assert.Contains(role.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>(), d => d.FIELD_TheDocument.ViewValue?.ToString() == "RALDEVIK"
                && d.FDRolesDocumentStateCollection.Rows.Cast<object>().Count() == 5);
            journal.AllowSearch = FDRoles.enumBoolean.Yes;
            Assert.True(journal.Save(), role.LastError?.Message);
            Assert.True(manager.DocumentSave(role), role.LastError?.Message);
            manager.DocumentClose(role, true);
            manager.Logout();
        }
    }
}
