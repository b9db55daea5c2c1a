using System;
using System.Linq;
using System.Windows.Forms;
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
