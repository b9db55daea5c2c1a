/*
 * A dialog that lets the user pick a reporting period and a set of organizations, then asks a
 * CreateReportsByTemlate instance to create reports from the Template document. The caller sets
 * Template, GUIManager and optionally Manager before showing it, and Load closes the form if
 * either of the first two is missing. The period button fills PeriodMain and the row chooser fills
 * SelectedMCFs. The create button reads both, together with the three check boxes, to pick one of
 * three CreateReports overloads. Progress and log text come back through the creator's events,
 * which the form attaches only for the length of a run.
 */
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using IXRIFEN.GUI.Helper;
using IXRIFEN.Report.Helper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXRIFEN.JSONReportBuilder
{
    public partial class FormNewReports : Form
    {
        public FormNewReports()
        {
            InitializeComponent();
            // The icon is set only at run time, not while the form is hosted in the designer.
            if (!DesignMode)
            {
                Icon = IXRIFEN.Resources.IXRIFEN.Resource.RALDEVIK_ico;
            }
        }

        /// <summary>
        /// These are inputs set by the caller before the form is shown; Template is the PRIVONEX
        /// document whose first record and row collection feed the period dialog and the report
        /// list.
        /// </summary>
        public Document Template = null;
        public IGUIManager GUIManager = null;
        public BELLERIA.BLL.IDocumentManager Manager = null;

        /// <summary>
        /// The form fills these itself: PeriodMain from the period dialog and SelectedMCFs from the
        /// row chooser's OnSelect; button1_Click does nothing while PeriodMain is null.
        /// </summary>
        public ReportPeriodInfo PeriodMain = null;
        public List<BELLERIA.BLL.Document.IRowInfo> SelectedMCFs = null;

        /// <summary>
        /// One creator instance serves every click, so its event handlers must be detached again
        /// after each run.
        /// </summary>
        CreateReportsByTemlate crbt = new CreateReportsByTemlate();

        private void button1_Click(object sender, EventArgs e)
        {
            if (PeriodMain == null) return;
            if (!checkBoxAllInList.Checked && SelectedMCFs == null) return;
            if (!checkBoxAllInList.Checked && SelectedMCFs == null && SelectedMCFs.Count == 0)
                return;

            button1.Enabled = false;

            // Handlers are attached just for this call and detached below, so repeated clicks on
            // the shared creator do not stack duplicate handlers.
            crbt.OnCancel += Crbt_OnCancel;
            crbt.OnCounterSet += Crbt_OnCounterSet;
            crbt.OnCounterTick += Crbt_OnCounterTick;
            crbt.OnDone += Crbt_OnDone;

            // With both boxes checked and a selection, the selected organizations are merged, by
            // document ID, with those already listed in the template's rows.
            if (checkBoxAllInList.Checked && checkBoxChoosed.Checked &&
                SelectedMCFs != null && SelectedMCFs.Count > 0)
            {
                var items = new Dictionary<Guid, BELLERIA.BLL.Document.IDocumentInfo>();
                // Selected rows go in with Add, so their IDs must be distinct; template rows are
                // added only when their ID is absent, so the selected entry is kept for a shared
                // ID. Example: selection {A,B} and template rows {B,C} give {A,B,C}.
                foreach (var drarolio in SelectedMCFs)
                {
                    var di = PropertiesHelper.DocumentInfoFromRowInfo(drarolio);
                    items.Add(di.ID, di);
                }
                foreach (PRIVONEX_DRAROLIO row in Template.PRIVONEX_DRAROLIOCollection.UnfilteredRows)
                {
                    if (!items.ContainsKey(row.FIELD_DRAROLIORef.DocumentInfo.ID))
                    {
                        items.Add(row.FIELD_DRAROLIORef.DocumentInfo.ID, row.FIELD_DRAROLIORef.DocumentInfo);
                    }
                }
                var lst = new List<BELLERIA.BLL.Document.IDocumentInfo>();
                lst.AddRange(items.Values);

                crbt.CreateReports(Manager, Template, lst, checkBoxForceReplace.Checked, PeriodMain);

            }
            else if (!checkBoxAllInList.Checked && checkBoxChoosed.Checked &&
                SelectedMCFs != null && SelectedMCFs.Count > 0)
            {
                // Only the chosen organizations are used; the template's own list is ignored.
                crbt.CreateReports(Manager, Template, SelectedMCFs, checkBoxForceReplace.Checked, PeriodMain);
            }
            else if (checkBoxAllInList.Checked)
            {
                // For the whole list the overload without an organization list is used. Any other
                // combination, such as neither box checked, creates nothing.
                crbt.CreateReports(Manager, Template, checkBoxForceReplace.Checked, PeriodMain);
            }

            crbt.OnCancel -= Crbt_OnCancel;
            crbt.OnCounterSet -= Crbt_OnCounterSet;
            crbt.OnCounterTick -= Crbt_OnCounterTick;
            crbt.OnDone -= Crbt_OnDone;

            button1.Enabled = true;
        }

        private void Crbt_OnDone(object sender, EventArgs e)
        {
            progressBarProcess.Visible = false;
            button1.Enabled = true;
        }

        private void Crbt_OnCounterTick(object sender, EventArgumentIntString e)
        {
            // ProgressBar.Value throws when set above Maximum, so the maximum is raised first:
            // with Maximum 10 and a tick of 12, Maximum becomes 12 before Value is set.
            if (e.Value > progressBarProcess.Maximum)
            {
                progressBarProcess.Maximum = e.Value;
            }
            progressBarProcess.Value = e.Value;
            AddLog(e.ValueInformation);
            // DoEvents pumps pending messages so the bar and log can repaint between ticks.
            Application.DoEvents();
        }

        private void Crbt_OnCounterSet(object sender, EventArgumentInt e)
        {
            // The counter event shows the bar and sets its range to the announced total.
            progressBarProcess.Visible = true;
            progressBarProcess.Maximum = e.Value;
            Application.DoEvents();
        }

        private void Crbt_OnCancel(object sender, EventArgumentString e)
        {
            progressBarProcess.Visible = false;
            button1.Enabled = true;
        }

        private void FormNewReports_Load(object sender, EventArgs e)
        {
            // The form cannot work without a template or a GUI manager, so it closes itself at
            // once.
            if (Template == null || GUIManager == null)
            {
                Close();
                return;
            }

            if (Manager == null)
            {
                Manager = Template.Manager;
            }

            guiRowChooseTable.MultiSelect = true;
            // The chooser is set to multi-select QUAVEVIA rows and is enabled only after Init,
            // because the designer leaves it disabled.
            guiRowChooseTable.Init(GUIManager, "QUAVEVIA", "QUAVEVIA", null);
            guiRowChooseTable.Enabled = true;

        }

        private void buttonGetPeriod_Click(object sender, EventArgs e)
        {
            var frpsf = new FormReportSettings();
            frpsf.guimanager_ = GUIManager;
            frpsf.manager_ = Manager;
            // The settings dialog is driven by the template's first PRIVONEX record, read through
            // the [0, true] indexer.
            frpsf.rpt_info = Template.PRIVONEXCollection[0, true];
            frpsf.DRAROLIO_text = string.Empty;
            frpsf.hideMFC = true;
            frpsf.IsSummary = false;

            ReportPeriodInfo rpi = null;

            // Only an OK result replaces PeriodMain, so a cancelled dialog keeps the previous
            // period and text. The report code and interval come from the template record, not
            // from the dialog.
            if (frpsf.ShowDialog() == DialogResult.OK)
            {
                rpi = new ReportPeriodInfo();
                rpi.Brief = frpsf.ResultSummary;
                rpi.Year = frpsf.Year;
                rpi.Quarter = frpsf.Quarter;
                rpi.Month = frpsf.Month;
                rpi.DateOn = frpsf.DateOn;
                rpi.IsYearSummary = frpsf.IsYearSummary;
                rpi.WeekNumber = frpsf.WeekNumber;
                rpi.ReportCode = Template.PRIVONEXCollection[0, true].ObjectTypeName;
                rpi.ReportInterval = Template.PRIVONEXCollection[0, true].TheIntervalStyle;

                textBoxPeriod.Text = rpi.Brief;
                // The period is also kept in the text box Tag, though the create button reads
                // PeriodMain.
                textBoxPeriod.Tag = rpi;
                PeriodMain = rpi;
            }

        }

        private void guiRowChooseTable_OnSelect(object sender, EventArgs e)
        {
            // The selection is replaced, not merged, on every change.
            SelectedMCFs = guiRowChooseTable.SelectedRows;
        }

        private void guiRowChooseTable_Load(object sender, EventArgs e)
        {
            checkBoxChoosed.Checked = true;
            checkBoxAllInList.Checked = false;
        }

        private delegate void UpdateAddLog(string value);

        private void AddLog(string message)
        {
            // A call made off the UI thread is marshalled back through Invoke, so the text box is
            // touched only on its own thread.
            if (InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddLog(AddLog), message);
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                // Each new message is prepended, so the log shows the latest line at the top.
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

    }
}
