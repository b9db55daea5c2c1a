/*
 * Runs a report query ("Справка") and exports the result to an Excel file. The user picks a table
 * of the report template, then either one row or one column (header). A detail set on the other
 * axis, one or more periods and a selection set finish the query. Each choice made in a chooser
 * resets the choices that depend on it, and the Details list is dropped whenever the row, header
 * or axis changes. Period entries are kept in SpravkaEx, shown in listBoxPeriods. buttonDo_Click
 * fills in defaults, builds the list of entries to export and passes it to SpravkaUnloader, whose
 * events drive the progress bar and the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using IXRIFEN.Report.Helper;
using BELLERIA.BLL.Objects.SELTAREN;
using IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions;
using IXRIFEN.Resources.IXRIFEN.Strings;
using BELLERIA.BLL.Common.Utils;
using IXRIFEN.Excel.Helper;
using System.Diagnostics;

namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
    public partial class FormSpravka : Form
    {
        /// <summary>
        /// The caller must set this, Manager and report_template before the form is shown.
        /// FormSpravka_Load closes the form at once if any of the three is still null.
        /// </summary>
        public IGUIManager GUIManager = null;
        public BELLERIA.BLL.IDocumentManager Manager = null;
        /// <summary>
        /// Item [0, true] of its PRIVONEXCollection gives the report name shown on the form, the
        /// report code and the interval style for every period built here.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;
        /// <summary>
        /// Set from the single-select table chooser. Export stops silently while it is null.
        /// </summary>
        public IRowInfo SelectedTableInfo = null;
        public IRowInfo SelectedRowInfo = null;
        public IRowInfo SelectedHeaderInfo = null;
        public IRowInfo SelectedDRAROLIOSetInfo = null;
        /// <summary>
        /// Null or empty at export time means "all active items on the other axis". buttonDo_Click
        /// fills it in that case before any entry is built.
        /// </summary>
        public List<IRowInfo> Details = null;
        /// <summary>
        /// Set only when the period dialog returns OK. It is the base entry passed to the unloader
        /// and the default period for new entries.
        /// </summary>
        public ReportPeriodInfo PeriodMain = null;
        /// <summary>
        /// Bound to listBoxPeriods. A List raises no change notifications, so every change is
        /// followed by setting DataSource to null and back, which makes the box read the list
        /// again.
        /// </summary>
        public List<SpravkaExPeriod> SpravkaEx = new List<SpravkaExPeriod>();      
        /// <summary>
        /// Records which axis the details chooser was last set up for. header means the details are
        /// table rows; row means the details are headers.
        /// </summary>
        init_details initDetails = init_details.none;

        public FormSpravka()
        {
            InitializeComponent();
            // Outside design mode, the window title and icon come from the actions resource set
            // and replace the designer text.
            if (!DesignMode)
            {
                Text = IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_NAME;
                Icon = IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_ICON;
            }
        }

        private void FormSpravka_Load(object sender, EventArgs e)
        {
            // Without the managers or a template nothing can be queried, so the form closes before
            // it touches any chooser.
            if (GUIManager == null || Manager == null || report_template == null)
            {
                Close();
                return;
            }

            // Filtering on the template's DocumentID keeps the table chooser to tables that belong
            // to this report only.
            var filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, report_template.DocumentID);

            this.guiRowChooseTable.MultiSelect = false;
            this.guiRowChooseTable.Init(GUIManager, "PRIVONEX", "LORRANIA_REPORT_TABLE", filter);
            this.guiRowChooseTable.OnSelect += GuiRowChooseTable_OnSelect;
            this.guiRowChooseTable.Enabled = true;

            this.labelReportName.Text = report_template.PRIVONEXCollection[0, true].Name;

            this.guiRowChooseDRAROLIOSet.MultiSelect = false;
            // The selection set chooser has no filter. Its OnSelect handler is attached in
            // InitializeComponent, not here.
            this.guiRowChooseDRAROLIOSet.Init(GUIManager, "SELTAREN", "SELTAREN", null);
            this.guiRowChooseDRAROLIOSet.Enabled = true;
        }

        private void GuiRowChooseTable_OnSelect(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected row is the whole choice.
            SelectedTableInfo = guiRowChooseTable.SelectedRows[0];
            // Row, header and details were chosen against the previous table, so they are cleared
            // together with the saved selections and the Details list.
            this.guiRowChooseRow.Clear();
            this.guiRowChooseHeader.Clear();
            this.guiRowChooseDetails.Clear();
            SelectedRowInfo = null;
            SelectedHeaderInfo = null;
            if (Details != null)
            {
                Details.Clear();
                Details = null;
                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.Refresh();
            }
            // Rows and headers are both children of the table, so one parent-ID filter serves both
            // choosers.
            var filter = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);

            this.guiRowChooseRow.MultiSelect = false;
            this.guiRowChooseRow.Init(GUIManager, "PRIVONEX", "LORRANIA_REPORT_TABLE_ROW", filter);
            this.guiRowChooseRow.OnSelect += GuiRowChooseRow_OnSelect;
            // Only the chooser for the axis picked by the radio buttons is enabled. The details
            // chooser stays cleared until a row or header is picked or the radio state changes.
            this.guiRowChooseRow.Enabled = !radioButtonHeaders.Checked;

            // The header filter is a copy, so adding the HeaderType_ID condition does not narrow
            // the row chooser's filter.
            var filter1 = filter.Copy();
            filter1.AddFilter("HeaderType_ID", FDFilter_operand.equal, 0);

            this.guiRowChooseHeader.MultiSelect = false;
            this.guiRowChooseHeader.Init(GUIManager, "PRIVONEX", "LORRANIA_REPORT_TABLE_HEADER", filter1);
            this.guiRowChooseHeader.OnSelect += GuiRowChooseHeader_OnSelect;
            // Enabled only while the Headers radio button is checked.
            this.guiRowChooseHeader.Enabled = radioButtonHeaders.Checked;
        }

        private void GuiRowChooseHeader_OnSelect(object sender, EventArgs e)
        {
            // Details chosen for the previous header are no longer valid, so they are dropped
            // before the new header is stored and the details chooser is rebuilt.
            if (Details != null)
            {
                Details.Clear();
                Details = null;
                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.Refresh();
            }
            SelectedHeaderInfo = guiRowChooseHeader.SelectedRows[0];
            DoInitDetails(init_details.header);
        }

        private void GuiRowChooseRow_OnSelect(object sender, EventArgs e)
        {
            // Same reset as for a header: old details go away, then the details chooser is rebuilt
            // to list headers for the chosen row.
            if (Details != null)
            {
                Details.Clear();
                Details = null;
                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.Refresh();
            }
            SelectedRowInfo = guiRowChooseRow.SelectedRows[0];
            DoInitDetails(init_details.row);
        }

        /// <summary>
        /// Sets up the details chooser on the axis opposite to the chosen one. With header it lists
        /// the table's rows; any other value, none included, lists headers with HeaderType_ID 0.
        /// Without a table it only resets initDetails to none.
        /// </summary>
        void DoInitDetails(init_details type_to_init)
        {
            if (SelectedTableInfo == null)
            {
                initDetails = init_details.none;
                return;
            }

            if (type_to_init == init_details.header)
            {
                var filter_1 = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);
                // Details allow several items, unlike the table, row and header choosers.
                this.guiRowChooseDetails.MultiSelect = true;
                this.guiRowChooseDetails.Init(GUIManager, "PRIVONEX", "LORRANIA_REPORT_TABLE_ROW", filter_1);
                this.guiRowChooseDetails.OnSelect += GuiRowChooseDetails_OnSelect;
                this.guiRowChooseDetails.Enabled = true;
                initDetails = init_details.header;
            }
            else
            {
                var filter_1 = FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal, SelectedTableInfo.ID);
                filter_1.AddFilter("HeaderType_ID", FDFilter_operand.equal, 0);
                this.guiRowChooseDetails.MultiSelect = true;
                this.guiRowChooseDetails.Init(GUIManager, "PRIVONEX", "LORRANIA_REPORT_TABLE_HEADER", filter_1);
                this.guiRowChooseDetails.OnSelect += GuiRowChooseDetails_OnSelect;
                this.guiRowChooseDetails.Enabled = true;
                initDetails = init_details.row;
            }


        }

        private void radioButtonHeaders_CheckedChanged(object sender, EventArgs e)
        {
            radioChanged();
        }

        private void radioButtonRows_CheckedChanged(object sender, EventArgs e)
        {
            radioChanged();
        }

        /// <summary>
        /// Called from both radio handlers. It drops the Details list and swaps which chooser is
        /// enabled. It rebuilds the details chooser only when initDetails names the other axis, so
        /// a repeat call in the same radio state does not reinitialise it.
        /// </summary>
        private void radioChanged()
        {
            if (Details != null)
            {
                Details.Clear();
                Details = null;
                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.Refresh();
            }
            if (radioButtonHeaders.Checked)
            {
                guiRowChooseHeader.Enabled = true;
                guiRowChooseRow.Enabled = false;
                if (initDetails != init_details.header)
                {
                    DoInitDetails(init_details.header);
                }
            }
            else
            {
                guiRowChooseHeader.Enabled = false;
                guiRowChooseRow.Enabled = true;
                if (initDetails != init_details.row)
                {
                    DoInitDetails(init_details.row);
                }
            }
        }

        private void GuiRowChooseDetails_OnSelect(object sender, EventArgs e)
        {
            // Any new pick replaces the previous Details list as a whole.
            if (Details != null)
            {
                Details.Clear();
                Details = null;
                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.Refresh();
            }
            if (guiRowChooseDetails.SelectedRows == null || guiRowChooseDetails.SelectedRows.Count < 0) return;

            // A separate list is built, so a later Details.Clear() leaves the chooser's own
            // SelectedRows untouched.
            Details = new List<IRowInfo>(); 
            Details.AddRange(guiRowChooseDetails.SelectedRows);
        }

        private void buttonGetPeriod_Click(object sender, EventArgs e)
        {
            // Opens the period settings dialog for this report, with the MFC option hidden and in
            // non-summary mode. Cancel leaves the previous period, text box and PeriodMain
            // unchanged.
            var frm = new FormReportSettings();
            frm.guimanager_ = this.GUIManager;
            frm.manager_ = this.Manager;
            frm.rpt_info = this.report_template.PRIVONEXCollection[0, true];
            frm.DRAROLIO_text = string.Empty;
            frm.hideMFC = true;
            frm.IsSummary = false;
            ReportPeriodInfo ret = null;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ret = new ReportPeriodInfo();
                ret.Brief = frm.ResultSummary;
                ret.Year = frm.Year; ;
                ret.Quarter = frm.Quarter;
                ret.Month = frm.Month;
                ret.DateOn = frm.DateOn;
                ret.IsYearSummary = frm.IsYearSummary;
                ret.WeekNumber = frm.WeekNumber;
                // Report code and interval style come from the template, not from the dialog.
                ret.ReportCode = this.report_template.PRIVONEXCollection[0,true].ObjectTypeName;
                ret.ReportInterval = this.report_template.PRIVONEXCollection[0,true].TheIntervalStyle;

                this.textBoxPeriod.Text = ret.Brief;
                // The Tag keeps the full period object behind the brief text.
                // buttonAddPeriod_Click reads it from here.
                this.textBoxPeriod.Tag = ret;
                PeriodMain = ret;
            }
        }

        private void buttonAddPeriod_Click(object sender, EventArgs e)
        {
            // Nothing is added until a period has been picked with the "..." button.
            if (this.textBoxPeriod.Tag != null)
            {
                var sp = Period2SpravkaEx(this.textBoxPeriod.Tag as ReportPeriodInfo);

                SpravkaEx.Add(sp);

                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.DataSource = SpravkaEx;
                this.listBoxPeriods.Refresh();
            }
        }

        /// <summary>
        /// Packs the given period with the current table, row, header, Details list and axis into a
        /// new entry marked IsBase. A null period is accepted, since PeriodMain may not be set yet.
        /// </summary>
        private SpravkaExPeriod Period2SpravkaEx(ReportPeriodInfo reportPeriodInfo)
        {
            var fs = new SpravkaExPeriod();

            fs.IsBase = true;
            // The entry holds the same Details list object the form uses, not a copy of its items.
            fs.Details = Details;
            fs.DetailsType = initDetails;
            fs.Period = reportPeriodInfo;
            fs.ReportTemplate = report_template;
            fs.SelectedHeaderInfo = SelectedHeaderInfo;
            fs.SelectedRowInfo = SelectedRowInfo;
            fs.SelectedTableInfo = SelectedTableInfo;
            
            fs.CopyFrom(fs);

            return fs;
        }


        private void buttonRemovePeriod_Click(object sender, EventArgs e)
        {
            if (this.listBoxPeriods.SelectedItem != null)
            {
                // Removes the selected entry from SpravkaEx by reference, then rebinds so the box
                // shows the shorter list.
                SpravkaEx.Remove(listBoxPeriods.SelectedItem as SpravkaExPeriod);

                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.DataSource = SpravkaEx;
                this.listBoxPeriods.Refresh();
            }
        }

        private void checkBoxSubDRAROLIO_CheckedChanged(object sender, EventArgs e)
        {
            // The subdivision subtotal only makes sense with subdivisions. Unticking subdivisions
            // also unticks it, so it never reaches the export checked while disabled.
            if (this.checkBoxSubDRAROLIO.Checked)
            {
                this.checkBoxSub_SubSum.Enabled = true;
            }
            else
            {
                this.checkBoxSub_SubSum.Checked = false;
                this.checkBoxSub_SubSum.Enabled = false;
            }
        }

        private void buttonPeriodDitails_Click(object sender, EventArgs e)
        {
            // Edits the selected entry in FormSpravkaSubDetails with its report locked. The period
            // is passed as a copy, so Cancel leaves the entry's period unchanged.
            if (this.listBoxPeriods.SelectedItem == null) return;
            var sp = this.listBoxPeriods.SelectedItem as SpravkaExPeriod;
            var frm = new FormSpravkaSubDetails();
            frm.GUIManager = GUIManager;
            frm.Manager = Manager;
            frm.report_template = sp.ReportTemplate;
            frm.SelectedTableInfo = sp.SelectedTableInfo;
            frm.SelectedRowInfo = sp.SelectedRowInfo;
            frm.SelectedHeaderInfo = sp.SelectedHeaderInfo;
            frm.Details = sp.Details;
            frm.initDetails = sp.DetailsType;
            frm.Period = sp.Period.Copy();
            frm.AllowChangeReport = false;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                sp.Details = frm.Details;
                sp.DetailsType = frm.initDetails;
                // Once edited, the entry is no longer base. Export then uses it as stored instead
                // of rebuilding it from the form's current selections.
                sp.IsBase = false;
                sp.Period = frm.Period;
                sp.ReportTemplate = frm.report_template;
                sp.SelectedHeaderInfo = frm.SelectedHeaderInfo;
                sp.SelectedRowInfo = frm.SelectedRowInfo;
                sp.SelectedTableInfo = frm.SelectedTableInfo;

                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.DataSource = SpravkaEx;
                this.listBoxPeriods.Refresh();
            }
        }

        private void buttonAddPeriodEx_Click(object sender, EventArgs e)
        {
            // Starts a new entry from the current selections and PeriodMain and lets the dialog
            // change the report too. The entry is added to SpravkaEx only on OK.
            var frm = new FormSpravkaSubDetails();
            var sp = Period2SpravkaEx(PeriodMain);
            frm.GUIManager = GUIManager;
            frm.Manager = Manager;
            frm.report_template = sp.ReportTemplate;
            frm.SelectedTableInfo = sp.SelectedTableInfo;
            frm.SelectedRowInfo = sp.SelectedRowInfo;
            frm.SelectedHeaderInfo = sp.SelectedHeaderInfo;
            frm.Details = sp.Details;
            frm.initDetails = sp.DetailsType;
            // PeriodMain may still be null here, so Copy is called only when there is a period.
            frm.Period = sp.Period == null ? null : sp.Period.Copy();
            frm.AllowChangeReport = true;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                sp.IsBase = false;
                sp.Details = frm.Details;
                sp.DetailsType = frm.initDetails;
                sp.IsBase = false;
                sp.Period = frm.Period;
                sp.ReportTemplate = frm.report_template;
                sp.SelectedHeaderInfo = frm.SelectedHeaderInfo;
                sp.SelectedRowInfo = frm.SelectedRowInfo;
                sp.SelectedTableInfo = frm.SelectedTableInfo;

                SpravkaEx.Add(sp);

                this.listBoxPeriods.DataSource = null;
                this.listBoxPeriods.DataSource = SpravkaEx;
                this.listBoxPeriods.Refresh();
            }

        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            // The log and progress bar are reset first. Each missing choice below then ends the
            // click silently with no message.
            this.textBoxLog.Text = string.Empty;
            this.progressBarProcess.Value = 0;

            if (SelectedDRAROLIOSetInfo == null) return;
            if (SelectedTableInfo == null) return;
            if (SelectedRowInfo == null && SelectedHeaderInfo == null) return;
            if (PeriodMain == null) return;

            // With no details picked, every active item on the other axis is used. In header mode
            // that is each active table row; otherwise each active header of type Normal. This
            // runs before the export list is built, so every entry made by Period2SpravkaEx below
            // carries the filled list.
            if (Details == null || Details.Count == 0)
            {
                if (Details == null) Details = new List<IRowInfo>();

                var table = Manager.GetRow(SelectedTableInfo.ID, SelectedTableInfo.TypeName, true)
                    as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE;

                if (initDetails == init_details.header)
                {
                    foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW rowE in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                    {
                        if (rowE.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes)
                        {
                            Details.Add(rowE.IRowInfo);
                        }
                    }
                }
                else
                {
                    foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER headE in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                    {
                        if (headE.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes 
                            && headE.HeaderType == enumIXRIFEN_COLUMN_TYPE.Normal)
                        {
                            Details.Add(headE.IRowInfo);
                        }
                    }
                }
            }

            // Builds the list to export. With no entries it is only the main period. With one
            // entry equal to PeriodMain it is still only the main period. With one different entry
            // it is the main period plus, if that entry is a base one, a fresh snapshot of its
            // period, or otherwise the edited entry itself. With several entries each one is
            // taken in list order.
            var sp_ex = new List<SpravkaExPeriod>();
            if (this.listBoxPeriods.Items.Count == 0)
            {
                sp_ex.Add(Period2SpravkaEx(this.PeriodMain));
            }
            else if (this.listBoxPeriods.Items.Count == 1)
            {
                // IsEqual compares the single entry's period with the main one. If they match, the
                // entry adds nothing and only the main period is exported.
                if ((this.listBoxPeriods.Items[0] as SpravkaExPeriod).Period.IsEqual(this.PeriodMain))
                {
                    sp_ex.Add(Period2SpravkaEx(this.PeriodMain));
                }
                else
                {
                    sp_ex.Add(Period2SpravkaEx(this.PeriodMain));
                    if ((this.listBoxPeriods.Items[0] as SpravkaExPeriod).IsBase)
                    {
                        // A base entry is rebuilt from its period alone, so it picks up the
                        // current table, row or header and Details rather than those saved when it
                        // was added.
                        sp_ex.Add(Period2SpravkaEx((this.listBoxPeriods.Items[0] as SpravkaExPeriod).Period));
                    }
                    else
                    {
                        sp_ex.Add(this.listBoxPeriods.Items[0] as SpravkaExPeriod);
                    }
                }
            }
            else
            {
                // With two or more entries PeriodMain is not added here on its own. It reaches the
                // unloader only as the separate base argument.
                foreach (SpravkaExPeriod item in this.listBoxPeriods.Items)
                {
                    if (item.IsBase)
                    {
                        sp_ex.Add(Period2SpravkaEx(item.Period));
                    }
                    else
                    {
                        sp_ex.Add(item);
                    }
                }
            }

            // The file name comes from a save dialog opened in My Documents with .xls as the
            // default extension. Cancel ends the click after the log reset, with nothing exported.
            var dlg = new SaveFileDialog();
            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel files (*.xls)|*.xls ";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The cursor in use is saved, so the finally block can restore it whether the
                // export succeeds or throws.
                Cursor cur_cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                SpravkaUnloader su = null;
                try
                {
                    
                    su = new SpravkaUnloader();
                    // The chosen selection set row is turned into document info and loaded through
                    // Manager as a SELTAREN document for the unloader.
                    var pcfs = (BELLERIA.BLL.Objects.SELTAREN.Document)Manager.DocumentById(PropertiesHelper.DocumentInfoFromRowInfo(SelectedDRAROLIOSetInfo));
                    // The handlers are attached before UnloadReports so progress shows during the
                    // run, and the finally block detaches them afterwards.
                    su.OnCounterSet += SpravkaUnloader_OnCounterSet;
                    su.OnCounterTick += SpravkaUnloader_OnCounterTick;
                    su.OnDone += SpravkaUnloader_OnDone;
                    su.UnloadReports(
                        Manager, 
                        this.Period2SpravkaEx(PeriodMain), 
                        sp_ex, 
                        dlg.FileName, 
                        pcfs,
                        this.checkBoxDRAROLIOCode.Checked,
                        this.checkBoxSubDRAROLIO.Checked,
                        this.checkBoxSub_RayonSum.Checked,
                        this.checkBoxSub_SubSum.Checked,
                        this.checkBoxSetZerro.Checked
                        );

                    progressBarProcess.Visible = false;

                    // UseShellExecute makes the operating system open the saved file in the
                    // application associated with it.
                    Process.Start(new ProcessStartInfo(dlg.FileName) { UseShellExecute = true });

                }
                catch (Exception ex)
                {
                    // Any failure, the file open included, goes to the log instead of a message
                    // box. The finally block still logs the done message after a failure.
                    AddLog(ex.Message);
                }
                finally
                {
                    progressBarProcess.Visible = false;
                    Cursor.Current = cur_cur;
                    AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
                    if (su != null)
                    {
                        su.OnCounterSet -= SpravkaUnloader_OnCounterSet;
                        su.OnCounterTick -= SpravkaUnloader_OnCounterTick;
                        su.OnDone -= SpravkaUnloader_OnDone;
                    }
                }
            }

        }

        /// <summary>
        /// Hides the progress bar when the unloader reports completion; the finally block in
        /// buttonDo_Click hides it as well.
        /// </summary>
        private void SpravkaUnloader_OnDone(object sender, EventArgs e)
        {
            this.progressBarProcess.Visible = false;
        }

        delegate void UpdateAddLog(string value);
        /// <summary>
        /// Newest messages go at the top of the log. When called from another thread, the call is
        /// marshalled to the UI thread through Invoke. Application.DoEvents handles pending window
        /// messages, so the text is painted even while a long call holds the UI thread.
        /// </summary>
        void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                Application.DoEvents();
                this.Invoke(new UpdateAddLog(AddLog), message);
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

        private void SpravkaUnloader_OnCounterTick(object sender, EventArgumentIntString e)
        {
            // Setting Value above Maximum throws, so Maximum grows first. For example, with
            // Maximum 10, a tick of 12 sets Maximum to 12 and then Value to 12.
            if (e.Value > this.progressBarProcess.Maximum)
            {
                this.progressBarProcess.Maximum = e.Value;
            }

            this.progressBarProcess.Value = e.Value;

            // Every progress step also writes its text to the log.
            AddLog(e.ValueInformation);
        }

        private void SpravkaUnloader_OnCounterSet(object sender, EventArgumentInt e)
        {
            // The unloader announces the total step count here. The bar is shown and its Maximum
            // set before any tick arrives.
            this.progressBarProcess.Visible = true;
            this.progressBarProcess.Maximum = e.Value;

        }

        private void guiRowChooseDRAROLIOSet_OnSelect(object sender, EventArgs e)
        {
            // Single select, so the first selected row is the selection set used at export.
            this.SelectedDRAROLIOSetInfo = guiRowChooseDRAROLIOSet.SelectedRows[0];
        }

        private void checkBoxSub_SubSum_CheckedChanged(object sender, EventArgs e)
        {
            if(this.checkBoxSub_SubSum.Checked)
            {
            }
        }

        private void checkBoxSub_RayonSum_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSub_RayonSum.Checked)
            {
            }
        }
    }
}
