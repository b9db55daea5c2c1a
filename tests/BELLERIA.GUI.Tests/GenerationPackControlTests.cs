using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Npgsql;
using Xunit;
using FDGenerationPack = BELLERIA.BLL.Objects.FDGenerationPack;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The generation pack in its GUI object, loaded as MainMDI.ShowDocument loads it: the seeded
    /// document through DocumentManager.DocumentById and GUIManager.DocumentTypedControl
    /// (BELLERIA.GUI.Win.Objects.FDGenerationPack.dll), shown on a form, edited, saved and reopened in a new session.
    /// </summary>
    public class GenerationPackControlTests
    {
        static Guid Seeded()
        {
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = 'FDGenerationPack' ORDER BY created LIMIT 1", connection))
                    return (Guid)command.ExecuteScalar();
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

        /// <summary>
        /// The pack's installers on their tab, shown in the background as ShowData(false) does: their list is set up on
        /// the window's thread (no text or state of the tab's controls changes on another thread).
        /// </summary>
        [Fact]
        public void InstallersShownInTheBackgroundAreSetUpOnTheWindowsThread()
        {
            var manager = LogIn();
            Ui.AssertShownInTheBackgroundOnTheWindowsThread(manager, manager.DocumentById("FDGenerationPack", Seeded(), false),
                "BELLERIA.GUI.Win.Objects.FDGenerationPack.FDGenInstallersControlTab", "FDGenInstallers");
        }

        /// <summary>
        /// The pack's documents-to-database tab, loading in the background as ShowData(false) does, is shown with
        /// ShowData(true), as its page's Enter does, while that load holds it: it loads without hanging the window.
        /// </summary>
        [Fact]
        public void DocumentsToDatabaseTabShownWhileLoadingInTheBackgroundLoads()
        {
            var manager = LogIn();
            bool hung = false, loaded = false;
            Ui.ShowInTheBackground(manager, manager.DocumentById("FDGenerationPack", Seeded(), false),
                "BELLERIA.GUI.Win.Objects.FDGenerationPack.FDGenDocToDBControlTab", "FDGenDocToDB",
                (tab, thread) => Ui.ShowWhileLoading(tab, "FDGenDocToDBControlOnTab", (h, l) => { hung = h; loaded = l; }));
            Assert.False(hung);
            Assert.True(loaded);
        }

        [Fact]
        public void GenerationPackOpensTakesAnEditAndCutsALongName()
        {
            Guid id = Seeded();
            string path = "Generated" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            var pack = (FDGenerationPack.Document)manager.DocumentById("FDGenerationPack", id, false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(pack, false, false);
            Assert.Equal("FDGenerationPackObjectControlTab", control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();

            var settings = pack.FDGenPackSettingsCollection.Rows.Cast<FDGenerationPack.FDGenPackSettings>().Single();
            // The settings' name takes 255 characters at most: a longer one is cut.
            string name = settings.Name;
            settings.Name = new string('x', 300);
            Assert.Equal(255, settings.Name.Length);
            settings.Name = name;
            settings.GenerateToPath = path;
            Assert.True(settings.Save(), pack.LastError?.Message);
            Assert.True(manager.DocumentSave(pack), pack.LastError?.Message);
            form.Close();
            manager.DocumentClose(pack, true);
            manager.Logout();

            manager = LogIn();
            pack = (FDGenerationPack.Document)manager.DocumentById("FDGenerationPack", id, false);
            Assert.Equal(path, pack.FDGenPackSettingsCollection.Rows.Cast<FDGenerationPack.FDGenPackSettings>().Single().GenerateToPath);
            manager.DocumentClose(pack, true);
            manager.Logout();
        }
        /// <summary>
        /// A generator row added in the pack's «Генераторы» tab, as a user adds it (the grid's add, a generator
        /// chosen from the list, «save and close»), reaches the database; the list is filled from the enumeration
        /// FDGenerator.
        /// </summary>
        [Fact]
        public void GeneratorRowAddedInItsTabIsSaved()
        {
            Guid id = Seeded();
            long before = Generators(id);
            bool running = false;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main => ((ZalveVel.MainMDI)main).ShowDocument(id, "FDGenerationPack", null, false, true) != null,
                    main =>
                    {
                        Control settings = Ui.FindType("FDGenPackSettingsControlTab");
                        TabControl tabs = settings == null ? null : Ui.Find<TabControl>(settings, "tabControlMain");
                        if (tabs == null || !tabs.Visible) return false;
                        tabs.SelectedIndex = 1;
                        Ui.Call(settings, "tabPageFDGenGenerators_Enter");
                        return true;
                    },
                    main =>
                    {
                        var grid = (BELLERIA.GUI.Win.RowCollectionControl)Ui.FindType(Ui.FindType("FDGenGeneratorsControlOnTab"), "RowCollectionControl");
                        if (!grid.Initialized) return false;
                        Ui.Call(grid, "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control editor = Ui.FindType("FDGenGeneratorsRowControl");
                        ComboBox generator = Ui.Find<ComboBox>(Ui.Find<Control>(editor, "fieldControlGenerator"), "comboBoxValue");
                        Assert.True(generator.Items.Count > 0, "the list of generators is empty");
                        generator.SelectedIndex = 0;
                        Ui.Call(editor, "okButtons1_SaveAndClose_Click");
                        return true;
                    },
                    main => { running = main.Visible; return true; }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.True(running);
            Assert.Equal(before + 1, Generators(id));
        }

        static long Generators(Guid id)
        {
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT count(*) FROM fdgengenerators WHERE documentid = @d", connection))
                {
                    command.Parameters.AddWithValue("d", id);
                    return (long)command.ExecuteScalar();
                }
            }
        }
    }
}
