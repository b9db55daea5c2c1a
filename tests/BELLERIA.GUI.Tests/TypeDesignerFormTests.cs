using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class TypeDesignerFormTests
    {
        /// <summary>
        /// The seeded field type and part journal (99_z21_objecttype.sql) open through the program's own
        /// ShowDocument in their GUI objects, each piece on its tab page with its rows in the grid.
        /// </summary>
        [Fact]
        public void AFieldTypeAndAPartJournalOpenInTheirControls()
        {
            Control fieldType = null, partJournal = null;
            int fieldTypeRows = -1, partJournalRows = -1;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    var mdi = (ZalveVel.MainMDI)main;
                    fieldType = (Control)mdi.ShowDocument(new Guid("3897a307-dedf-4018-8538-c90a9686f7f9"), "FIELDTYPE", null, false, false);
                    partJournal = (Control)mdi.ShowDocument(new Guid("87f1603f-d05c-4cd5-8b4a-bf65e69b3114"), "FDPartJournal", null, false, false);
                    return true;
                },
                main =>
                {
                    fieldTypeRows = Rows(fieldType, "tabPageFIELDTYPE");
                    partJournalRows = Rows(partJournal, "tabPageFDPartJournal");
                    if (fieldTypeRows < 1 || partJournalRows < 1) return false;
                    main.Close();
                    return true;
                });

            Assert.Equal("BELLERIA.GUI.Win.Objects.FIELDTYPE.FIELDTYPEObjectControlTab", fieldType?.GetType().FullName);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDPartJournal.FDPartJournalObjectControlTab", partJournal?.GetType().FullName);
            Assert.Equal(1, fieldTypeRows);
            Assert.Equal(1, partJournalRows);
        }

        /// <summary>
        /// The field type String's row, opened from its list, comes up in the tab's own row editor; an edit typed there
        /// and saved with «save and close» returns to the list and is read back in a new session.
        /// </summary>
        [Fact]
        public void AFieldTypeRowIsEditedInItsRowEditorAndReadBack()
        {
            string sample = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var fieldTypeId = new Guid("3897a307-dedf-4018-8538-c90a9686f7f9");
            var manager = LogIn();
            IDocument type = manager.DocumentById("FIELDTYPE", fieldTypeId, false);
            var form = new Form();
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                Ui.Find<Button>(Ui.Find<Control>(control, "rowCollectionControlFIELDTYPE"), "buttonEdit").PerformClick();
                Control editor = Ui.Find<Control>(control, "FIELDTYPERowControl_onTab");
                Assert.True(editor.Visible);
                Ui.Find<TextBox>(Ui.Find<Control>(editor, "fieldControlSampleValue"), "textBoxValue").Text = sample;
                Ui.Find<Button>(editor, "buttonSaveAndClose").PerformClick();
                Assert.False(editor.Visible);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            manager = LogIn();
            type = manager.DocumentById("FIELDTYPE", fieldTypeId, false);
            Assert.Equal(sample, ((IPieceCollection)type).PieceByKey("FIELDTYPE")[0].FieldByName("SampleValue").FieldValue);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            return manager;
        }

        /// <summary>The rows of the grid on a piece's tab page (-1 while there is none).</summary>
        static int Rows(Control control, string page)
        {
            TabPage tab = Ui.Find<TabPage>(control, page);
            DataGridView grid = tab == null ? null : Descendants(tab).OfType<DataGridView>().FirstOrDefault();
            return grid == null ? -1 : grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
    }
}
