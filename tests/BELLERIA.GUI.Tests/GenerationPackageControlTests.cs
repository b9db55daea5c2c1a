using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Npgsql;
using Xunit;
using FDCodeSample = BELLERIA.BLL.Objects.FDCodeSample;
using SHAREDMETHOD = BELLERIA.BLL.Objects.SHAREDMETHOD;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The code-generation document types in their GUI objects, loaded as MainMDI.ShowDocument
    /// loads them: the seeded document through DocumentManager.DocumentById and
    /// GUIManager.DocumentTypedControl (BELLERIA.GUI.Win.Objects.&lt;Type&gt;.dll), shown on a form, edited,
    /// saved and reopened in a new session.
    /// </summary>
    public class GenerationPackageControlTests
    {
        static Guid Seeded(string typeName)
        {
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", connection))
                {
                    command.Parameters.AddWithValue("t", typeName);
                    return (Guid)command.ExecuteScalar();
                }
            }
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            return manager;
        }

        /// <summary>Opens the seeded document of the type in its GUI object, hands it to edit, saves it
        /// and closes; then reopens it in a new session for check.</summary>
        static void OpensEditsAndReopens<T>(string typeName, string controlName, Action<T> edit, Action<T> check) where T : class, IDocument
        {
            Guid id = Seeded(typeName);
            var manager = LogIn();
            var document = (T)manager.DocumentById(typeName, id, false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal(controlName, control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            edit(document);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn();
            document = (T)manager.DocumentById(typeName, id, false);
            check(document);
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void CodeSampleOpensTakesAnEditAndRefusesALongName()
        {
            int sequence = 0;
            OpensEditsAndReopens<FDCodeSample.Document>("FDCodeSample", "FDCodeSampleObjectControlTab",
                samples =>
                {
                    var topic = samples.FDCodeSampleTreeCollection.Rows.Cast<FDCodeSample.FDCodeSampleTree>().Single();
                    var sample = topic.FDCodeSampleCodeCollection.Rows.Cast<FDCodeSample.FDCodeSampleCode>().Single();
                    // The sample's name takes 128 characters at most: a longer one is cut.
                    string name = sample.Name;
                    sample.Name = new string('x', 200);
                    Assert.Equal(128, sample.Name.Length);
                    sample.Name = name;
                    sequence = sample.Sequence + 1;
                    sample.Sequence = sequence;
                    Assert.True(sample.Save(), samples.LastError?.Message);
                },
                samples =>
                {
                    var topic = samples.FDCodeSampleTreeCollection.Rows.Cast<FDCodeSample.FDCodeSampleTree>().Single();
                    Assert.Equal(sequence, topic.FDCodeSampleCodeCollection.Rows.Cast<FDCodeSample.FDCodeSampleCode>().Single().Sequence);
                });
        }

        [Fact]
        public void SharedMethodOpensTakesAnEditAndRefusesALongCaption()
        {
            string caption = "Код организации " + Guid.NewGuid().ToString("N").Substring(0, 8);
            OpensEditsAndReopens<SHAREDMETHOD.Document>("SHAREDMETHOD", "SHAREDMETHODObjectControlTab",
                method =>
                {
                    var script = method.SCRIPTCollection.Rows.Cast<SHAREDMETHOD.SCRIPT>().Single();
                    var parameter = script.PARAMETERSCollection.Rows.Cast<SHAREDMETHOD.PARAMETERS>().Single();
                    // A parameter's caption takes 80 characters at most: a longer one is cut.
                    parameter.Caption = new string('x', 100);
                    Assert.Equal(80, parameter.Caption.Length);
                    parameter.Caption = caption;
                    Assert.True(parameter.Save(), method.LastError?.Message);
                },
                method =>
                {
                    var script = method.SCRIPTCollection.Rows.Cast<SHAREDMETHOD.SCRIPT>().Single();
                    Assert.Equal(caption, script.PARAMETERSCollection.Rows.Cast<SHAREDMETHOD.PARAMETERS>().Single().Caption);
                });
        }

        /// <summary>A delete, save or close that a subscriber refuses without a reason stops there: the user is not asked
        /// to confirm the delete, and the save and the close are not reported.</summary>
        [Fact]
        public void SharedMethodStepsRefusedWithoutAReasonStop()
        {
            Guid id = Seeded("SHAREDMETHOD");
            var manager = LogIn();
            var document = manager.DocumentById("SHAREDMETHOD", id, false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Ui.AssertStepsRefusedWithoutAReasonStop(manager, document, control);
        }
    }
}
