using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;
using STDAccount = BELLERIA.BLL.Objects.STDAccount;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The organisation dictionaries in their GUI objects, loaded as MainMDI.ShowDocument
    /// loads them: the seeded document through GUIManager.DocumentTypedControl
    /// (BELLERIA.GUI.Win.Objects.&lt;Type&gt;.dll), shown on a form.
    /// </summary>
    public class OrganisationDocumentTests
    {
        static void OpensInItsGuiObject<T>(string typeName, string controlName, System.Func<T, IRowCollection> rows) where T : class, IDocument
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var document = (T)manager.DictionaryByTypeName(typeName, true);

            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, true, false);
            Assert.Equal(controlName, control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Assert.NotEmpty(rows(document).Rows.Cast<object>());
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void CountriesOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDCountry.Document>("STDCountry", "STDCountryObjectControlTab", d => d.CountryCollection);

        [Fact]
        public void PositionsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDPosition.Document>("STDPosition", "STDPositionObjectControlTab", d => d.FDPositionCollection);

        [Fact]
        public void AccountGroupsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDAccountGroup.Document>("STDAccountGroup", "STDAccountGroupObjectControlTab", d => d.STDAccountGroupCollection);

        [Fact]
        public void AccountsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDAccount.Document>("STDAccount", "STDAccountObjectControlTab", d => d.STDAcc_AccountCollection);

        /// <summary>
        /// Entering the account groups' grid (opened in their GUI object on a form) tells the host once that it
        /// is the active item.
        /// </summary>
        [Fact]
        public void AccountGroupsGridReportsItsSelectionOnce()
        {
            var manager = LogIn();
            var document = manager.DictionaryByTypeName("STDAccountGroup", false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            var tab = (BELLERIA.GUI.Win.RowCollectionControlBase)Ui.FindType((Control)control, "STDAccountGroupControlOnTab");
            int selected = 0;
            tab.OnItemSelect += (s, e) => selected++;
            Ui.Call(Ui.FindType(tab, "RowCollectionControl"), "splitContainerRowCollection_Panel1_Enter");
            Assert.Equal(1, selected);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>
        /// The items of an account group on their tab, shown in the background as ShowData(false) does: their list is set
        /// up on the window's thread.
        /// </summary>
        [Fact]
        public void AccountGroupItemsShownInTheBackgroundAreSetUpOnTheWindowsThread()
        {
            var manager = LogIn();
            var document = (BELLERIA.BLL.Objects.STDAccountGroup.Document)manager.DictionaryByTypeName("STDAccountGroup", false);
            Ui.AssertShownInTheBackgroundOnTheWindowsThread(manager, document,
                "BELLERIA.GUI.Win.Objects.STDAccountGroup.STDAccountGroupItemsControlOnTab",
                () => ((Row)document.STDAccountGroupCollection.Rows.Cast<IRow>().First()).PieceByKey("STDAccountGroupItems"));
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            return manager;
        }

        /// <summary>
        /// An account row opens in its own row control, as the accounts' grid opens it (GUIManager.RowForm asks the
        /// document control for the part's row control), takes an edit of the name typed into its field, saves, and a
        /// new session reads it back.
        /// </summary>
        [Fact]
        public void AnAccountRowOpensInItsRowControlAndTakesAnEdit()
        {
            string name = "N" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            var document = (STDAccount.Document)manager.DictionaryByTypeName("STDAccount", false);
            var gui = new BELLERIA.GUI.Win.GUIManager(manager);
            var control = gui.DocumentTypedControl(document, false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            var row = document.STDAcc_AccountCollection.Rows.Cast<STDAccount.STDAcc_Account>().First();
            System.Guid id = row.ID;
            var rowForm = (BELLERIA.GUI.Win.RowForm)gui.RowForm(row, control, false, string.Empty);
            rowForm.ShowForm();
            Assert.Equal("STDAcc_AccountRowControl", rowForm.RowControl.GetType().Name);
            Ui.Find<TextBox>(Ui.Find<Control>(rowForm, "fieldControlPersonName"), "textBoxValue").Text = name;
            // A refused save shows a message box: it is answered, so that the test fails instead of waiting.
            var answer = new Timer { Interval = 500 };
            answer.Tick += (s, e) => Ui.AnswerNo();
            answer.Start();
            Assert.True(rowForm.Save(), document.LastError?.Message);
            answer.Dispose();
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            rowForm.Close();
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn();
            document = (STDAccount.Document)manager.DictionaryByTypeName("STDAccount", true);
            Assert.Equal(name, document.STDAcc_AccountCollection.Rows.Cast<STDAccount.STDAcc_Account>().Single(r => r.ID == id).PersonName);
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>
        /// An organisation (QUAVEVIA) opened in the EDIT mode shows its record in that mode's row editor, which its
        /// tab picks from the document control's mode; no plain editor takes its place.
        /// </summary>
        [Fact]
        public void AnOrganisationOpensInTheRowEditorOfItsMode()
        {
            var manager = LogIn();
            var document = manager.DocumentById("QUAVEVIA", manager.DocumentsList("QUAVEVIA").First().ID);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, "EDIT", false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            var editors = ((Control)control).Controls.Find("rowControlQUAVEVIA", true).Select(c => c.GetType().Name + (c.Visible ? "" : " (hidden)")).ToArray();
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
            Assert.Equal("QUAVEVIAObjectControlTab_EDIT", control.GetType().Name);
            Assert.Equal(new[] { "QUAVEVIARowControl_EDIT" }, editors);
        }

        /// <summary>
        /// A handler that vetoes closing the countries without giving a reason keeps them open: the close button
        /// of the countries' GUI object raises no close.
        /// </summary>
        [Fact]
        public void CountriesStayOpenWhenTheirCloseIsVetoedWithoutAReason()
        {
            var manager = LogIn();
            var document = manager.DictionaryByTypeName("STDCountry", false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            bool veto = true;
            int closed = 0;
            control.OnBeforeClose += (s, e) => e.Cancel = veto;
            control.OnClose += (s, e) => closed++;
            Ui.Find<ToolStrip>((Control)control, "toolStrip1").Items["toolStripButtonClose"].PerformClick();
            Assert.Equal(0, closed);
            veto = false;
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }
    }
}
