/*
 * Bulk-imports Excel report files into documents held by a shared DocumentManager. On load the
 * form restores the last folder and stored login settings, logs in and saves those settings again.
 * The user then picks a PRIVONEX template, which fills the year, quarter and month controls
 * according to the template's interval style and enables the load button. A load run collects .xls
 * and .xlsx files from the chosen folder, or from its numbered month subfolders, and takes a code
 * from the leading digits and dashes of each file name. It finds the QUAVEVIA document with that
 * code, then reuses the existing report for the period or builds a new one, imports the
 * spreadsheet and recalculates it. Failures are gathered in two lists and shown when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.ConfigurationProviderXML;

using IXRIFEN.Resources.IXRIFEN.Strings;
using IXRIFEN.Report.Helper;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using IXRIFEN.GUI.Helper.Common;
using enumRaldeVikInterval = BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval;

namespace IXRIFEN.Reports.BatchLoading
{
    public partial class FormBatchLoading : Form
    {
        /// <summary>
        /// Login settings: replaced by the deserialized copy in LoadParams, passed by reference to
        /// Login, and written back to application settings after login.
        /// </summary>
        LoginParameters logPars = new LoginParameters();
        /// <summary>
        /// Shared by every lookup, report build and import in this form; created in LoadParams and
        /// logged out and disposed in FormBatchLoading_FormClosing.
        /// </summary>
        DocumentManager manager_ = null;
        BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        LoginProvider lp = null;

        /// <summary>
        /// Set by buttonChooseDRAROLIOUser_Click. buttonDo starts disabled and is enabled only
        /// after both are set, so buttonDo_Click and LoadFiles can dereference them.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document template = null;
        public PRIVONEX rpt_info = null;

        /// <summary>
        /// Status targets for ChangeStatus: LoadReport moves a report to be created approved
        /// through StatusID_Utverzhdenie and then StatusID_Utverzhdyon, in that order.
        /// </summary>
        protected Guid StatusID_CHERNOVIK = new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949");
        protected Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        protected Guid StatusID_Dorabotka = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");

        /// <summary>
        /// Paths of files whose import threw, and codes with no matching QUAVEVIA row. Both are
        /// filled during a run and reported after it.
        /// </summary>
        private List<string> Error_reports = new List<string>();
        private List<string> Error_drarolio = new List<string>();

        public FormBatchLoading()
        {
            InitializeComponent();
        }

        private void FormBatchLoading_Load(object sender, EventArgs e)
        {
            LoadParams();
        }

        private void SaveParams()
        {
            IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.LastPath = this.pathSelect1.Path;
            IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.FDProviderSettings = logPars.Save();
            IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Order matters: stored settings are read first, login runs with the configuration dialog
        /// allowed, and the possibly edited settings are saved before the GUIManager is built over
        /// the same manager.
        /// </summary>
        private void LoadParams()
        {
            this.pathSelect1.Path = IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.LastPath;
            // An empty stored string skips deserialization, and a null result from Load falls back
            // to fresh parameters, so logPars is never null when passed to Login.
            if (IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.FDProviderSettings.Length > 0)
                logPars = (LoginParameters)logPars.Load(IXRIFEN.Reports.BatchLoading.Properties.Settings.Default.FDProviderSettings);
            if (logPars == null)
                logPars = new LoginParameters();

            manager_ = new DocumentManager();
            lp = new LoginProvider(manager_, this);
            logPars.ShowXMLConfigureDialog = true;
            // A failed or cancelled login asks the form to close.
            if (!lp.Login(ref logPars))
            {
                Close();
            }

            SaveParams();

            guimanager_ = new BELLERIA.GUI.Win.GUIManager(manager_);
        }

        /// <summary>
        /// Opens a reference picker limited to PRIVONEX documents. Cancelling returns null and
        /// leaves the current template, controls and button state unchanged.
        /// </summary>
        private void buttonChooseDRAROLIOUser_Click(object sender, EventArgs e)
        {
            IDocumentInfo di = guimanager_.ShowDocumentReferenceDialog("PRIVONEX");

            if (di == null)
                return;

            template = (BELLERIA.BLL.Objects.PRIVONEX.Document)manager_.DocumentById(di, true);
            rpt_info = template.PRIVONEXCollection[0, true];
            // A template without a first PRIVONEX row is logged and rejected, and buttonDo keeps
            // its current state.
            if (rpt_info == null)
            {
                this.AddLog("Report Error!: " + template.Summary);
                return;
            }
            this.textBoxObject.Text = rpt_info.Summary;

            this.AddLog("Account loaded: " + rpt_info.Summary);

            loadReportParams();

            this.buttonDo.Enabled = true;
            this.buttonChooseDRAROLIOUser.Enabled = true;
        }

        /// <summary>
        /// Resets every period control for the new template. The year range runs from 2000 to one
        /// past the current year, and the value starts at the current year.
        /// </summary>
        private void loadReportParams()
        {
            this.textBoxPeriodType.Text = rpt_info.TheIntervalStyle_Summary;

            numericUpDownYear.Maximum = System.DateTime.Now.Year + 1;
            numericUpDownYear.Minimum = 2000;
            numericUpDownYear.Value = System.DateTime.Now.Year;
            numericUpDownYear.Enabled = true;

            // Quarter and month lists come from the manager's enumerator tables, sorted by Value.
            // The current quarter or month is preselected by comparing the string forms of Value.
            DataView ent = new DataView(manager_.EnumeratorToDataTable("Quarter", false));
            ent.Sort = "Value";
            this.comboBoxQuarter.DataSource = ent;
            this.comboBoxQuarter.DisplayMember = "Name";

            int currQuarter = BELLERIA.Common.SystemUtils.GetQuarter(DateTime.Now);

            foreach (DataRowView drv in this.comboBoxQuarter.DataSource as DataView)
            {
                if (drv["Value"].ToString() == currQuarter.ToString())
                {
                    this.comboBoxQuarter.SelectedItem = drv;
                    break;
                }
            }
            
            ent = new DataView(manager_.EnumeratorToDataTable("Months", false));
            ent.Sort = "Value";
            this.comboBoxMonth.DataSource = ent;
            this.comboBoxMonth.DisplayMember = "Name";

            int currMonth = System.DateTime.Now.Month;
            foreach (DataRowView drv in this.comboBoxMonth.DataSource as DataView)
            {
                if (drv["Value"].ToString() == currMonth.ToString())
                {
                    this.comboBoxMonth.SelectedItem = drv;
                    break;
                }
            }

            // Interval style decides which period combos count. Disabled combos leave Month or
            // Quarter at -1 in buttonDo_Click, so a Miday template loads with both at -1. Any
            // other style leaves the enabled state unchanged.
            switch (rpt_info.TheIntervalStyle)
            {
                case enumRaldeVikInterval.Miday:
                    comboBoxMonth.Enabled = false;
                    comboBoxQuarter.Enabled = false;
                    break;
                case enumRaldeVikInterval.Quarter:
                    comboBoxMonth.Enabled = false;
                    comboBoxQuarter.Enabled = true;
                    break;
                case enumRaldeVikInterval.Month:
                    comboBoxMonth.Enabled = true;
                    comboBoxQuarter.Enabled = false;
                    this.checkBoxMonthIsDirName.Visible = true;
                    this.checkBoxMonthIsDirName.Checked = false;
                    break;
            }

            checkBoxLoadAsApproved.Enabled = true;
            // checkBoxYearSummary feeds the IsYearSummary flag that buttonDo_Click passes through
            // LoadFiles to the report lookup and builder.
            if ((int)rpt_info.IsYearSummary == -1)
            {
                checkBoxYearSummary.Visible = true;
            }
        }

        private void AddLog(string Message)
        {
            AddLog(Message, true);
        }
        /// <summary>
        /// Prepends rather than appends, so the newest message is on top. Refresh repaints at once
        /// because loading runs on the UI thread.
        /// </summary>
        private void AddLog(string Message, bool NewLineAfter)
        {
            if (NewLineAfter)
                this.textLog.Text = Message + Environment.NewLine + this.textLog.Text;
            else
                this.textLog.Text = Message + this.textLog.Text;
            this.textLog.Refresh();
        }

        /// <summary>
        /// Drops the template references, closes open documents through both managers, logs out and
        /// disposes the DocumentManager. guimanager_ is null-checked because it is only created
        /// after a successful login.
        /// </summary>
        private void FormBatchLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            template = null;
            rpt_info = null;

            if (guimanager_!=null)
                guimanager_.CloseAllDocuments();
            manager_.CloseAllDocuments();
            manager_.Logout();
            manager_.Dispose();
            guimanager_ = null;
            manager_ = null;
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            Error_reports.Clear();
            Error_drarolio.Clear();

            // -1 means the period part does not apply. It stays -1 when its combo is disabled or
            // has no selection; for example, a Quarter-style template with the second quarter
            // selected gives Quarter = 2 and Month = -1.
            int Year = (int)numericUpDownYear.Value;
            int Month = -1;
            int Quarter = -1;
            bool ReportsApproved = true;
            bool YearSummaryAdded = false;
            string path =this.pathSelect1.Path;

            // A blank folder path returns before the button is disabled, so nothing else changes.
            if(string.IsNullOrWhiteSpace(path))
                return;

            buttonDo.Enabled = false;

            if (comboBoxMonth.SelectedItem != null && comboBoxMonth.Enabled)
                Month = (int)(comboBoxMonth.SelectedItem as DataRowView)["Value"];

            if (comboBoxQuarter.SelectedItem != null && comboBoxQuarter.Enabled)
                Quarter = (int)(comboBoxQuarter.SelectedItem as DataRowView)["Value"];

            ReportsApproved = this.checkBoxLoadAsApproved.Checked;
            YearSummaryAdded = this.checkBoxYearSummary.Checked;

            // Looks up active BRARELOR rules for this template, with IsActive_ID equal to -1. Only
            // the first row is used, and with no rows rules stays null and is passed on as null.
            IFDFilter fltr = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("ReportTemplate_ID",
                                FDFilter_operand.equal, this.template.DocumentID);
            fltr.AddFilter("IsActive_ID", FDFilter_operand.equal, -1);

            DataView drv = manager_.RowDefView("BRARELOR", fltr);

            BELLERIA.BLL.Objects.BRARELOR.Document rules = null;

            if (drv.Count > 0)
            {
                IDocumentInfo di = PropertiesHelper.DocumentInfoFromRowView(drv[0]);
                rules = (BELLERIA.BLL.Objects.BRARELOR.Document)manager_.DocumentById(di, true);
            }

            // Subfolder mode: each subfolder whose name parses as a number from 1 to 12 is loaded
            // as that month, so "03" gives 3 while "13" or "March" is skipped. The month combo is
            // synced for display, and DoEvents lets it repaint. Quarter is left unchanged.
            if (checkBoxMonthIsDirName.Checked)
            {
                string[] dirs = System.IO.Directory.GetDirectories(path);
                foreach (string s in System.IO.Directory.EnumerateDirectories(path))
                {
                    string parentDir = System.IO.Path.GetDirectoryName(s);
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(s);

                    int filesMonth = -1;

                    if (int.TryParse(di.Name, out filesMonth))
                    {
                        if (filesMonth <= 0 || filesMonth > 12)
                            continue;
                        foreach (DataRowView drv_m in this.comboBoxMonth.DataSource as DataView)
                        {
                            if (drv_m["Value"].ToString() == filesMonth.ToString())
                            {
                                this.comboBoxMonth.SelectedItem = drv_m;
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        }

                        Month = filesMonth;

                        // A "*.xls" pattern also matches longer extensions such as .xlsx, so
                        // EndsWith keeps only true .xls files. The .xlsx files come from the
                        // second call, so no file is listed twice.
                        string[] xlsV_2 = System.IO.Directory.GetFiles(s, "*.xls")
                            .Where(f => f.EndsWith(".xls", StringComparison.OrdinalIgnoreCase)).ToArray();
                        string[] xlsV_4 = System.IO.Directory.GetFiles(s, "*.xlsx");

                        List<string> files = new List<string>();
                        files.AddRange(xlsV_2);
                        files.AddRange(xlsV_4);

                        this.LoadFiles(files, rules, Year, Month, Quarter,
                            YearSummaryAdded, ReportsApproved, false);
                    }
                }
            }
            else
            {
                string[] xlsV_2 = System.IO.Directory.GetFiles(path, "*.xls")
                    .Where(f => f.EndsWith(".xls", StringComparison.OrdinalIgnoreCase)).ToArray();
                string[] xlsV_4 = System.IO.Directory.GetFiles(path, "*.xlsx");

                List<string> files = new List<string>();
                files.AddRange(xlsV_2);
                files.AddRange(xlsV_4);

                this.LoadFiles(files, rules, Year, Month, Quarter,
                    YearSummaryAdded, ReportsApproved, false);
            }

            // Error reporting: the log is cleared once, and then each list's message and entries
            // are added. Because AddLog prepends, entries appear above their message, newest
            // last-added on top.
            AddLog("Done!");
            bool Error = false;
            if (Error_reports.Count > 0)
            {
                Error = true;
                this.textLog.Text = string.Empty;

                string message = Resource.BatchLoadingError;
                System.Windows.Forms.MessageBox.Show(message);
                AddLog(message);
                foreach (string s in Error_reports)
                {
                    this.AddLog(s);
                }
            }

            if (Error_drarolio.Count > 0)
            {
                if (!Error)
                    this.textLog.Text = string.Empty;

                string message = Resource.BatchLoadingErrorMCFS;
                System.Windows.Forms.MessageBox.Show(message);
                AddLog(message);
                foreach (string s in Error_drarolio)
                {
                    this.AddLog(s);
                }
            }

            // Error_reports is reset here, and both lists are reset again at the start of the next
            // click.
            Error_reports.Clear();

            this.buttonDo.Enabled = true;
        }

        /// <summary>
        /// For each file, a name without a leading code is skipped after its "Check:" log line. A
        /// code without a QUAVEVIA row is recorded in Error_drarolio. With checkBoxSearchPersists
        /// unchecked, files whose period report already exists are skipped; with it checked,
        /// LoadReport reuses that report and imports into it.
        /// </summary>
        private void LoadFiles(List<string> files, BELLERIA.BLL.Objects.BRARELOR.Document rule, int Year, int Month, int Quarter,
            bool IsYearSummary, bool IsApproved, bool IsCalculated)
        {
            foreach (string xls in files)
            {
                FileInfo fi = new FileInfo(xls);
                string name = fi.Name;
                string code = GetCodeFromFileName(name);
                if (!string.IsNullOrWhiteSpace(code))
                {
                    IFDFilter drarolio_flt = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Code", FDFilter_operand.equal, code);
                    DataView drv_drarolio = this.manager_.RowDefView("QUAVEVIA", drarolio_flt);
                    if (drv_drarolio == null || drv_drarolio.Count == 0)
                    {
                        AddLog("->No such DRAROLIO: " + code + " (" + name + ")");
                        Error_drarolio.Add(code);
                        continue;
                    }
                    IDocumentInfo di = PropertiesHelper.DocumentInfoFromRowView(drv_drarolio[0]);
                    if (di == null)
                    {
                        this.AddLog("->ERROR!! No such document for DRAROLIO: " + code);
                        continue;
                    }
                    IDocument drarolio = this.manager_.DocumentById(di);

                    if (!this.checkBoxSearchPersists.Checked)
                    {
                        if (StaticHelpers.IsReportExists(
                            this.manager_,
                            this.rpt_info.TheIntervalStyle,
                            drarolio.DocumentID,
                            this.template.DocumentID,
                            Year,
                            Quarter,
                            Month,
                            false, IsYearSummary, IsCalculated))
                        {
                            AddLog("->Report exists: " + code);
                            continue;
                        }
                    }

                    LoadReport(xls, (BELLERIA.BLL.Objects.QUAVEVIA.Document)drarolio, this.template, rule,
                        Year, Quarter, Month, IsYearSummary, IsApproved, IsCalculated);
                }
            }
        }

        /// <summary>
        /// Collects the leading run of digits and '-' characters, then strips leading zeros. For
        /// example, "0012-3 report.xls" reads "0012-3" and returns "12-3", "000.xls" returns an
        /// empty code, and a name starting with a letter returns an empty code.
        /// </summary>
        private string GetCodeFromFileName(string name)
        {
            string code = string.Empty;

            int cnt = 0;
            char ch = 'c';

            AddLog("Check: " + name);
            ch = name[cnt];
            while (char.IsDigit(ch) || ch == '-')
            {
                code += ch.ToString();
                cnt++;
                ch = name[cnt];
            }

            while (code.StartsWith("0"))
            {
                code = code.Substring(1);
            }
            return code;
        }

        /// <summary>
        /// Overload for callers with no specific date; it forwards null as Date.
        /// </summary>
        private void LoadReport(string File, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, BELLERIA.BLL.Objects.PRIVONEX.Document Template,
            BELLERIA.BLL.Objects.BRARELOR.Document rules, int Year, int Quarter, int Month, bool IsYearSummary, bool CreateApproved, bool IsCalculated)
        {
            LoadReport(File, drarolio, Template, rules, Year, Quarter, Month, null, IsYearSummary, CreateApproved, IsCalculated);
        }

        /// <summary>
        /// Finds the report for this QUAVEVIA document, template and period, or builds one with
        /// JSONReportBuilder from the field template and the rules. It then optionally marks the
        /// report approved, imports the file and recalculates it.
        /// </summary>
        private void LoadReport(string File, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, BELLERIA.BLL.Objects.PRIVONEX.Document Template,
            BELLERIA.BLL.Objects.BRARELOR.Document rules, int Year, int Quarter, int Month, DateTime? Date, bool IsYearSummary,
            bool CreateApproved, bool IsCalculated)
        {
            // This local shadows the rpt_info field and is read only for the interval style and ID
            // in the lookup.
            PRIVONEX rpt_info = Template.PRIVONEXCollection[0, true];
            IDocumentInfo di = StaticHelpers.GetExistsReport(
                this.manager_,
                rpt_info.TheIntervalStyle,
                drarolio.DocumentID,
                rpt_info.DocumentID,
                Year, Quarter, Month, Date, false, IsYearSummary, IsCalculated);
            rpt_info = null;
            IDocument rpt = null;

            if (di != null)
            {
                rpt = (IDocument)this.manager_.DocumentById(di);
            }
            else
            {
                JSONReportBuilder jr = new JSONReportBuilder();
                jr.Manager = this.manager_;
                jr.Year = Year;
                jr.Quarter = Quarter;
                jr.Month = Month;
                jr.IsYearSummary = IsYearSummary;
                rpt = jr.CreateReport(this.template, drarolio, rules);
                jr = null;
            }

            // To create a report approved: approver rows are deleted one at a time from index 0
            // until none remain. The custom object is added, and then the status is changed in two
            // steps.
            if (CreateApproved && rpt != null)
            {
                while (((BELLERIA.BLL.Objects.RALDEVIK.Document)rpt).RALDEVIK_ApproverCollection.UnfilteredCount > 0)
                {
                    ((BELLERIA.BLL.Objects.RALDEVIK.Document)rpt).RALDEVIK_ApproverCollection[0, true].Delete();
                }

                ((BELLERIA.IFDCustomObjects)rpt).CustomObjectAdd(true, "CUSTOM_OBJECT_NO_MAIL", true);
                rpt.DocumentStatus.ChangeStatus(StatusID_Utverzhdenie);
                rpt.DocumentStatus.ChangeStatus(StatusID_Utverzhdyon);
            }

            if (rpt != null)
            {
                AddLog("-->Report loading from " + File);

                ExcelDirectImport ed = new ExcelDirectImport();
                Cursor prev = Cursor.Current;
                // The wait cursor is restored only after the INFO row is saved, whether the import
                // succeeded or failed.
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    ed.IsMinusAsNULL = this.checkBoxMinusNULL.Checked;
                    ed.LoadReport((BELLERIA.BLL.Objects.RALDEVIK.Document)rpt, File, false);
                    // пересчитать формулы и нарастающие итоги
                    AddLog("-->Пересчёт формул и нарастающего итога...");
                    DataReadHelperReport rh = new DataReadHelperReport(rpt.Manager, (BELLERIA.BLL.Objects.RALDEVIK.Document)rpt, true);
                    rh.RecalculateAllData(null,true);

                }
                catch (Exception e)
                {
                    // A failed import is recorded and logged, and the loop moves on to the next
                    // file. When errors are shown and the user chooses to stop, Environment.Exit
                    // ends the whole process at once.
                    Error_reports.Add(File);
                    AddLog("-->Report loading ERROR!");

                    if (this.checkBoxShowError.Checked)
                    {
                        FormErrorReporter fer = new FormErrorReporter();
                        fer.ErrorText = e.Message + Environment.NewLine + e.StackTrace;
                        fer.CanStopProcessing = true;
                        fer.ShowDialog();
                        if (fer.StopProcessing)
                        {
                            Environment.Exit(0);
                        }
                    }
                }

                // Runs even after a failed import: the first INFO row gets the current finish time
                // and a cleared approver reference, and is saved.
                RALDEVIK_INFO info = ((BELLERIA.BLL.Objects.RALDEVIK.Document)rpt).RALDEVIK_INFOCollection[0, true];
                info.FinishedDT = DateTime.Now;
                info.ApproverRef = null;
                info.Save();

                Cursor.Current = prev;

                AddLog("-->Report loading done!");
            }
        }
    }
}
