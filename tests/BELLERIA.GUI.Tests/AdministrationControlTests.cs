/*
 * Drives the WinForms program and its forms from tests. Seeded reads the database name from the
 * program's site file and takes the earliest created document of a type straight from PostgreSQL.
 * The UI tests pass Ui.Run a factory for the main window and a series of steps: log in, wait for
 * the navigator, then open documents through MainMDI.ShowDocument and work their controls by
 * calling handlers by name. Values seen inside the steps are kept in local variables and asserted
 * after the run. One test then checks storage in a separate BLL session. The attribute tests use
 * no database; they load a temporary attributes file into the custom attributes form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The administration document types open in their own controls through the program's ShowDocument.</summary>
    public class AdministrationControlTests
    {
        static Guid Seeded(string typeName)
        {
            // The database the program logs in to: the one its site file names.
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

        [Fact]
        public void SeededDocumentsOpenInTheirControls()
        {
            // The ids are fetched before the window opens, so the UI steps make no database
            // queries.
            var types = new[] { "FDLanguages", "FDDBSettings", "FDDataBaseConfig", "FDLocalization", "IXRIFEN_THERAPY_TYPE" };
            var ids = new Dictionary<string, Guid>();
            foreach (string t in types) ids[t] = Seeded(t);
            var opened = new Dictionary<string, string>();

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    foreach (string t in types)
                    {
                        var control = ((ZalveVel.MainMDI)main).ShowDocument(ids[t], t, null, false, true);
                        // A null control leaves a null name, which fails the matching Assert.Equal
                        // below.
                        opened[t] = control?.GetType().FullName;
                    }
                    main.Close();
                    return true;
                });

            // Each type must open in its own ObjectControlTab class, matched by full name.
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDLanguages.FDLanguagesObjectControlTab", opened["FDLanguages"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDDBSettings.FDDBSettingsObjectControlTab", opened["FDDBSettings"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDDataBaseConfig.FDDataBaseConfigObjectControlTab", opened["FDDataBaseConfig"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDLocalization.FDLocalizationObjectControlTab", opened["FDLocalization"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPEObjectControlTab", opened["IXRIFEN_THERAPY_TYPE"]);
        }
        /// <summary>
        /// A resource added in a localisation's name space, as a user adds it (the name space opened, its
        /// resources' tab, the grid's add, a key typed, «save and close»), is saved and read back.
        /// </summary>
        [Fact]
        public void LocalisationResourceAddedInItsTabIsReadBack()
        {
            Guid id = Seeded("FDLocalization");
            string key = "Key" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int before = -1, shown = 0;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main => ((ZalveVel.MainMDI)main).ShowDocument(id, "FDLocalization", null, false, true) != null,
                    main =>
                    {
                        // Returns false while the name space grid is missing or not yet
                        // initialized, before any of its handlers are called.
                        Control spaces = Ui.FindType("LocalizeNameSpaceControlOnTab");
                        var grid = spaces == null ? null : (BELLERIA.GUI.Win.RowCollectionControl)Ui.FindType(spaces, "RowCollectionControl");
                        if (grid == null || !grid.Initialized) return false;
                        Ui.Call(grid, "buttonEdit_Click");
                        Control spaceTab = Ui.FindType("LocalizeNameSpaceControlTab");
                        // Index 1 is the resources tab; the page's Enter handler is then called by
                        // name, as entering the page would call it.
                        Ui.Find<TabControl>(spaceTab, "tabControlMain").SelectedIndex = 1;
                        Ui.Call(spaceTab, "tabPageFDLocalizationRow_Enter");
                        var entries = (BELLERIA.GUI.Win.RowCollectionControl)Ui.FindType(Ui.FindType("FDLocalizationRowControlTab"), "RowCollectionControl");
                        // The row count is taken before the add so the step after it can compare.
                        before = entries.RowCollection.Count;
                        Ui.Call(entries, "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control editor = Ui.FindType("FDLocalizationRowRowControl");
                        // The key is typed into the text box inside the RowKey field control, then
                        // save-and-close is pressed.
                        Ui.Find<TextBox>(Ui.Find<Control>(editor, "fieldControlRowKey"), "textBoxValue").Text = key;
                        Ui.Call(editor, "okButtons1_SaveAndClose_Click");
                        var grid = (BELLERIA.GUI.Win.RowCollectionControl)Ui.FindType(Ui.FindType("FDLocalizationRowControlTab"), "RowCollectionControl");
                        // Counted only when the grid is visible; otherwise shown stays 0.
                        if (grid.Visible) shown = grid.RowCollection.Count;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            // The grid must show exactly one more row than before the add.
            Assert.Equal(before + 1, shown);
            // A separate BLL session checks that the key was written to the database and not only
            // shown in the grid.
            var manager = new BELLERIA.BLL.DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(BELLERIA.BLL.LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out BELLERIA.Common.ExecutionResult result));
            var localization = (BELLERIA.BLL.Objects.FDLocalization.Document)manager.DocumentById("FDLocalization", id, true);
            // Single requires the seeded localisation to have exactly one name space.
            var space = localization.LocalizeNameSpaceCollection.Rows.Cast<BELLERIA.BLL.Objects.FDLocalization.LocalizeNameSpace>().Single();
            Assert.Contains(key, space.FDLocalizationRowCollection.Rows.Cast<BELLERIA.BLL.Objects.FDLocalization.FDLocalizationRow>().Select(r => r.RowKey));
            manager.DocumentClose(localization, true);
            manager.Logout();
        }

        /// <summary>The custom attributes form keeps a value edited before Add when the add dialog is cancelled.</summary>
        [Fact]
        public void ACancelledAddKeepsTheEditedAttributes()
        {
            // Cancelling the add must leave the edited value blue rather than the file's red.
            var shown = EditThenAdd(add => add.DialogResult = DialogResult.Cancel);
            Assert.Equal("blue", shown["Header"]);
        }

        /// <summary>The custom attributes form keeps a value edited before Add when an attribute is added, and shows the new one.</summary>
        [Fact]
        public void AnAddKeepsTheEditedAttributes()
        {
            var shown = EditThenAdd(add =>
            {
                // Naming the new attribute Footer lets the result be checked for both text boxes.
                Ui.Find<TextBox>(add, "textBoxKey").Text = "Footer";
                Ui.Call(add, "okButtons1_OK_Click");
            });
            Assert.Equal("blue", shown["Header"]);
            Assert.True(shown.ContainsKey("Footer"));
        }

        /// <summary>Shows an attributes file's attribute Header (red) in the custom attributes form, edits it to blue, clicks
        /// Add, answers the add dialog with <paramref name="answer"/> and gives the form's text boxes by name.</summary>
        static Dictionary<string, string> EditThenAdd(Action<Form> answer)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "attributes-" + Guid.NewGuid().ToString("N") + ".xml");
            // The controlAssembly is the full name of the assembly that holds TextBox, so the
            // attribute's control type can be found from the file.
            System.IO.File.WriteAllText(path, "<attributes><Header caption=\"Header\" control=\"System.Windows.Forms.TextBox\" controlPropertyValue=\"Text\""
                + " controlAssembly=\"" + typeof(TextBox).Assembly.FullName + "\">red</Header></attributes>");
            var collection = new BELLERIA.Common.CustomAttributeCollection();
            string error = string.Empty;
            // Load reports a failure through the ref error, which becomes the assertion message.
            Assert.True(collection.Load(path, ref error), error);
            var form = new BELLERIA.Common.CustomAttributesForm { CustomAttributeCollection = collection };
            form.Show();
            Ui.Find<TextBox>(form, "Header").Text = "blue";
            // The add form is answered from a timer: if the add shows it as a dialog, the call
            // below returns only after it closes, and a WinForms timer still ticks in the dialog's
            // message loop.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { Form add = Ui.OpenForm("CustomAttributeAddForm"); if (add != null) answer(add); };
            timer.Start();
            Ui.Call(form, "commonButtons1_OnAdd");
            timer.Dispose();
            // Keyed by control name; ToDictionary throws if two text boxes share a name.
            var shown = Ui.FindAll<TextBox>(form).Where(t => t.Name == "Header" || t.Name == "Footer").ToDictionary(t => t.Name, t => t.Text);
            form.Close();
            return shown;
        }
    }
}
