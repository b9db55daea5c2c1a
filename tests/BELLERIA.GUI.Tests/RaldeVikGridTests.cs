using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using System.Windows.Forms;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Tests
{
    public class RaldeVikGridTests
    {
        /// <summary>The seeded report form МЭО-1.</summary>
        static PRIVONEX.Document Meo1(IDocumentManager manager) =>
            (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX").First(d => manager.DocumentById("PRIVONEX", d.ID).Name == "МЭО-1").ID);

        /// <summary>A stored report of the form for March 2024 of the organisation, with R2 C3 = c3; gives its info row.</summary>
        static List<IRowInfo> SaveReport(IDocumentManager manager, PRIVONEX.Document template, IDocumentInfo organisation, int c3,
            Action<JsonableElement> changeData = null)
        {
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            info.FIELD_QUAVEVIA_Ref.AssignValue(organisation);
            info.Code = template.PRIVONEXCollection[0, true].ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            Assert.True(info.Save());
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, template.PRIVONEXCollection[0, true], out JsonableElement structure, out JsonableElement json);
            ((JsonableElement)JSONHelper.FindElement(json, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2")).PropertiesDictionary["C3"].Value = c3;
            changeData?.Invoke(json);
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = json.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save());
            Assert.True(manager.DocumentSave(report), report.LastError?.Message);
            return PropertiesHelper.RowInfoListFromDataView(manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("documentid", FDFilter_operand.equal, report.DocumentID)));
        }

        /// <summary>
        /// A stored report of the first organisation with the sub-report of the second that «Создать подчинённые
        /// отчёты» makes (SubReportCreator), opened in the ADMIN mode; then the report's approval button of the
        /// given action pressed, as its toolbar does. Gives the report and its sub-report.
        /// </summary>
        static Func<Form, bool>[] PressOnReportWithSubReport(string action, Action<RALDEVIK.Document, RALDEVIK.Document> made, Action pressed) => new Func<Form, bool>[]
        {
            main => Ui.LogIn("admin", "admin"),
            main => Ui.OpenForm("NavigatorForm") != null,
            main =>
            {
                var manager = ((ZalveVel.MainMDI)main).Manager;
                var template = Meo1(manager);
                var organisations = manager.DocumentsList("QUAVEVIA");
                var report = (RALDEVIK.Document)manager.DocumentById("RALDEVIK", SaveReport(manager, template, organisations[0], 30)[0].DocumentID);
                var sub = new SubReportCreator().CreateSubReport(report, (QUAVEVIA.Document)manager.DocumentById("QUAVEVIA", organisations[0].ID),
                    new List<QUAVEVIA.Document> { (QUAVEVIA.Document)manager.DocumentById("QUAVEVIA", organisations[1].ID) }).Single();
                Assert.True(manager.DocumentSave(sub), sub.LastError?.Message);
                Assert.True(manager.DocumentSave(report), report.LastError?.Message);
                made(report, sub);
                ((ZalveVel.MainMDI)main).ShowDocument(report.DocumentID, "RALDEVIK", "ADMIN", false, false);
                return true;
            },
            main =>
            {
                ToolStripItem button = ToolbarItems().FirstOrDefault(i => i.Tag != null && i.Tag.GetType().Name == action);
                if (button == null) return false;
                main.BeginInvoke(new Action(() => { button.PerformClick(); pressed(); }));
                return true;
            }
        };

        /// <summary>The items of the toolbars of the open windows.</summary>
        static IEnumerable<ToolStripItem> ToolbarItems() =>
            Application.OpenForms.Cast<Form>().ToList().SelectMany(f => Ui.FindAll<ToolStrip>(f)).SelectMany(t => t.Items.Cast<ToolStripItem>());

        /// <summary>Presses OK in the sub-report tree once it is shown.</summary>
        static bool PressTreeOK(Form main)
        {
            Form tree = Ui.OpenForm("FormApprovedTree");
            if (tree == null) return false;
            Ui.Find<Button>(tree, "buttonOK").PerformClick();
            return true;
        }

        /// <summary>
        /// «Принять отчёт по подведомственным организациям» on a report whose sub-report «Создать подчинённые
        /// отчёты» made: its tree lists that sub-report, and after Cancel the report closes with its window.
        /// </summary>
        [Fact]
        public void SubReportApprovalTreeListsTheCreatedSubReports()
        {
            RALDEVIK.Document main_report = null;
            Guid subId = Guid.Empty;
            bool returned = false, closed = false;
            List<Guid> listed = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                PressOnReportWithSubReport("ApproverYesSubReports", (report, sub) => { main_report = report; subId = sub.DocumentID; }, () => returned = true).Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        Form tree = Ui.OpenForm("FormApprovedTree");
                        if (tree == null) return returned;
                        listed = Ui.Find<TreeView>(tree, "treeViewReports").Nodes.Cast<TreeNode>().Select(n => ((IDocument)n.Tag).DocumentID).ToList();
                        Ui.Find<Button>(tree, "buttonCancel").PerformClick();
                        return true;
                    },
                    main =>
                    {
                        ToolStripItem close = ToolbarItems().First(i => i.Name == "toolStripButtonClose");
                        main.BeginInvoke(new Action(close.PerformClick));
                        return true;
                    },
                    main =>
                    {
                        if (Ui.AnswerNo() || Ui.FindType("RALDEVIKObjectControlTab_ADMIN") != null) return false;
                        closed = main_report.FDDisposable.IsDisposed;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Equal(new List<Guid> { subId }, listed);
            Assert.True(closed);
        }

        /// <summary>
        /// OK in the tree of «Принять отчёт по подведомственным организациям» approves the ticked sub-report
        /// (through Утверждение), then asks about the main report, and «Да» sends it on as its own button does.
        /// </summary>
        [Fact]
        public void SubReportApprovalOkApprovesThemAndAsksAboutTheMainReport()
        {
            RALDEVIK.Document main_report = null, sub_report = null;
            bool asked = false;

            Ui.Run(() => new ZalveVel.MainMDI(),
                PressOnReportWithSubReport("ApproverYesSubReports", (report, sub) => { main_report = report; sub_report = sub; }, () => { }).Concat(new Func<Form, bool>[]
                {
                    PressTreeOK,
                    main => asked = Ui.Answer(DialogResult.Yes)
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.True(asked);
            Assert.Equal(new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f"), sub_report.StatusID); // Утверждён
            Assert.Equal(new Guid("672f159b-8939-4247-99db-bec5f0afa266"), main_report.StatusID); // Утверждение
        }

        /// <summary>
        /// OK in the tree of «Отклонить отчёт по подведомственным организациям» returns the ticked sub-report and
        /// the report for rework; the report, whose view that closes, is closed too.
        /// </summary>
        [Fact]
        public void SubReportRefusalOkReturnsThemForReworkAndClosesTheReport()
        {
            RALDEVIK.Document main_report = null, sub_report = null;
            bool closed = false;

            Ui.Run(() => new ZalveVel.MainMDI(),
                PressOnReportWithSubReport("ApproverNoSubReports", (report, sub) => { main_report = report; sub_report = sub; }, () => { }).Concat(new Func<Form, bool>[]
                {
                    PressTreeOK,
                    main =>
                    {
                        if (Ui.FindType("RALDEVIKObjectControlTab_ADMIN") != null) return false;
                        closed = main_report.FDDisposable.IsDisposed;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Equal(new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17"), sub_report.StatusID); // Доработка
            Assert.Equal(new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17"), main_report.StatusID);
            Assert.True(closed);
        }

        /// <summary>
        /// «Отклонить отчёт по подведомственным организациям» on a report whose close a before-close handler
        /// refuses (as the unsaved-data question's Cancel does): no sub-report tree is shown and the report stays.
        /// </summary>
        [Fact]
        public void SubReportRefusalStopsWhenTheReportsCloseIsRefused()
        {
            RALDEVIK.Document main_report = null;
            bool veto = true, returned = false, shown = false, stayed = false;

            Func<Form, bool>[] press = PressOnReportWithSubReport("ApproverNoSubReports", (report, sub) => main_report = report, () => returned = true);
            Ui.Run(() => new ZalveVel.MainMDI(),
                press.Take(press.Length - 1).Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        var control = (BELLERIA.GUI.Win.IDocumentControl)Ui.FindType("RALDEVIKObjectControlTab_ADMIN");
                        if (control == null) return false;
                        control.OnBeforeClose += (s, e) => e.Cancel = e.Cancel || veto;
                        return true;
                    },
                    press.Last(),
                    main =>
                    {
                        Form tree = Ui.OpenForm("FormApprovedTree");
                        if (tree != null)
                        {
                            shown = true;
                            Ui.Find<Button>(tree, "buttonCancel").PerformClick();
                            return true;
                        }
                        return returned;
                    },
                    main =>
                    {
                        if (!returned) return false;
                        stayed = Ui.FindType("RALDEVIKObjectControlTab_ADMIN") != null && !main_report.FDDisposable.IsDisposed;
                        veto = false;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.False(shown);
            Assert.True(stayed);
        }

        /// <summary>
        /// «История» on a cell of a summary report of МЭО-1 (opened as the journal opens it) lists each
        /// source report's organisation with its value of that cell.
        /// </summary>
        [Fact]
        public void SummaryCellHistoryListsItsSourcesValues()
        {
            string history = null;
            List<IDocumentInfo> organisations = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        if (manager == null || !manager.Connected) return false;
                        var template = Meo1(manager);
                        // The summary of the two seeded organisations' reports, as Сводные отчёты → New builds it.
                        organisations = manager.DocumentsList("QUAVEVIA");
                        var summary = new SummaryReportBuilder(manager) { SelectedReports = SaveReport(manager, template, organisations[0], 30).Concat(SaveReport(manager, template, organisations[1], 12)).ToList() }
                            .CreateReport((RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name), template, true, 2024, -1, 3, null, -1, false, true);
                        Assert.True(manager.DocumentSave(summary), summary.LastError?.Message);
                        ((ZalveVel.MainMDI)main).ShowDocument(summary.DocumentID, "RALDEVIK", null, false, false);
                        return true;
                    },
                    main => Ui.ShowTabOf("RaldeVikGrid"),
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

            Assert.Contains(organisations[0].Brief + " : 30", history);
            Assert.Contains(organisations[1].Brief + " : 12", history);
        }

        /// <summary>
        /// A report whose stored cell colours name the same table, column and row under two sections (another
        /// section's and its own P1), opened on «Отчёт»: the grid loads and its cell R2 C3 shows the colour stored
        /// for P1.
        /// </summary>
        [Fact]
        public void CellColouredUnderTwoSectionsShowsItsOwnSectionsColour()
        {
            System.Drawing.Color? shown = null;
            int tries = 0;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        var report = (RALDEVIK.Document)manager.DocumentById("RALDEVIK", SaveReport(manager, Meo1(manager), manager.DocumentsList("QUAVEVIA")[0], 30)[0].DocumentID);
                        foreach (var (piece, colour) in new[] { ("P0", System.Drawing.Color.Blue), ("P1", System.Drawing.Color.Red) })
                        {
                            var row = report.RALDEVIK_COLORSCollection.NewRow();
                            row.PieceCode = piece;
                            row.TableCode = "T1";
                            row.HeaderCode = "C3";
                            row.RowCode = "R2";
                            row.ColorCode = colour.ToArgb().ToString();
                            Assert.True(row.Save());
                        }
                        Assert.True(manager.DocumentSave(report), report.LastError?.Message);
                        ((ZalveVel.MainMDI)main).ShowDocument(report.DocumentID, "RALDEVIK", "EDIT", false, false);
                        return true;
                    },
                    main => Ui.ShowTabOf("RaldeVikGrid"),
                    main =>
                    {
                        Control grid = Ui.FindType("RaldeVikGrid");
                        DataGridViewCell cell = grid == null ? null : Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .FirstOrDefault(c => c.Tag != null && c.Tag.GetType().Name == "JCellTag"
                                && ((dynamic)c.Tag).RowCode == "R2" && ((dynamic)c.Tag).HeaderCode == "C3");
                        if (cell == null)
                        {
                            if (++tries > 60) throw new Exception("the report's grid shows no cell R2 C3");
                            return false;
                        }
                        shown = cell.Style.BackColor;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Equal(System.Drawing.Color.Red.ToArgb(), shown?.ToArgb());
        }

        /// <summary>
        /// A report whose stored data lacks its form's row R2: a value typed in a cell of that row on «Отчёт»
        /// ends its edit without an error (the grid keeps no data for it).
        /// </summary>
        [Fact]
        public void CellOfARowWithoutDataEndsItsEdit()
        {
            bool edited = false;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        var template = Meo1(manager);
                        var report = SaveReport(manager, template, manager.DocumentsList("QUAVEVIA")[0], 30, json =>
                        {
                            var r2 = (JsonableElement)JSONHelper.FindElement(json, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
                            Assert.True(RowsHolding(json, r2).RemoveItem(r2));
                        });
                        ((ZalveVel.MainMDI)main).ShowDocument(report[0].DocumentID, "RALDEVIK", "EDIT", false, false);
                        return true;
                    },
                    main => Ui.ShowTabOf("RaldeVikGrid"),
                    main =>
                    {
                        Control grid = Ui.FindType("RaldeVikGrid");
                        DataGridViewCell cell = Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .Where(r => r.Tag is JsonableElement && ((JsonableElement)r.Tag).PropertiesDictionary["Code"].Value?.ToString() == "R2")
                            .SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .FirstOrDefault(c => !c.ReadOnly && c.Tag == null);
                        if (cell == null) return false;
                        DataGridView view = cell.DataGridView;
                        view.CurrentCell = cell;
                        view.BeginEdit(true);
                        view.EditingControl.Text = "7";
                        view.EndEdit();
                        edited = true;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.True(edited);
        }

        /// <summary>The collection of table rows in the report data that holds the given row.</summary>
        static JsonableCollection RowsHolding(IFDJsonable node, JsonableElement row)
        {
            if (node is JsonableElement element)
                foreach (IFDJsonableCollection collection in element.CollectionsDictionary.Values)
                {
                    if (collection.Items.Contains(row)) return (JsonableCollection)collection;
                    foreach (IFDJsonableElement item in collection.Items)
                    {
                        JsonableCollection found = RowsHolding(item, row);
                        if (found != null) return found;
                    }
                }
            return null;
        }

        /// <summary>
        /// The steps that log in and open a new saved МЭО-1 report for editing on its «Отчёт» page.
        /// </summary>
        static IEnumerable<Func<Form, bool>> OpenANewReportForEditing()
        {
            return new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var manager = ((ZalveVel.MainMDI)main).Manager;
                    var template = Meo1(manager);
                    ((ZalveVel.MainMDI)main).ShowDocument(SaveReport(manager, template, manager.DocumentsList("QUAVEVIA")[0], 30)[0].DocumentID, "RALDEVIK", "EDIT", false, false);
                    return true;
                },
                main => Ui.ShowTabOf("RaldeVikGrid"),
            };
        }

        /// <summary>
        /// A cell typed on «Отчёт», then a comment saved on «Комментарии/Переписка» and «Закрыть» pressed
        /// there: the report asks whether to store its changed data.
        /// </summary>
        [Fact]
        public void TypedCellIsAskedAboutWhenClosedAfterSavedComment()
        {
            bool asked = false;

            Ui.Run(() => new ZalveVel.MainMDI(),
                OpenANewReportForEditing().Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        Control grid = Ui.FindType("RaldeVikGrid");
                        DataGridViewCell cell = Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .FirstOrDefault(c => !c.ReadOnly && c.Tag != null && c.Tag.GetType().Name == "JCellTag");
                        if (cell == null) return false;
                        DataGridView view = cell.DataGridView;
                        view.CurrentCell = cell;
                        view.BeginEdit(true);
                        view.EditingControl.Text = "7";
                        view.EndEdit();
                        Ui.SelectPage(grid.FindForm(), "tabPageRALDEVIK_COMMENTS");
                        return true;
                    },
                    main =>
                    {
                        // The comments' list takes Add once its page has loaded it.
                        Ui.Call(Ui.FindType(Ui.FindType("RALDEVIK_COMMENTSControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return ((dynamic)Ui.Find<Control>(main, "RALDEVIK_COMMENTSRowControl_onTab")).Row != null;
                    },
                    main =>
                    {
                        Control comment = Ui.Find<Control>(main, "RALDEVIK_COMMENTSRowControl_onTab");
                        Ui.Find<TextBox>(Ui.Find<Control>(comment, "fieldControlTheComment"), "textBoxValue").Text = "Проверено";
                        Ui.Call(comment, "okButtons_Save_Click");
                        ToolStripItem close = Ui.FindAll<ToolStrip>(comment.FindForm()).SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == "toolStripButtonClose");
                        main.BeginInvoke(new Action(close.PerformClick));
                        return true;
                    },
                    main => Ui.FindType("RaldeVikGrid") == null || (asked = Ui.AnswerNo())
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.True(asked);
        }

        /// <summary>
        /// A report opened for editing: on «Комментарии/Переписка» a comment added and saved, a second one added
        /// and saved in the same editor, then the report saved with its Save button: the editor still holds the
        /// second comment (the first one's save does not reach it).
        /// </summary>
        [Fact]
        public void ReportSavedAfterTwoCommentsKeepsTheSecondInTheEditor()
        {
            IRow first = null;
            Guid second = Guid.Empty, shownId = Guid.Empty;
            object shown = null;
            Func<Form, Control> editor = main => Ui.Find<Control>(main, "RALDEVIK_COMMENTSRowControl_onTab");
            Action<Form> add = main => Ui.Call(Ui.FindType(Ui.FindType("RALDEVIK_COMMENTSControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
            Action<Form, string> write = (main, text) =>
            {
                Control comment = editor(main);
                Ui.Find<TextBox>(Ui.Find<Control>(comment, "fieldControlTheComment"), "textBoxValue").Text = text;
                Ui.Call(comment, "okButtons_Save_Click");
            };

            Ui.Run(() => new ZalveVel.MainMDI(),
                OpenANewReportForEditing().Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        Ui.SelectPage(Ui.FindType("RaldeVikGrid").FindForm(), "tabPageRALDEVIK_COMMENTS");
                        return true;
                    },
                    main =>
                    {
                        add(main);
                        return ((dynamic)editor(main)).Row != null;
                    },
                    main =>
                    {
                        write(main, "Первый");
                        first = ((dynamic)editor(main)).RowOriginal;
                        main.BeginInvoke(new Action(() => add(main)));
                        return true;
                    },
                    main =>
                    {
                        IRow row = ((dynamic)editor(main)).RowOriginal;
                        if (row == null || row.Equals(first)) return false;
                        write(main, "Второй");
                        second = row.ID;
                        // The report's Save button «Сохранить» (on its first page) hands the click to the report's control.
                        Control report = editor(main);
                        System.Reflection.MethodInfo onSave = null;
                        while ((onSave = report.GetType().GetMethod("documentControlMain_OnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)) == null) report = report.Parent;
                        main.BeginInvoke(new Action(() => onSave.Invoke(report, new object[] { report, new System.ComponentModel.CancelEventArgs() })));
                        return true;
                    },
                    main =>
                    {
                        IRow edited = ((dynamic)editor(main)).Row;
                        shown = edited.FieldByName("TheComment").FieldValue;
                        shownId = edited.ID;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Equal("Второй", shown);
            Assert.Equal(second, shownId);
        }

        /// <summary>
        /// A report opened in ADMIN mode, its «Отчёт» page shown, then «Связанные отчёты» → Add → «..» of the report
        /// reference → Выбрать: the chooser opens without a question about the row, and the report chosen there is
        /// saved as a link of the report.
        /// </summary>
        [Fact]
        public void ReportChosenInLinkedRowEditorIsSavedAsLink()
        {
            Guid report = Guid.Empty;
            IDocumentInfo chosen = null;
            Guid[] links = null;
            bool asked = false;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        var template = Meo1(manager);
                        SaveReport(manager, template, manager.DocumentsList("QUAVEVIA")[1], 12);
                        report = SaveReport(manager, template, manager.DocumentsList("QUAVEVIA")[0], 30)[0].DocumentID;
                        ((ZalveVel.MainMDI)main).ShowDocument(report, "RALDEVIK", "ADMIN", false, false);
                        return true;
                    },
                    main => Ui.ShowTabOf("RaldeVikGrid"),
                    main =>
                    {
                        // The report's grid loaded, then the links' page chosen.
                        Control grid = Ui.FindType("RaldeVikGrid");
                        if (!Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .Any(c => c.Tag != null && c.Tag.GetType().Name == "JCellTag")) return false;
                        Ui.SelectPage(grid.FindForm(), "tabPageRALDEVIK_LINKED");
                        return true;
                    },
                    main =>
                    {
                        Ui.Call(Ui.FindType(Ui.FindType("RALDEVIK_LINKEDControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return ((dynamic)Ui.Find<Control>(main, "RALDEVIK_LINKEDRowControl_onTab")).Row != null;
                    },
                    main =>
                    {
                        // «..» takes the focus, as a click on it does, and its menu's Выбрать opens the chooser.
                        Control reference = Ui.Find<Control>(Ui.Find<Control>(main, "RALDEVIK_LINKEDRowControl_onTab"), "fieldControlReportRef");
                        Ui.Find<Button>(reference, "buttonAction").Select();
                        main.BeginInvoke(new Action(() => Ui.Call(reference, "menuSelect_Click")));
                        return true;
                    },
                    main =>
                    {
                        // A question about the row before the chooser is answered «Нет», as the chooser then opens.
                        asked |= Ui.AnswerNo();
                        Form dialog = Ui.OpenForm("DocumentReference");
                        if (dialog == null) return false;
                        Ui.Call(Ui.Find<Control>(dialog, "documentReferenceControl"), "cmdChoose_Click");
                        chosen = ((dynamic)dialog).DocumentInfo;
                        return true;
                    },
                    main =>
                    {
                        Ui.Call(Ui.Find<Control>(main, "RALDEVIK_LINKEDRowControl_onTab"), "okButtons_Save_Click");
                        links = ((ZalveVel.MainMDI)main).Manager.RowDefView("RALDEVIK_LINKED", FilterHelper.CreateSimpleFilter("documentid", FDFilter_operand.equal, report))
                            .Cast<System.Data.DataRowView>().Select(r => (Guid)r["reportref"]).ToArray();
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.False(asked);
            Assert.Equal(new[] { chosen.ID }, links);
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out BELLERIA.Common.ExecutionResult result));
            return manager;
        }

        /// <summary>
        /// The table changes' tab of the report form МЭО-1, loading in the background as ShowData(false) does, is shown
        /// with ShowData(true), as its page's Enter does, while that load holds it: it loads without hanging the window.
        /// </summary>
        [Fact]
        public void TableChangesTabShownWhileLoadingInTheBackgroundLoads()
        {
            var manager = LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            PRIVONEX.Document document = Meo1(manager);
            bool hung = false, loaded = false;
            Ui.ShowInTheBackground(manager, document, "BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVControlTab",
                () => document.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true].RALDEVIK_TABLE_PREVCollection,
                (tab, thread) => Ui.ShowWhileLoading(tab, "RALDEVIK_TABLE_PREVControlOnTab", (h, l) => { hung = h; loaded = l; }));
            Assert.False(hung);
            Assert.True(loaded);
        }

        /// <summary>
        /// A save, delete or close of the report form МЭО-1 in its tab that a subscriber refuses without a reason
        /// stops there: the user is not asked to confirm the delete, and the save and the close are not reported.
        /// </summary>
        [Fact]
        public void ReportFormStepsRefusedWithoutAReasonStop()
        {
            var manager = LogIn();
            PRIVONEX.Document document = Meo1(manager);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, string.Empty, false, false);
            Assert.Equal("PRIVONEXObjectControlTab", control.GetType().Name);
            Ui.AssertStepsRefusedWithoutAReasonStop(manager, document, control);
        }
    }
}
