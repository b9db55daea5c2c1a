using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;
using OT = BELLERIA.BLL.Objects.OBJECTTYPE;
using FDApp = BELLERIA.BLL.Objects.FDApplication;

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

        /// <summary>
        /// The object types and workplaces pages of the seeded application, bound to a new application and then back
        /// to the seeded one, list the seeded application's rows again.
        /// </summary>
        [Fact]
        public void PagesBoundToAnotherApplicationAndBackListTheApplicationsRowsAgain()
        {
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            Guid appId = manager.DocumentsList("FDApplication").Single().ID;
            var type = (OT.Document)manager.DocumentNew(Guid.NewGuid(), "OBJECTTYPE", "OBJECTTYPE");
            var typeRow = (OT.OBJECTTYPE)type.OBJECTTYPECollection.NewRow();
            typeRow.Name = name;
            typeRow.Caption = name;
            typeRow.FieldByName("Package").AssignValue(manager.DocumentById("FDApplication", appId, false));
            Assert.True(typeRow.Save() && manager.DocumentSave(type), type.LastError?.Message);
            manager.Logout();
            string[] types = null, workplaces = null, typesAgain = null, workplacesAgain = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(appId, "FDApplication", string.Empty, true, false);
                    types = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationObjectTypes"), "Name");
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationWorkplaces"), "Name");
                    var app = (FDApp.Document)((IDocumentControl)control).Document;
                    var other = (FDApp.Document)app.Manager.DocumentNew(Guid.NewGuid(), "FDApplication", "FDApplication");
                    var typesTab = (RowCollectionControlBase)Ui.FindType(control, "FDApplicationObjectTypesControlOnTab");
                    var workplacesTab = (RowCollectionControlBase)Ui.FindType(control, "FDApplicationWorkplacesControlOnTab");
                    typesTab.ChangeRowCollection(other.FDApplicationObjectTypesCollection);
                    workplacesTab.ChangeRowCollection(other.FDApplicationWorkplacesCollection);
                    typesTab.ChangeRowCollection(app.FDApplicationObjectTypesCollection);
                    workplacesTab.ChangeRowCollection(app.FDApplicationWorkplacesCollection);
                    typesAgain = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationObjectTypes"), "Name");
                    workplacesAgain = Ui.Cells(Ui.SelectPage(control, "tabPageFDApplicationWorkplaces"), "Name");
                    Assert.True(app.Manager.DocumentDelete(other), other.LastError?.Message);
                    return true;
                },
                main => { main.Close(); return true; });
            Assert.Contains(name, types);
            Assert.Equal(types, typesAgain);
            Assert.Equal(workplaces, workplacesAgain);
            Assert.Equal(new[] { "SoldeVo", "ZalveVel" }, workplacesAgain.OrderBy(w => w));

            manager = LogIn();
            Assert.True(manager.DocumentDelete(manager.DocumentById("OBJECTTYPE", type.DocumentID, false)));
            manager.Logout();
        }

        /// <summary>
        /// The seeded application opens in its control with one row panel on its application tab, and a language
        /// change of that panel reaches the tab.
        /// </summary>
        [Fact]
        public void ApplicationTabHasOneRowPanelWhoseLanguageChangeReachesIt()
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById("FDApplication", manager.DocumentsList("FDApplication").Single().ID, false);
            Ui.AssertOneRowPanelReachingItsTab(manager, document, "FDApplicationControlOnTab", "FDApplicationRowControl");
        }

        /// <summary>
        /// New on the application's object types page, pressed as its button is, opens the new type in its form with
        /// the application on the type's row, in the grid and the row panel, and no question on the way; named and saved
        /// in the panel, it closes, and a new session reads it back with the application.
        /// </summary>
        [Fact]
        public void NewOnTheObjectTypesPageOpensATypeOfTheApplication()
        {
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            Guid appId = manager.DocumentsList("FDApplication").Single().ID;
            manager.Logout();
            Guid typeId = Guid.Empty;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(appId, "FDApplication", string.Empty, true, false);
                    ToolStripItem add = Ui.SelectPage(control, "tabPageFDApplicationObjectTypes").OfType<ToolStrip>()
                        .SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "toolStripButtonNew");
                    main.BeginInvoke(new Action(add.PerformClick));
                    return true;
                },
                main =>
                {
                    var form = Application.OpenForms.OfType<DocumentControlForm>().FirstOrDefault(f => f.Visible && f.Document is OT.Document);
                    if (form == null) return false;
                    Assert.Null(Ui.OpenForm("MessageBoxForm"));
                    Assert.Equal("IXRIFEN", Ui.Cells(Ui.FindAll<Control>(form), "Package").Single().Trim());
                    var panel = (IRowControl)Ui.FindType(form, "OBJECTTYPERowControl");
                    var row = (OT.OBJECTTYPE)panel.Row;
                    Assert.Equal(appId, row.Package.DocumentID);
                    row.Name = name;
                    row.Caption = name;
                    Ui.Call((Control)panel, "okButtons_Save_Click");
                    Assert.True(form.Document.LastError?.Success ?? true, form.Document.LastError?.Message);
                    typeId = form.Document.DocumentID;
                    form.Close();
                    return true;
                },
                main => { main.Close(); return true; });

            manager = LogIn();
            var back = (OT.Document)manager.DocumentById("OBJECTTYPE", typeId, false);
            var backRow = back.OBJECTTYPECollection.Rows.Cast<OT.OBJECTTYPE>().Single();
            Assert.Equal(name, backRow.Name);
            Assert.Equal(appId, backRow.Package.DocumentID);
            Assert.True(manager.DocumentDelete(back), back.LastError?.Message);
            manager.Logout();
        }
    }
}
