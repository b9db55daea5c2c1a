using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using System.Windows.Forms;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Tests
{
    public class RaldeVikGridTests
    {
        /// <summary>A stored report of the form for March 2024 with R2 C3 = c3, summary or not.</summary>
        static RALDEVIK.Document SaveReport(IDocumentManager manager, PRIVONEX.Document template, int c3, bool summary)
        {
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            info.Code = template.PRIVONEXCollection[0, true].ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            info.IsSummary = summary ? RALDEVIK.enumBoolean.Yes : RALDEVIK.enumBoolean.No;
            Assert.True(info.Save());
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, template.PRIVONEXCollection[0, true], out JsonableElement structure, out JsonableElement json);
            ((JsonableElement)JSONHelper.FindElement(json, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2")).PropertiesDictionary["C3"].Value = c3;
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = json.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save());
            return report;
        }

        /// <summary>
        /// «История» on a cell of a summary report of МЭО-1 (opened as the journal opens it) lists each
        /// source report's organisation with its value of that cell.
        /// </summary>
        [Fact]
        public void SummaryCellHistoryListsItsSourcesValues()
        {
            string history = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        if (manager == null || !manager.Connected) return false;
                        var template = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX").First(d => manager.DocumentById("PRIVONEX", d.ID).Name == "МЭО-1").ID);
                        var summary = SaveReport(manager, template, 42, true);
                        foreach (int c3 in new[] { 30, 12 })
                        {
                            var source = SaveReport(manager, template, c3, false);
                            Assert.True(manager.DocumentSave(source), source.LastError?.Message);
                            var link = summary.RALDEVIK_LINKEDCollection.NewRow();
                            link.ReportRef = source;
                            link.IXRIFENSubType = RALDEVIK.enumMRI_LNK_TYPE.SUMMARY;
                            link.FIELD_DRAROLIORef.AssignValue(new DocumentInfo(Guid.NewGuid(), "QUAVEVIA", "МО " + c3));
                            Assert.True(link.Save());
                        }
                        Assert.True(manager.DocumentSave(summary), summary.LastError?.Message);
                        ((ZalveVel.MainMDI)main).ShowDocument(summary.DocumentID, "RALDEVIK", null, false, false);
                        return true;
                    },
                    main =>
                    {
                        // The grid is built when its tab is shown.
                        Control grid = Ui.FindType("RaldeVikGrid");
                        if (grid == null) return false;
                        for (Control c = grid; c != null; c = c.Parent)
                            if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                        return true;
                    },
                    main =>
                    {
                        // The cell R2 C3 chosen and its menu opened (the context-menu key, as a right click
                        // does), then «История» among the items the menu shows.
                        Control grid = Ui.FindType("RaldeVikGrid");
                        DataGridViewCell cell = Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .FirstOrDefault(c => c.Tag != null && c.Tag.GetType().Name == "JCellTag"
                                && ((dynamic)c.Tag).RowCode == "R2" && ((dynamic)c.Tag).HeaderCode == "C3");
                        if (cell == null) return false;
                        DataGridView view = cell.DataGridView;
                        view.CurrentCell = cell;
                        view.GetType().GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(view, new object[] { Message.Create(view.Handle, 0x7B, view.Handle, (IntPtr)(-1)) });
                        view.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "История" && i.Available).PerformClick();
                        view.ContextMenuStrip.Close();
                        history = Ui.Find<TextBox>((Form)grid.GetType().GetField("HistoryForm").GetValue(grid), "textBoxHistory").Text;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Contains("МО 30 : 30", history);
            Assert.Contains("МО 12 : 12", history);
        }
    }
}
