using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;
using OT = BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The application document's pages of its parts, as the workplace opens the document.</summary>
    public class FDApplicationControlTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>
        /// The seeded application opens through ShowDocument; its object types page, selected as a click selects it,
        /// takes a new object type as its journal's New does (the page gives it the application as its package), and
        /// lists it once it is saved; its workplaces page lists the seeded workplaces. A new session reads the type's
        /// package back.
        /// </summary>
        [Fact]
        public void TheObjectTypesAndWorkplacesPagesListTheApplicationsRows()
        {
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            Guid appId = manager.DocumentsList("FDApplication").Single().ID;
            manager.Logout();
            Guid typeId = Guid.Empty;
            string[] types = null, workplaces = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(appId, "FDApplication", string.Empty, true, false);
                    IJournal journal = Ui.SelectPage(control, "tabPageFDApplicationObjectTypes").OfType<IJournalUserControl>().Single().IJournal;
                    var type = (OT.Document)((IDocumentControl)control).Document.Manager.DocumentNew(Guid.NewGuid(), "OBJECTTYPE", "OBJECTTYPE");
                    journal.Rise_OnAfterNewBeforeShowJournalRow(journal, new GUIEvents.DocumentCancelEventArgument(type, false));
                    var row = type.OBJECTTYPECollection.Rows.Cast<OT.OBJECTTYPE>().Single();
                    row.Name = name;
                    row.Caption = name;
                    Assert.True(row.Save() && type.Manager.DocumentSave(type), type.LastError?.Message);
                    typeId = type.DocumentID;
                    journal.RefreshJournal();
                    types = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationObjectTypes"), "Name");
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationWorkplaces"), "Name");
                    return true;
                },
                main => { main.Close(); return true; });
            Assert.Contains(name, types);
            Assert.DoesNotContain("RALDEVIK", types); // a type of no application
            Assert.Equal(new[] { "SoldeVo", "ZalveVel" }, workplaces.OrderBy(w => w));

            manager = LogIn();
            var back = (OT.Document)manager.DocumentById("OBJECTTYPE", typeId, false);
            Assert.Equal(appId, back.OBJECTTYPECollection.Rows.Cast<OT.OBJECTTYPE>().Single().Package.DocumentID);
            Assert.True(manager.DocumentDelete(back), back.LastError?.Message);
            manager.Logout();
        }
    }
}
