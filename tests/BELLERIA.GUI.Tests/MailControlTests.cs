using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The messaging types STDMail, STDMessage, STDMessageDict and STDCryptoProvider (mail, message, message types,
    /// crypto provider): the seeded document opens in its GUI control through the loaders MainMDI joins
    /// (DocumentManager, then GUIManager.DocumentTypedControl), takes an edit, saves, reopens with it in a
    /// new session, and refuses an empty required field; a new document of the type is saved and deleted.
    /// The mail and SMTP server journals open by their aliases with the seeded rows.
    /// </summary>
    public class MailControlTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        static IRow First(IDocument document, string part) =>
            ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>().First();

        /// <summary>
        /// Opens the first document of the type in its control (closed again before the edit, so the
        /// control asks nothing), sets the field of the part's first row,
        /// saves, checks that the control's own code refuses the empty value, and reads the value back in
        /// a new session; then saves and deletes a new document of the type.
        /// </summary>
        static void OpenEditReopenDelete(string typeName, string controlName, string part, string field, object value)
        {
            var manager = LogIn();
            IDocumentInfo info = manager.DocumentsList(typeName).First(d => d.Brief == null || !d.Brief.StartsWith("mail "));
            IDocument document = manager.DocumentById(typeName, info.ID, false);
            Assert.Equal("BELLERIA.BLL.Objects." + typeName + ".Document", document.GetType().FullName);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal(controlName, control.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            form.Close();

            IRow row = First(document, part);
            Guid documentId = document.DocumentID, rowId = row.ID;
            row.FieldByName(field).FieldValue = value;
            Assert.True(row.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            string message = string.Empty;
            row.FieldByName(field).FieldValue = "";
            Assert.False(row.FieldByName(field).Validate(ref message));
            manager.DocumentClose(document, true);

            IDocument fresh = manager.DocumentNew(Guid.NewGuid(), typeName, typeName);
            Assert.True(manager.DocumentSave(fresh), fresh.LastError?.Message);
            Guid freshId = fresh.DocumentID;
            Assert.True(manager.DocumentDelete(typeName, freshId));
            Assert.DoesNotContain(manager.DocumentsList(typeName).Cast<IDocumentInfo>(), d => d.ID == freshId);
            manager.Logout();

            manager = LogIn();
            document = manager.DocumentById(typeName, documentId, false);
            object read = ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>()
                .First(r => r.ID == rowId).FieldByName(field).FieldValue;
            manager.DocumentClose(document, true);
            manager.Logout();
            Assert.Equal(value.ToString(), read?.ToString());
        }

        static string Stamp(string text) => text + " " + DateTime.Now.Ticks % 10000;

        [Fact]
        public void MailOpensInItsControlTakesANewSubjectAndIsDeleted() =>
            OpenEditReopenDelete("STDMail", "STDMailObjectControlTab", "STDMail_Info", "Subject", Stamp("Отчёт согласован"));

        [Fact]
        public void MessageOpensInItsControlTakesANewTextAndIsDeleted() =>
            OpenEditReopenDelete("STDMessage", "STDMessageObjectControlTab", "STDMessageMain", "MessageText", Stamp("Отчёт принят"));

        [Fact]
        public void MessageTypesOpenInTheirControlTakeANewNameAndAreDeleted() =>
            OpenEditReopenDelete("STDMessageDict", "STDMessageDictObjectControlTab", "STDMessageDictType", "Name", Stamp("Уведомление"));

        /// <summary>
        /// A message type added as a user adds it: the list's Add in the document opened through
        /// MainMDI.ShowDocument gives a new row to the edit panel, which takes a name and saves it; a new
        /// session reads the type back.
        /// </summary>
        [Fact]
        public void AMessageTypeIsAddedThroughTheListsAdd()
        {
            string name = Stamp("Напоминание");
            Guid id = Guid.Empty;
            bool saved = false;
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Assert.NotNull(((ZalveVel.MainMDI)main).ShowDocument(Guid.Empty, "STDMessageDict", "", false, true));
                    return true;
                },
                main =>
                {
                    Form window = Ui.OpenForm("DocumentForm");
                    Control list = window == null ? null : Ui.FindType(window, "RowCollectionControl");
                    if (list == null) return false;
                    list.GetType().GetMethod("buttonAdd_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(list, new object[] { list, EventArgs.Empty });
                    var panel = (BELLERIA.GUI.Win.Common.PieceRowControlBase)Ui.FindType(window, "STDMessageDictTypeRowControl");
                    Assert.True(panel?.RowOriginal?.IsNew);
                    id = panel.Row.DocumentID;
                    panel.Row.FieldByName("Name").FieldValue = name;
                    saved = panel.Save() && panel.Row.Document.Manager.DocumentSave(panel.Row.Document);
                    return true;
                }
            }.Concat(Ui.CloseDiscarding()).ToArray());
            Assert.True(saved);

            var manager = LogIn();
            IDocument document = manager.DocumentById("STDMessageDict", id, true);
            Assert.Contains(((BELLERIA.BLL.Document.Document)document).PieceByKey("STDMessageDictType").Rows.Cast<IRow>(),
                r => Equals(r.FieldByName("Name").FieldValue, name));
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void CryptoProviderOpensInItsControlTakesANewNameAndIsDeleted() =>
            OpenEditReopenDelete("STDCryptoProvider", "STDCryptoProviderObjectControlTab", "STDCryptoProvider", "Name", Stamp("Крипто-провайдер"));

        /// <summary>
        /// The seeded crypto provider and SMTP server open in their controls with one row panel on their main tab, and a
        /// language change of that panel reaches the tab.
        /// </summary>
        [Theory]
        [InlineData("STDCryptoProvider", "STDCryptoProviderControlOnTab", "STDCryptoProviderRowControl")]
        [InlineData("STDSMTPServer", "STD_SMTPServerMainControlOnTab", "STD_SMTPServerMainRowControl")]
        public void TabHasOneRowPanelWhoseLanguageChangeReachesIt(string typeName, string tabType, string panelType)
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById(typeName, manager.DocumentsList(typeName).First().ID, false);
            Ui.AssertOneRowPanelReachingItsTab(manager, document, tabType, panelType);
        }

        /// <summary>
        /// The SMTP server's main tab and the control on it, and the crypto provider's control on its tab, shown in the
        /// background as ShowData(false) does, set their row panel up on the window's thread: the panel's before-edit
        /// check runs there.
        /// </summary>
        [Theory]
        [InlineData("STDSMTPServer", "STD_SMTPServerMainControlTab", "STD_SMTPServerMain", "STD_SMTPServerMainRowControl")]
        [InlineData("STDSMTPServer", "STD_SMTPServerMainControlOnTab", "STD_SMTPServerMain", "STD_SMTPServerMainRowControl")]
        [InlineData("STDCryptoProvider", "STDCryptoProviderControlOnTab", "STDCryptoProvider", "STDCryptoProviderRowControl")]
        public void TabShownInTheBackgroundSetsItsPanelUpOnTheWindowsThread(string typeName, string tabType, string part, string panelType)
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById(typeName, manager.DocumentsList(typeName).First().ID, false);
            int window = 0, edit = -1;
            Ui.ShowInTheBackground(manager, document, "BELLERIA.GUI.Win.Objects." + typeName + "." + tabType, part, (tab, thread) =>
            {
                window = thread;
                ((BELLERIA.GUI.Win.Common.PieceRowControlBase)Ui.FindType(tab, panelType)).OnBeforeEdit +=
                    (s, e) => edit = System.Threading.Thread.CurrentThread.ManagedThreadId;
            });
            Assert.Equal(window, edit);
        }

        static DataGridView Grid(Control control) =>
            control as DataGridView ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        /// <summary>
        /// The journals of the mails and of the SMTP servers open by their aliases through the
        /// workplace's journal loader and list the seeded mail and the server of the approval mail.
        /// </summary>
        [Fact]
        public void MailAndSmtpServerJournalsOpenByTheirAliasesWithTheSeededRows()
        {
            string[] mails = null, servers = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    var mdi = (ZalveVel.MainMDI)main;
                    mails = Cells(mdi.ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewSTDMail_Info__GENERATED", "Почта", "STDMail", false, false));
                    servers = Cells(mdi.ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewSTD_SMTPServerMain__GENERATED", "SMTP", "STDSMTPServer", false, false));
                    return true;
                },
                main => { main.Close(); return true; });

            Assert.Contains("ZalveVel", mails);
            Assert.Contains("zalvevel@localhost", servers);
        }

        static string[] Cells(BELLERIA.GUI.Win.IJournalUserControl journal)
        {
            Assert.NotNull(journal);
            Application.DoEvents();
            DataGridView grid = Grid((Control)journal);
            return grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Select(c => c.FormattedValue?.ToString()).ToArray();
        }
    }
}
