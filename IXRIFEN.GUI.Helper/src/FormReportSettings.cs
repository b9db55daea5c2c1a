/*
 * Collects the period and filter choices for one report template in a modal dialog and exposes
 * them as public fields that the caller reads after the dialog closes. Before showing the form,
 * the caller sets manager_, guimanager_, rpt_info and DRAROLIO_text, plus flags such as IsSummary
 * and hideMFC. FormReportSettings_Load then binds the quarter and month lists and enables only the
 * inputs that rpt_info.TheIntervalStyle uses. The OK handler copies the inputs into Year, Quarter,
 * Month, DateOn, WeekNumber and IsYearSummary, and for summary reports queries RALDEVIK_INFO rows
 * into SelectedRows. The show button lets the user tick those rows in a journal window instead,
 * and GetPeriodInfo packs the results into a ReportPeriodInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Win;

using System.Windows.Forms;
using IXRIFEN.Resources.IXRIFEN.ICONS;
using IXRIFEN.Report.Helper;

namespace IXRIFEN.GUI.Helper
{
    public partial class FormReportSettings : Form
    {
        #region Public Fields

        /// <summary>
        /// Data access used by Load for the quarter and month lists, by the OK handler for the row
        /// query, and as a constructor argument of the journal; it must be set before the form
        /// loads.
        /// </summary>
        public IDocumentManager manager_ = null;
        /// <summary>
        /// Source of the reference dialog for presets and of the journal permission table read by
        /// showJournal.
        /// </summary>
        public IGUIManager guimanager_ = null;

        /// <summary>
        /// Report template being configured; Load, both filter builders and GetPeriodInfo
        /// dereference it, so it must be non-null before the form loads.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX rpt_info = null;
        /// <summary>
        /// Period fields stay at -1 until the OK handler fills them; Quarter and Month are only
        /// written when their combo box is enabled for the interval style, so -1 reaches
        /// GetPeriodInfo for unused parts.
        /// </summary>
        public int Year = -1;
        public int Quarter = -1;
        public int Month = -1;
        public int WeekNumber = -1;
        /// <summary>
        /// Filled only when the date picker is enabled (Week, Day and Year styles); otherwise it
        /// stays null.
        /// </summary>
        public DateTime? DateOn = null;
        /// <summary>
        /// Set to the inverse of the "only approved" check box when OK is pressed.
        /// </summary>
        public bool AllowUncompleted = false;
        /// <summary>
        /// When true, Load shows the preset controls, the only-approved check box and the show and
        /// table-settings buttons, and OK runs the RALDEVIK_INFO query.
        /// </summary>
        public bool IsSummary = false;
        /// <summary>
        /// Set on OK to true when the hide-subordinates check box is cleared.
        /// </summary>
        public bool IsSubReports = false;

        /// <summary>
        /// Can be reset to false on OK when the chosen month is not 12 or the quarter is not 4, but
        /// the year-summary check box overrides it whenever that box is enabled.
        /// </summary>
        public bool IsYearSummary = false;
        /// <summary>
        /// Preset document chosen through buttonSelectPreset_Click; when set, both filter builders
        /// restrict rows to the DRAROLIORef values listed for it.
        /// </summary>
        public BELLERIA.BLL.Objects.SELTAREN.Document PreparedDRAROLIO = null;
        /// <summary>
        /// When true, Load disables the DRAROLIO label and text box.
        /// </summary>
        public bool hideMFC = false;
        /// <summary>
        /// Human-readable period text built on OK for non-summary reports and passed out as
        /// ReportPeriodInfo.Brief.
        /// </summary>
        public string ResultSummary = string.Empty;

        /// <summary>
        /// Shown read-only in textBoxDRAROLIO by Load.
        /// </summary>
        public string DRAROLIO_text;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls first so that the icon assignment has a form to apply to.
        /// </summary>
        public FormReportSettings()
        {
            InitializeComponent();
            // Skips the resource icon when the form is being edited in the designer.
            if (this.DesignMode == false)
            {
                this.Icon = Resource.MRSTTPCheck;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the values chosen on OK into a new ReportPeriodInfo, taking the report code,
        /// interval style and template ID from rpt_info; call it after the dialog returns OK, since
        /// before that the period fields are still -1 or null.
        /// </summary>
        public ReportPeriodInfo GetPeriodInfo()
        {
            ReportPeriodInfo res = new ReportPeriodInfo();
                res.DateOn = this.DateOn;
                res.IsYearSummary = this.IsYearSummary;
                res.Month = this.Month;
                res.Quarter = this.Quarter;
                // rpt_info must be non-null here, or this line throws NullReferenceException.
                res.ReportCode = this.rpt_info.ObjectTypeName;
                res.ReportInterval = this.rpt_info.TheIntervalStyle;
                res.TemplateReportID = this.rpt_info.DocumentID;
                res.WeekNumber = this.WeekNumber;
                res.Year = this.Year;
                res.Brief = this.ResultSummary;
            return res;
        }

        #endregion

        #region Protected Fields

        /// <summary>
        /// Stays false while Load binds the combo boxes and sets the date picker, so the picker's
        /// ValueChanged handler only updates the week number text and does not try to sync the
        /// year, quarter and month before their lists exist.
        /// </summary>
        protected bool inited = false;

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once when the form first shows: it applies the caller's flags, fills the read-only
        /// template and period text, binds the quarter and month lists to today's values, and then
        /// enables the inputs for the interval style.
        /// </summary>
        private void FormReportSettings_Load(object sender, EventArgs e)
        {
            // textBoxDRAROLIO is already disabled in the designer, so the visible change here is
            // the label.
            if (hideMFC)
            {
                labelDRAROLIO.Enabled = false;
                textBoxDRAROLIO.Enabled = false;
            }
            // Summary reports show the preset picker, and the hide-subordinates box starts checked
            // so that the query excludes delegated rows by default.
            if (IsSummary)
            {
                textBoxPreset.Visible = true;
                buttonDeletePreset.Visible = true;
                buttonSelectPreset.Visible = true;
                labelPreset.Visible = true;
                checkBoxHideSubMed.Visible = true;
                checkBoxHideSubMed.Checked = true;
            }
            else
            {

            }

            // The template's IsYearSummary value, cast to int, is compared against -1, the same
            // value the filters use for year-summary rows; only then may the user choose a year
            // summary.
            if ((int)rpt_info.IsYearSummary == -1)
            {
                checkBoxIsYearSummary.Enabled = true;
            }
            else
            {
                checkBoxIsYearSummary.Enabled = false;
            }

            // Fills the three read-only text boxes at the top of the form from the caller's text
            // and the template.
            this.textBoxDRAROLIO.Text = this.DRAROLIO_text;
            textBoxPeriodType.Text = rpt_info.TheIntervalStyle_Summary;
            this.textBoxTemplate.Text = rpt_info.Name;

            // Maximum is set before Value because NumericUpDown throws ArgumentOutOfRangeException
            // when Value is outside its range; this gives a range of 2000 to next year, starting
            // at this year.
            DateTime now = DateTime.Now;
            this.numericUpDownYear.Maximum = now.Year + 1;
            this.numericUpDownYear.Minimum = 2000;
            this.numericUpDownYear.Value = now.Year;
            // The time part is dropped so the picker starts at midnight today; this fires
            // ValueChanged while inited is still false.
            this.dateTimePickerDateOn.Value = new DateTime(now.Year, now.Month, now.Day);
            // Works on a copy so that removing half-year rows below does not change the table held
            // by the manager.
            DataTable t = manager_.EnumeratorToDataTable("Quarter", false).Copy();
            // The view is built over t before rows are removed; a DataView follows later changes
            // to its table, so the removals still show in the combo box.
            DataView v = new DataView(t);
            int realquart = SystemUtils.GetQuarter(now);
            int realmonth;
            // For half-year reports, the rows whose Value is "1" or "3" are dropped from the
            // quarter list, and today's quarter 3 is moved to 4 before selection.
            if (rpt_info.TheIntervalStyle == enumRaldeVikInterval.HalfYear)
            {
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in t.Rows)
                {
                    if (row["Value"].ToString().Trim() == "1" || row["Value"].ToString().Trim() == "3")
                    {
                        rows.Add(row);
                    }
                }
                // Rows are collected first and removed in a second loop because removing rows
                // while enumerating t.Rows would invalidate the enumerator.
                foreach (DataRow row in rows)
                {
                    t.Rows.Remove(row);
                }
                rows.Clear();
                if (realquart == 1)
                    realquart = 1;
                else if (realquart == 3)
                    realquart = 4;
            }

            // Sorting on Value orders the entries numerically only if the Value column is numeric.
            v.Sort = "Value";
            this.comboBoxQuarter.DataSource = v;
            this.comboBoxQuarter.DisplayMember = "Name";
            // Must run after DataSource is set, since SetQuarter walks the bound DataView; if no
            // row matches, the current selection is kept.
            SetQuarter(realquart);
            // The month list is not copied, because nothing is removed from it.
            v = new DataView(manager_.EnumeratorToDataTable("Months", false));
            v.Sort = "Value";
            this.comboBoxMonth.DataSource = v;
            this.comboBoxMonth.DisplayMember = "Name";
            realmonth = now.Month;
            SetMonth(realmonth);
            // Set only after both lists are bound, so that the explicit ValueChanged calls below
            // can safely call SetQuarter and SetMonth.
            inited = true;
            // Enables only the inputs that the interval style uses. The OK handler and
            // buttonShow_Click read only enabled controls, so a disabled combo box leaves its
            // field at -1.
            switch (rpt_info.TheIntervalStyle)
            {
                case enumRaldeVikInterval.Miday:
                    this.comboBoxMonth.Enabled = false;
                    this.comboBoxQuarter.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = false;
                    break;
                case enumRaldeVikInterval.Quarter:
                case enumRaldeVikInterval.HalfYear:
                    this.comboBoxMonth.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = false;
                    break;
                case enumRaldeVikInterval.Month:
                    this.comboBoxQuarter.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = false;
                    break;
                // Week mode takes everything from the date picker and shows the computed week
                // number read-only.
                case enumRaldeVikInterval.Week:
                    this.comboBoxMonth.Enabled = false;
                    this.comboBoxQuarter.Enabled = false;
                    this.numericUpDownYear.Enabled = false;
                    labelWeekNumber.Visible = true;
                    textBoxWeekNumber.Visible = true;
                    textBoxWeekNumber.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = true;
                    // Called by hand because the picker value was set while inited was false; this
                    // syncs the disabled year, quarter and month controls to the picked date.
                    dateTimePickerDateOn_ValueChanged(this, EventArgs.Empty);
                    break;
                case enumRaldeVikInterval.Day:
                    this.numericUpDownYear.Enabled = false;
                    this.comboBoxMonth.Enabled = false;
                    this.comboBoxQuarter.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = true;
                    dateTimePickerDateOn_ValueChanged(this, EventArgs.Empty);
                    break;
                // Year mode keeps the date picker active and shows the week number, but unlike
                // Week and Day it does not sync the year control from the date.
                case enumRaldeVikInterval.Year:
                    this.numericUpDownYear.Enabled = false;
                    this.comboBoxMonth.Enabled = false;
                    this.comboBoxQuarter.Enabled = false;
                    this.dateTimePickerDateOn.Enabled = true;
                    labelWeekNumber.Visible = true;
                    textBoxWeekNumber.Visible = true;
                    textBoxWeekNumber.Enabled = false;
                    break;
            }
            // These summary-only controls are shown last, after the interval switch has set the
            // enabled state of the inputs.
            if (IsSummary)
            {
                checkBoxOnlyCompleted.Visible = true;
                buttonShow.Visible = true;
                buttonTableSettings.Visible = true;
            }

        }

        /// <summary>
        /// Selects the quarter row whose Value, as text, equals the given number, comparing "4"
        /// with "4", for example; it needs the DataSource to be a bound DataView and leaves the
        /// selection as it was if nothing matches.
        /// </summary>
        private void SetQuarter(int quarter)
        {
            foreach (DataRowView v in this.comboBoxQuarter.DataSource as DataView)
            {
                if (v["Value"].ToString() == quarter.ToString())
                {
                    this.comboBoxQuarter.SelectedItem = v;
                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup as SetQuarter, over the month list; month 12 selects the row whose Value
        /// reads "12".
        /// </summary>
        private void SetMonth(int month)
        {
            foreach (DataRowView v in this.comboBoxMonth.DataSource as DataView)
            {
                if (v["Value"].ToString() == month.ToString())
                {
                    this.comboBoxMonth.SelectedItem = v;
                    break;
                }
            }
        }

        /// <summary>
        /// Rows picked for a summary report: either ticked in the journal by buttonShow_Click or
        /// filled by the OK handler's query. When it already holds rows, OK uses them as they are.
        /// </summary>
        public List<IRowInfo> SelectedRows = null;

        /// <summary>
        /// Reads the inputs into the public fields. Summary reports with no rows chosen yet then
        /// run a RALDEVIK_INFO query, and the dialog closes with OK only if that query returns
        /// rows.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            // Read even for non-summary reports, where the box stays hidden but is still unchecked
            // by default.
            IsSubReports = !checkBoxHideSubMed.Checked;
            string mesyaz_name = String.Empty;
            string kvartal_name = String.Empty;
            Year = (int)this.numericUpDownYear.Value;

            // Only an enabled combo box counts, so the month is left at -1 for styles that do not
            // use it.
            if (null != comboBoxMonth.SelectedItem && comboBoxMonth.Enabled)
            {
                mesyaz_name = (comboBoxMonth.SelectedItem as DataRowView)["Name"].ToString();
                // This cast requires the Value column to hold int values; any other type throws
                // InvalidCastException.
                Month = (int)(comboBoxMonth.SelectedItem as DataRowView)["Value"];
                if (Month != 12)
                    IsYearSummary = false;
            }
            if (null != comboBoxQuarter.SelectedItem && comboBoxQuarter.Enabled)
            {
                kvartal_name = (comboBoxQuarter.SelectedItem as DataRowView)["Name"].ToString();
                Quarter = (int)(comboBoxQuarter.SelectedItem as DataRowView)["Value"];
                if (Quarter != 4)
                    IsYearSummary = false;
            }
            // The week number is derived from the picked date, not read from textBoxWeekNumber.
            if (dateTimePickerDateOn.Enabled)
            {
                DateOn = dateTimePickerDateOn.Value;
                WeekNumber = SystemUtils.GetWeekNumber(dateTimePickerDateOn.Value);
                if (DateOn > new DateTime(DateOn.Value.Year, 12, 31))
                    IsYearSummary = false;
            }

            // With the only-approved box unchecked, unapproved documents are allowed.
            AllowUncompleted = !checkBoxOnlyCompleted.Checked;
            // Applied after the month and quarter checks, so an enabled check box decides the
            // final value on its own.
            if (checkBoxIsYearSummary.Enabled)
            {
                IsYearSummary = checkBoxIsYearSummary.Checked;
            }
            // Builds the period text shown for a single report: the year, then ", quarter name",
            // then ", month name", each only when its combo box is enabled, then ": week date" or
            // ": date" when the picker is enabled.
            if (!IsSummary)
            {
                string smsg = this.Year.ToString();

                if (null != comboBoxQuarter.SelectedItem && comboBoxQuarter.Enabled)
                {
                    smsg += ", " + kvartal_name;
                }
                if (null != comboBoxMonth.SelectedItem && comboBoxMonth.Enabled)
                {
                    smsg += ", " + mesyaz_name;
                }
                if (dateTimePickerDateOn.Enabled)
                {
                    // The week number is written before the date only when GetWeekNumber returned
                    // a positive value.
                    if (WeekNumber > 0)
                    {
                        smsg += ": " + WeekNumber.ToString() + " " + DateOn.Value.ToShortDateString();
                    }
                    else
                    {
                        smsg += ": " + DateOn.Value.ToShortDateString();
                    }
                }
                ResultSummary = smsg;
            }
            // Summary reports with nothing ticked in the journal query the rows here, using the
            // same conditions buttonShow_Click builds.
            if ((SelectedRows == null || SelectedRows.Count == 0) && IsSummary)
            {
                // Starts from rows of this template that are not summaries themselves. Delegated
                // rows are dropped when the hide-subordinates box is checked.
                IFDFilter filter = FilterHelper.CreateSimpleFilter("PrivoNexRef_ID", FDFilter_operand.equal, rpt_info.DocumentID);
                filter.AddFilter("IsSummary_ID", FDFilter_operand.equal, 0);
                if (checkBoxHideSubMed.Checked)
                {
                    filter.AddFilter("IsDelegated_ID", FDFilter_operand.equal, 0);
                }
                // Adds period conditions matching the inputs enabled in Load, and uses the values
                // just stored in Year, Quarter, Month, WeekNumber and DateOn.
                switch (rpt_info.TheIntervalStyle)
                {
                    case enumRaldeVikInterval.Miday:
                        filter.AddFilter("Year", FDFilter_operand.equal, Year);
                        break;
                    case enumRaldeVikInterval.Quarter:
                    case enumRaldeVikInterval.HalfYear:
                        filter.AddFilter("Year", FDFilter_operand.equal, Year);
                        filter.AddFilter("Quarter_ID", FDFilter_operand.equal, Quarter);
                        break;
                    case enumRaldeVikInterval.Month:
                        filter.AddFilter("Year", FDFilter_operand.equal, Year);
                        filter.AddFilter("Month_ID", FDFilter_operand.equal, Month);
                        break;
                    // In Year style, matching is by year and by the week number computed from the
                    // picked date.
                    case enumRaldeVikInterval.Year:
                        filter.AddFilter("Year", FDFilter_operand.equal, Year);
                        filter.AddFilter("WeekNumber", FDFilter_operand.equal, WeekNumber);
                        break;
                    // Week and Day both select rows whose DateOn falls on the picked calendar day:
                    // dx1 is one millisecond before that day's midnight and dx2 one millisecond
                    // before the next midnight, and both bounds are exclusive.
                    case enumRaldeVikInterval.Week:
                    case enumRaldeVikInterval.Day:
                        DateTime dx1 = new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day);
                        DateTime dx2 = new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day);
                        dx1 = dx1.AddMilliseconds(-1);
                        dx2 = dx2.AddDays(1);
                        dx2 = dx2.AddMilliseconds(-1);

                        filter.AddFilter("DateOn", FDFilter_operand.greater, dx1);
                        filter.AddFilter("DateOn", FDFilter_operand.less, dx2);
                        break;
                }
                // Restricts rows to the status held in StatusID_Utverzhdyon.
                if (checkBoxOnlyCompleted.Checked)
                {
                    filter.AddFilter("Document_StatusID", FDFilter_operand.equal, StatusID_Utverzhdyon);
                }

                // Year-summary rows carry -1 in IsYearSummary_ID and others 0, so exactly one of
                // the two conditions is added.
                if (checkBoxIsYearSummary.Checked == true)
                {
                    filter.AddFilter("IsYearSummary_ID", FDFilter_operand.equal, -1);
                }
                else
                {
                    filter.AddFilter("IsYearSummary_ID", FDFilter_operand.equal, 0);
                }

                if (this.PreparedDRAROLIO != null)
                {
                    // Restricts quavevia_ref_id to the DRAROLIORef values listed for the chosen
                    // preset document.
                    filter.AddFilter("quavevia_ref_id", FDFilter_operand.in_block, null)
                        .AddFilterValuesList("SELTAREN_LIST", "DRAROLIORef", "DocumentID", FDFilter_operand.equal, this.PreparedDRAROLIO.DocumentID);
                }

                // Fetches the matching rows and turns them into the SelectedRows list.
                DataView dv1 = manager_.RowDefView("RALDEVIK_INFO", filter);
                SelectedRows = PropertiesHelper.RowInfoListFromDataView(dv1);
                // Setting DialogResult closes the modal form. With no matching rows the caller
                // gets Cancel, even though the button's own DialogResult is OK.
                if (SelectedRows == null || SelectedRows.Count == 0)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Non-summary reports, or summary reports with rows already chosen, always close
                // with OK.
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// Status that documents must have when the only-approved box is checked; both filter
        /// builders compare Document_StatusID against it.
        /// </summary>
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");

        /// <summary>
        /// Builds the same kind of filter as the OK handler from the current inputs, then opens the
        /// journal modally so that the user can tick rows into SelectedRows. Year is not stored,
        /// but DateOn and WeekNumber are when the picker is enabled.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            int year = (int)this.numericUpDownYear.Value;
            int month = -1;
            if (null != comboBoxMonth.SelectedItem && this.comboBoxMonth.Enabled)
                month = (int)(comboBoxMonth.SelectedItem as DataRowView)["Value"];
            int quart = -1;
            if (null != comboBoxQuarter.SelectedItem && this.comboBoxQuarter.Enabled)
                quart = (int)(comboBoxQuarter.SelectedItem as DataRowView)["Value"];
            DateTime? din = null;
            if (dateTimePickerDateOn.Enabled)
            {
                din = dateTimePickerDateOn.Value;
                DateOn = din;
                this.WeekNumber = SystemUtils.GetWeekNumber(dateTimePickerDateOn.Value);
            }
            int w_n;
            // Reads the displayed week number for the Year style; if the text does not parse,
            // TryParse leaves w_n at 0.
            int.TryParse(this.textBoxWeekNumber.Text, out w_n);

            // Non-summary rows of this template, with the same optional delegated, status and
            // year-summary conditions as the OK handler.
            IFDFilter filter = FilterHelper.CreateSimpleFilter("PrivoNexRef_ID", FDFilter_operand.equal, rpt_info.DocumentID);
            filter.AddFilter("IsSummary_ID", FDFilter_operand.equal, 0);
            if (checkBoxHideSubMed.Checked)
            {
                filter.AddFilter("IsDelegated_ID", FDFilter_operand.equal, 0);
            }
            if (checkBoxOnlyCompleted.Checked)
            {
                filter.AddFilter("Document_StatusID", FDFilter_operand.equal, StatusID_Utverzhdyon);
            }

            if (checkBoxIsYearSummary.Checked == true)
            {
                filter.AddFilter("IsYearSummary_ID", FDFilter_operand.equal, -1);
            }
            else
            {
                filter.AddFilter("IsYearSummary_ID", FDFilter_operand.equal, 0);
            }

            // Mirrors the interval switch in the OK handler, except that Month style also filters
            // on Quarter_ID and Year style uses the parsed text-box week number.
            switch (rpt_info.TheIntervalStyle)
            {
                case enumRaldeVikInterval.Miday:
                    filter.AddFilter("Year", FDFilter_operand.equal, year);
                    break;
                case enumRaldeVikInterval.Quarter:
                case enumRaldeVikInterval.HalfYear:
                    filter.AddFilter("Year", FDFilter_operand.equal, year);
                    filter.AddFilter("Quarter_ID", FDFilter_operand.equal, quart);
                    break;
                case enumRaldeVikInterval.Month:
                    filter.AddFilter("Year", FDFilter_operand.equal, year);
                    filter.AddFilter("Quarter_ID", FDFilter_operand.equal, quart);
                    filter.AddFilter("Month_ID", FDFilter_operand.equal, month);
                    break;
                case enumRaldeVikInterval.Year:
                    filter.AddFilter("Year", FDFilter_operand.equal, year);
                    filter.AddFilter("WeekNumber", FDFilter_operand.equal, w_n);
                    break;
                case enumRaldeVikInterval.Week:
                case enumRaldeVikInterval.Day:
                    DateTime dx1 = new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day);
                    DateTime dx2 = new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day);
                    dx1 = dx1.AddMilliseconds(-1);
                    dx2 = dx2.AddDays(1);
                    dx2 = dx2.AddMilliseconds(-1);

                    filter.AddFilter("DateOn", FDFilter_operand.greater, dx1);
                    filter.AddFilter("DateOn", FDFilter_operand.less, dx2);
                    break;
            }
            // Same preset restriction as the OK handler: quavevia_ref_id must be one of the
            // DRAROLIORef values listed for the chosen preset document.
            if (this.PreparedDRAROLIO != null)
            {
                filter.AddFilter("quavevia_ref_id", FDFilter_operand.in_block, null)
                    .AddFilterValuesList("SELTAREN_LIST", "DRAROLIORef", "DocumentID", FDFilter_operand.equal, this.PreparedDRAROLIO.DocumentID);
            }

            // Opens the journal as a modal dialog, so SelectedRows is filled before this handler
            // returns.
            showJournal(filter, true);
        }

        /// <summary>
        /// Keeps the week number text in step with the picker on every change. Once Load has
        /// finished, in Week and Day styles it also moves the disabled year, quarter and month
        /// controls to the picked date.
        /// </summary>
        private void dateTimePickerDateOn_ValueChanged(object sender, EventArgs e)
        {
            textBoxWeekNumber.Text = SystemUtils.GetWeekNumber(dateTimePickerDateOn.Value).ToString();
            // Before Load sets inited, the combo boxes may have no DataSource yet, so only the
            // week text is updated.
            if (!inited) return;
            switch (rpt_info.TheIntervalStyle)
            {
                case enumRaldeVikInterval.Week:
                    // The picked year must lie within the year control's range of 2000 to next
                    // year, or setting Value throws ArgumentOutOfRangeException.
                    this.numericUpDownYear.Value = dateTimePickerDateOn.Value.Year;
                    SetQuarter(SystemUtils.GetQuarter(dateTimePickerDateOn.Value));
                    SetMonth(dateTimePickerDateOn.Value.Month);
                    break;
                case enumRaldeVikInterval.Day:
                    this.numericUpDownYear.Value = dateTimePickerDateOn.Value.Year;
                    SetQuarter(SystemUtils.GetQuarter(dateTimePickerDateOn.Value));
                    SetMonth(dateTimePickerDateOn.Value.Month);
                    break;
            }
        }

        /// <summary>
        /// Loads the RALDEVIK_INFO journal assembly by name, applies menu permissions with add,
        /// edit, delete and action turned off, and sets the given filter as mandatory with a
        /// checkbox selection column. With dialgstyle true it refreshes the journal, shows it
        /// modally and copies the ticked rows into SelectedRows. Failures are reported in a message
        /// box.
        /// </summary>
        private void showJournal(IFDFilter aditional_filter, bool dialgstyle)
        {
            string em, guid_uid = String.Empty, txtsys = String.Empty;
            Guid guid_menu = Guid.Empty;
            Guid guid_sys = Guid.Empty;
            string DLERRMessage = String.Empty;

            // The wait cursor is restored in the finally block, including on the early return when
            // the journal is not allowed.
            Cursor old_cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DLERRMessage = @"journal_viewRALDEVIK_INFO";
                guid_uid = @"15258985-b41b-4878-a11a-5c9d206264a9";
                bool bJournalError = false;
                string sErrBuf = String.Empty;
                string sMsgBuf = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_DLL");
                //Открыть журнал
                if (Guid.TryParse(guid_uid, out guid_menu))
                {
                    // Assembly name and menu GUID are fixed for the RALDEVIK_INFO journal; the
                    // manager pair is passed as constructor arguments to its JournalManager.
                    string dlname = @"BELLERIA.GUI.Win.Journal." + DLERRMessage;
                    object[] p = new object[] { manager_, guimanager_ };
                    object jour = SystemUtils.GetAssembly(dlname, "JournalManager", p);
                    if (jour is IGUIJournalManager)
                    {
                        (jour as IGUIJournalManager).JournalParametersContainer.DocumentTypeName = "RALDEVIK";
                        // Permissions come from the workplace table keyed by the menu GUID; with
                        // no entry, all are granted before the restrictions below.
                        if (guimanager_.WorkPlace.JournalAllows.ContainsKey(guid_menu))
                        {
                            BELLERIA.BLL.IFDJournalPermissions ph = (BELLERIA.BLL.IFDJournalPermissions)guimanager_.WorkPlace.JournalAllows[guid_menu];
                            // Returns without showing anything or reporting an error when the menu
                            // denies the journal.
                            if (!ph.AllowJournal) return;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowAdd = ph.AllowAdd;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowOpen = ph.AllowOpen;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowEdit = ph.AllowEdit;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowDelete = ph.AllowDelete;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowAction = ph.AllowAction;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowFilter = ph.AllowFilter;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowReport = ph.AllowReport;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowSearch = ph.AllowSearch;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowSettings = ph.AllowSettings;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowDrop = ph.AllowAdd;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowRefresh = true;
                        }
                        else
                        {
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowAdd = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowOpen = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowEdit = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowDelete = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowAction = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowFilter = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowReport = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowSearch = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowSettings = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowDrop = true;
                            (jour as IGUIJournalManager).JournalParametersContainer.AllowRefresh = true;
                        }

                        (jour as IGUIJournalManager).JournalParametersContainer.AllowAdd = false;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowOpen = (jour as IGUIJournalManager).JournalParametersContainer.AllowOpen;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowEdit = false;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowDelete = false;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowAction = false;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowFilter = (jour as IGUIJournalManager).JournalParametersContainer.AllowFilter;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowReport = (jour as IGUIJournalManager).JournalParametersContainer.AllowReport;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowSearch = (jour as IGUIJournalManager).JournalParametersContainer.AllowSearch;
                        (jour as IGUIJournalManager).JournalParametersContainer.AllowSettings = (jour as IGUIJournalManager).JournalParametersContainer.AllowSettings;
                    }
                    // The inner try turns any failure while building or showing the journal form
                    // into an error message rather than letting it escape.
                    try
                    {
                        if (jour != null)
                        {
                            System.Windows.Forms.Form jr = null;
                            // The journal form is read through reflection from the JournalForm
                            // property and cast to Form.
                            jr = (System.Windows.Forms.Form)jour.GetType().InvokeMember("JournalForm", System.Reflection.BindingFlags.GetProperty, null, jour, null);
                            jr.Name = guid_uid;
                            String fileName = String.Empty;
                            object obj = null;
                            String propStr = String.Empty;
                            (jr as IJournalHost).IJournal.MandatoryFilter = aditional_filter;
                            (jr as IJournalHost).IJournal.CheckBoxSelectColumn = true;
                            (jr as IJournalHost).IJournal.CheckBoxSelectColumnSelected = true;
                            (jr as IJournalHost).IJournal.EnableAutoRefresh = false;
                            (jr as IJournalHost).IJournal.SelectedColumnName = "Выбрать";
                            if (jr is IJournalHost)
                            {
                                fileName = @"FD.GUI.Win.Journal.Extender.SimpleFilter";
                                if (!fileName.Trim().EndsWith(@".dll")) fileName = fileName.Trim() + @".dll"; else fileName = fileName.Trim();
                                // Loads an optional filter extender; the journal is still shown
                                // without it if the load returns null or the wrong type.
                                obj = BELLERIA.Common.SystemUtils.GetAssembly(fileName, "ComboboxFilter");
                                if ((obj != null) && (obj is IJournalExtender))
                                {
                                    // Extender configuration is decoded from this embedded Base64
                                    // string and passed with the managers and the journal to Init.
                                    propStr = ("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9IkNvZGUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");

                                    (obj as IJournalExtender).XMLConfig = SystemUtils.StringFromBase64String(propStr);
                                    (obj as IJournalExtender).Init(guimanager_,
                                        manager_,
                                        (jr as IJournalHost).IJournal);
                                }
                            }

                            // The journal opens maximized in both modal and modeless mode.
                            jr.WindowState = FormWindowState.Maximized;

                            if (dialgstyle)
                            {
                                (jr as IJournalHost).IJournal.RefreshJournal();
                                jr.ShowDialog();
                                // Replaces SelectedRows with the rows ticked when the dialog
                                // closed, so a later OK skips its own query if any are ticked.
                                SelectedRows = (jr as IJournalHost).IJournal.SelectedRowsCollection;
                            }
                            else
                                jr.Show();
                        }
                        else
                        {
                            // A null journal object means the assembly or type could not be
                            // loaded.
                            bJournalError = true;
                            sErrBuf = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_DLL_LIBRARY_NOT_FOUND");
                        }
                    }
                    catch (Exception jex)
                    {
                        bJournalError = true;
                        sErrBuf = jex.Message;
                    }
                }
                else
                {
                    bJournalError = true;
                    sErrBuf = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_BAD_MENU");
                }

                // One message box covers all three failure paths: bad menu GUID, missing library,
                // or an exception. The format receives an empty class name and the error text.
                if (bJournalError)
                {
                    sMsgBuf = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_DLL");
                    string clname = String.Empty;
                    sMsgBuf = String.Format(sMsgBuf, clname, sErrBuf);
                    MessageBox.Show(sMsgBuf, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            finally
            {
                Cursor.Current = old_cursor;
            }
        }

        /// <summary>
        /// Opens the table settings dialog for the template's document, which is cast to the
        /// PRIVONEX document type.
        /// </summary>
        private void buttonTableSettings_Click(object sender, EventArgs e)
        {
            FormTableSettings frm = new FormTableSettings();
            frm.Init(manager_, (BELLERIA.BLL.Objects.PRIVONEX.Document)rpt_info.Document);
            if (frm.ShowDialog() == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// Lets the user pick a SELTAREN document as the preset. Cancelling leaves the current
        /// preset unchanged, while a failed load clears PreparedDRAROLIO but keeps the old text.
        /// </summary>
        private void buttonSelectPreset_Click(object sender, EventArgs e)
        {
            IDocumentInfo info = guimanager_.ShowDocumentReferenceDialog("SELTAREN");
            if (info == null) return;

            PreparedDRAROLIO = (BELLERIA.BLL.Objects.SELTAREN.Document)manager_.DocumentById(info, true);
            if (PreparedDRAROLIO == null) return;


            // Shows the picked document's Brief; both filter builders use the loaded document's
            // DocumentID.
            textBoxPreset.Text = info.Brief;
        }

        /// <summary>
        /// Clears the preset so that neither filter builder adds the quavevia_ref_id restriction.
        /// </summary>
        private void buttonDeletePreset_Click(object sender, EventArgs e)
        {
            PreparedDRAROLIO = null;
            textBoxPreset.Text = string.Empty;
        }
    }
}
