using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;
using STDNumerator = BELLERIA.BLL.Objects.STDNumerator;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The numerators in their GUI object, loaded as MainMDI.ShowDocument loads it: the seeded
    /// document through GUIManager.DocumentTypedControl (BELLERIA.GUI.Win.Objects.STDNumerator.dll), shown on a
    /// form with its zones tab opened, takes an edit of its head that a new session reads back.
    /// </summary>
    public class NumeratorDocumentTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            return manager;
        }

        /// <summary>The seeded numerator, the one with a head (each numerator the code names is a document of its own).</summary>
        static Guid SeededNumerator()
        {
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new Npgsql.NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new Npgsql.NpgsqlCommand("SELECT documentid FROM num_head ORDER BY created LIMIT 1", connection))
                    return (Guid)command.ExecuteScalar();
            }
        }

        [Fact]
        public void NumeratorOpensInItsGuiObjectAndTakesAnEdit()
        {
            string name = "N" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            Guid id = SeededNumerator();
            var document = (STDNumerator.Document)manager.DocumentById("STDNumerator", id, false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal("STDNumeratorObjectControlTab", control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            var tabs = ((Control)control).Controls.Find("tabControlSTDNumerator", true).OfType<TabControl>().Single();
            tabs.SelectedTab = tabs.TabPages["tabPageNum_zones"];
            Application.DoEvents();
            Assert.NotEmpty(((Control)control).Controls.Find("Num_zonesControl", true));
            var head = document.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single();
            head.Name = name;
            Assert.True(head.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn();
            document = (STDNumerator.Document)manager.DocumentById("STDNumerator", id, true);
            Assert.Equal(name, document.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single().Name);
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>
        /// The head editor's Cancel asks whether to undo the edits (the undo question with a control as its
        /// owner called itself until the stack overflowed); answered No, the editor stays as it was.
        /// </summary>
        [Fact]
        public void CancellingTheHeadEditAsksBeforeUndoing()
        {
            var manager = LogIn();
            var document = (STDNumerator.Document)manager.DocumentById("STDNumerator", SeededNumerator(), false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            Control editor = Ui.FindType(form, "Num_headRowControl");
            Assert.NotNull(editor);
            bool asked = false;
            var answer = new Timer { Interval = 500 };
            answer.Tick += (s, e) => asked |= Ui.AnswerNo();
            answer.Start();
            Ui.Call(editor, "buttonClose_Click");
            answer.Dispose();
            Assert.True(asked);
            Assert.False(editor.IsDisposed);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }
    }
}
