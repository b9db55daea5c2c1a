/*
 * Lets the user pick a year and, depending on the report templates given, a quarter or month. It
 * then finds one existing summary report per preset export template and passes the loaded
 * documents to the DBF export form. The caller assigns Manager, TemplatesExports and GUIManager
 * before showing the form. On Load, checkReportTemplates builds LoadedReportTemplates and computes
 * max_interval, the widest interval among the templates, which decides which period controls are
 * enabled and which quarters remain. getCommonParams copies the control values into Year, Quarter
 * and Month, and getActualReports uses them with max_interval to search for each template's
 * report, asking the user to choose when several match.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;
using IXRIFEN.GUI.Helper.dbf;
using IXRIFEN.Resources.IXRIFEN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using enumRaldeVikInterval = BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Класс формы выбора сводных отчётов по шаблону
    /// </summary>
    public partial class ChooseSummaryReportByTemplate : Form
    {
        private NumericUpDown numericUpDownYear;
        private Label label1;
        private ComboBox comboBoxQuarter;
        private Label label2;
        private ComboBox comboBoxMonth;
        private Label label3;
        private DateTimePicker dateTimePickerDateOn;
        private Label label4;
        private CheckBox checkBoxOnlySummary;
        private Button buttonSelectMCU;
        private TextBox textBoxMCU;
        private Label labelPreset;
        private CheckBox checkBoxOnlyYears;
        private Button buttonDo;

        /// <summary>
        /// Список обнаруженных отчётов по выбранным шаблонам
        /// </summary>
        public List<CSRBTItem> LoadedReportTemplates = null;

        /// <summary>
        /// Interval of the first template read by checkReportTemplates; each later template is
        /// compared with it to clear that method's one_interval flag.
        /// </summary>
        private enumRaldeVikInterval common_interval = enumRaldeVikInterval.Day;

        /// <summary>
        /// Widest interval among the loaded templates, as ranked by StaticHelpers.IsGraterOrEqual;
        /// the Miday start value is overwritten by the first template. Load uses it to enable
        /// period controls and trim the quarter list, and getActualReports uses it to choose which
        /// sub-period each narrower template is searched for.
        /// </summary>
        private enumRaldeVikInterval max_interval = enumRaldeVikInterval.Miday;
        /// <summary>
        /// Narrowest interval among the loaded templates, built like max_interval with the
        /// comparison arguments swapped.
        /// </summary>
        private enumRaldeVikInterval min_interval = enumRaldeVikInterval.Miday;
        /// <summary>
        /// Holds the CSRBTItem objects added by buttonCheck_Click; buttonDo_Click casts every
        /// checked entry back to CSRBTItem, so only that type may be put in this list.
        /// </summary>
        private CheckedListBox checkedListBoxPrefered;
        private Button buttonCheck;

        /// <summary>
        /// Преднастроенные шаблоны выгрузки
        /// </summary>
        public List<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS> TemplatesExports = null;

        /// <summary>
        /// Менеджер документов
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;
        /// <summary>
        /// Менеджер пользовательского интерфейса
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;

        #region параметры

        /// <summary>
        /// Год
        /// </summary>
        public int Year = -1;

        /// <summary>
        /// Квартал
        /// </summary>
        public int Quarter = -1;

        /// <summary>
        /// Месяц
        /// </summary>
        public int Month = -1;


        /// <summary>
        /// Это годовой отчёт
        /// </summary>
        public bool IsYearReports = false;

        #endregion
        /// <summary>
        /// Manager, TemplatesExports and GUIManager are public fields rather than constructor
        /// arguments, so they must be assigned after construction and before the form is shown;
        /// Load closes the form when Manager or the template list is missing.
        /// </summary>
        public ChooseSummaryReportByTemplate()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // Outside the designer, the icon InitializeComponent loaded from the form's
                // resources is replaced by the shared GALNEVO resource icon.
                this.Icon = IXRIFEN.Resources.IXRIFEN.Resource.GALNEVO;
            }
        }


        private void ChooseSummaryReportByTemplate_Load(object sender, EventArgs e)
        {
            // No search is possible without the document manager and at least one template, so the
            // form closes itself before any control is filled.
            if (Manager == null || TemplatesExports == null || TemplatesExports.Count == 0)
            {
                this.Close();
                return;
            }


            // The previous cursor is kept so it can be restored once templates are read and the
            // lists are bound.
            var cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Must run before the quarter list and the control states below are set, because both
            // read max_interval, which this call derives from the templates.
            checkReportTemplates();
            DateTime now = DateTime.Now;
            // Maximum is raised before Value is assigned, because NumericUpDown throws
            // ArgumentOutOfRangeException when Value lies outside Minimum..Maximum, and the
            // current year exceeds the default upper bound. The allowed range runs from 2000 to
            // one year past the current one.
            numericUpDownYear.Maximum = now.Year + 1;
            numericUpDownYear.Minimum = 2000;
            numericUpDownYear.Value = now.Year;

            // Sorting on the Value column lists months in numeric order; the combo box binds
            // DataRowView items and shows their Name column.
            DataView dv = new DataView(Manager.EnumeratorToDataTable("Months", false));
            dv.Sort = "Value";
            comboBoxMonth.DataSource = dv;
            comboBoxMonth.DisplayMember = "Name";
            int nowMonth = now.Month;
            // Preselects the current month by comparing the row's Value text with the month
            // number; for example, month 3 matches a row whose Value prints as "3". If no row
            // matches, the combo box keeps its default selection.
            foreach (DataRowView row in comboBoxMonth.DataSource as DataView)
            {
                if (row["Value"].ToString() == nowMonth.ToString())
                {
                    comboBoxMonth.SelectedItem = row;
                    break;
                }
            }
            // Rows are removed from a copy of the quarter table below, so the table the manager
            // returned stays unchanged; the DataView wraps the copy and reflects those removals.
            var source = Manager.EnumeratorToDataTable("Quarter", false).Copy();
            dv = new DataView(source);//как минимум, квартал так и не берётся
            int nowQuarter = SystemUtils.GetQuarter(now);
            // When the widest template interval is a half-year, only quarters 2 and 4 stay in the
            // list, the quarters that close each half; getActualReports passes the selected
            // quarter straight to the quarter search.
            if (max_interval == enumRaldeVikInterval.HalfYear)
            {
                //если только полугодовые - то убираем первый и третий кварталы
                List<DataRow> tr = new List<DataRow>();
                foreach (DataRow row in source.Rows)
                {
                    if (row["Value"].ToString().Trim() == "1" || row["Value"].ToString().Trim() == "3")
                    {
                        tr.Add(row);
                    }
                }
                // Rows are collected first and removed in a second loop, because removing from
                // source.Rows while a foreach enumerates it throws InvalidOperationException.
                foreach (var r in tr)
                {
                    source.Rows.Remove(r);
                }
                tr.Clear();
                if (nowQuarter == 1)
                    nowQuarter = 1;
                else if (nowQuarter == 3)
                    nowQuarter = 4;
            }
            dv.Sort = "Value";
            comboBoxQuarter.DataSource = dv;
            comboBoxQuarter.DisplayMember = "Name";
            // Enables only the selector that narrows the widest interval: none for a year, the
            // quarter for half-year and quarter, the month for month. Any other interval keeps the
            // designer states, where these three controls are enabled. getCommonParams reads a
            // combo box only when it is enabled, so these states decide whether Month and Quarter
            // become -1.
            switch (max_interval)
            {
                case enumRaldeVikInterval.Year:
                    comboBoxMonth.Enabled = false;
                    comboBoxQuarter.Enabled = false;
                    dateTimePickerDateOn.Enabled = false;
                    break;
                case enumRaldeVikInterval.HalfYear:
                    comboBoxMonth.Enabled = false;
                    comboBoxQuarter.Enabled = true;
                    dateTimePickerDateOn.Enabled = false;
                    break;
                case enumRaldeVikInterval.Quarter:
                    comboBoxMonth.Enabled = false;
                    comboBoxQuarter.Enabled = true;
                    dateTimePickerDateOn.Enabled = false;
                    break;
                case enumRaldeVikInterval.Month:
                    comboBoxMonth.Enabled = true;
                    comboBoxQuarter.Enabled = false;
                    dateTimePickerDateOn.Enabled = false;
                    break;
                    //остальные периоды - активны все контролы, как бы ничего не дёргаем
            }
            Cursor.Current = cur;
        }

        /// <summary>
        /// Получение списка отчётов по шаблонам
        /// </summary>
        /// <returns></returns>
        bool checkReportTemplates()
        {
            // first marks the first template, whose interval seeds common_interval, max_interval
            // and min_interval; later templates only widen or narrow them. have_year becomes true
            // when any template's summary is marked as a year summary, and one_interval turns
            // false as soon as one template differs from the first one's interval.
            bool first = true;
            bool have_year = false;
            bool one_interval = true;
            // The list is reused across calls, cleared when present and created otherwise, so it
            // holds only the templates from this scan.
            if (LoadedReportTemplates == null)
                LoadedReportTemplates = new List<CSRBTItem>();
            else
                LoadedReportTemplates.Clear();
            // Each preset template adds one CSRBTItem with no report yet, carrying only the
            // template's summary definition and the export template, in TemplatesExports order.
            foreach (var template in TemplatesExports)
            {
                // The explicit cast throws InvalidCastException if ReportRef holds another type; a
                // null reference, or no entry at index 0, returns false at once, keeping items and
                // intervals from earlier templates and skipping the later ones.
                var r = (BELLERIA.BLL.Objects.PRIVONEX.Document)template.ReportRef;
                if (r == null)
                {
                    return false;
                }
                var sr = r.PRIVONEXCollection[0, true];
                if (sr == null)
                {
                    return false;
                }
                LoadedReportTemplates.Add(new CSRBTItem(null, sr, template));
                if (first)
                {
                    common_interval = sr.TheIntervalStyle;
                    max_interval = sr.TheIntervalStyle;
                    min_interval = sr.TheIntervalStyle;
                    have_year = sr.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes;
                }
                else
                {
                    have_year = have_year || sr.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes;
                    // max_interval is raised by every template whose interval is greater than or
                    // equal to it, including the one that first differs from common_interval.
                    if (one_interval && common_interval != sr.TheIntervalStyle)
                    {
                        one_interval = false;
                    }
                    // Ties count as a match, so an equal interval only reassigns the same value.
                    if (IXRIFEN.Report.Helper.StaticHelpers.IsGraterOrEqual(sr.TheIntervalStyle, max_interval))
                    {
                        max_interval = sr.TheIntervalStyle;
                    }
                    if (IXRIFEN.Report.Helper.StaticHelpers.IsGraterOrEqual(min_interval, sr.TheIntervalStyle))
                    {
                        min_interval = sr.TheIntervalStyle;
                    }
                }

                first = false;
            }
            return true;
        }



        /// <summary>
        /// Copies the controls into the public period fields before each search. A disabled or
        /// empty combo box yields -1, the same value getActualReports passes explicitly when it
        /// leaves a period part out.
        /// </summary>
        private void getCommonParams()
        {
            Year = (int)numericUpDownYear.Value;
            IsYearReports = false;
            // The Value column must hold boxed Int32 values, since the (int) cast unboxes and
            // throws InvalidCastException for any other type. For example, with max_interval
            // Quarter the month box is disabled, so Month becomes -1 and Quarter takes the
            // selected row's number, such as 2.
            if (comboBoxMonth.SelectedItem != null && comboBoxMonth.Enabled)
                Month = (int)(comboBoxMonth.SelectedItem as DataRowView)["Value"];
            else
                Month = -1;
            if (comboBoxQuarter.SelectedItem != null && comboBoxQuarter.Enabled)
                Quarter = (int)(comboBoxQuarter.SelectedItem as DataRowView)["Value"];
            else
                Quarter = -1;
        }


        /// <summary>
        /// Runs the search with the current controls and replaces the list with the results, all
        /// pre-checked so the user only unchecks what to skip; the search may open a choice dialog
        /// for each template that has several matches.
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            getCommonParams();
            var selected_items = getActualReports();
            checkedListBoxPrefered.Items.Clear();
            foreach (var item in selected_items)
            {
                checkedListBoxPrefered.Items.Add(item, true);
            }
        }

        /// <summary>
        /// Сбор отчётов по указанным параметрам
        /// </summary>
        /// <returns></returns>
        private List<CSRBTItem> getActualReports()
        {
            // Builds at most one CSRBTItem per loaded template, pairing the found report with the
            // template's definition and export settings; templates with no match, or whose choice
            // dialog returns nothing, are left out. A search is retried with looser arguments only
            // when the previous call returned null or an empty list. "Flag" below means the
            // argument that the year-mode branch fills from IsYearReports.
            var cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            List<CSRBTItem> results = new List<CSRBTItem>();
            //собираем отчёты по шаблонам
            foreach (var t_r in LoadedReportTemplates)
            {
                // The summary definition read from the template; its interval and document id
                // drive every search below.
                var report = t_r.Template_Info;
                BELLERIA.IFDFilter filter = null;

                List<BELLERIA.BLL.Document.IDocumentInfo> actual_reports = null;


                // In year mode the search first passes IsYearReports as the flag and, when that
                // finds nothing, repeats with the flag inverted.
                if (IsYearReports)
                {
                    actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, Quarter, Month, null, string.Empty, true, IsYearReports, false, out filter);
                    if (actual_reports == null || actual_reports.Count == 0)
                    {
                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, Quarter, Month, null, string.Empty, true, !IsYearReports, false, out filter);
                    }
                }
                else
                {

                    // A template whose interval equals the widest one is searched directly for the
                    // selected year, quarter and month.
                    if (max_interval == report.TheIntervalStyle)
                    {
                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, Quarter, Month, null, string.Empty, true, false, false, out filter);
                    }
                    else
                    {
                        // A narrower template is searched for its own period that ends where the
                        // widest period ends. Combinations without a case below leave
                        // actual_reports null, so the template contributes nothing; a Day template
                        // under a Year maximum is one such case.
                        switch (max_interval)
                        {

                            // Quarter and half-year templates are looked up for quarter 4, monthly
                            // ones for month 12, and weekly ones for the week that starts at
                            // SystemUtils.GetFirstDayOfLastWeek(Year); each lookup tries the flag
                            // true first, then false.
                            case enumRaldeVikInterval.Year://ищем отчёты для выгрузки годового отчёта
                                switch (report.TheIntervalStyle)
                                {
                                    case enumRaldeVikInterval.Quarter:
                                    case enumRaldeVikInterval.HalfYear:
                                        //ищем отчёты за 4 квартал
                                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, -1/* Month*/, null, string.Empty, true, true, false, out filter);
                                        if (actual_reports == null || actual_reports.Count == 0)
                                        {
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, -1/* Month*/, null, string.Empty, true, false, false, out filter);
                                        }

                                        break;
                                    // Up to four calls are made: month 12 without a quarter with
                                    // the flag true, then false, then month 12 with quarter 4 with
                                    // the flag true, then false. The first non-empty result wins.
                                    case enumRaldeVikInterval.Month:
                                        //сначала ищем годовые
                                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, 12/* Month*/, null, string.Empty, true, true, false, out filter);
                                        if (actual_reports == null || actual_reports.Count == 0)
                                        {
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, 12/* Month*/, null, string.Empty, true, false, false, out filter);
                                        }
                                        if (actual_reports == null || actual_reports.Count == 0)
                                        {
                                            //затем ищем отчёты за 4 квартал
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, 12/* Month*/, null, string.Empty, true, true, false, out filter);
                                            if (actual_reports == null || actual_reports.Count == 0)
                                            {
                                                actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, 12/* Month*/, null, string.Empty, true, false, false, out filter);
                                            }
                                        }
                                        break;
                                    // The date argument takes the place of quarter and month here,
                                    // so both of those are passed as -1.
                                    case enumRaldeVikInterval.Week:
                                        //ищем только за последнюю неделю года
                                        var last_first_day = SystemUtils.GetFirstDayOfLastWeek(Year);
                                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, -1/* Month*/, last_first_day, string.Empty, true, true, false, out filter);
                                        if (actual_reports == null || actual_reports.Count == 0)
                                        {
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, -1/* Month*/, last_first_day, string.Empty, true, false, false, out filter);
                                        }
                                        break;
                                }
                                break;

                            case enumRaldeVikInterval.HalfYear:
                                switch (report.TheIntervalStyle)
                                {
                                    // Uses the selected quarter as is; after Load's trimming it
                                    // can only be 2 or 4, the last quarter of each half.
                                    case enumRaldeVikInterval.Quarter:
                                        //ищем только квартальные отчёты
                                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, Quarter, -1/* Month*/, null, string.Empty, true, true, false, out filter);
                                        if (actual_reports == null || actual_reports.Count == 0)
                                        {
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, Quarter, -1/* Month*/, null, string.Empty, true, false, false, out filter);
                                        }

                                        break;
                                    // Searches the last month of the chosen half: quarter 2 gives
                                    // month 6 and any other quarter gives month 12. For month 6
                                    // both calls use the flag false, and the second adds quarter
                                    // 2. For month 12 the order is flag true, then flag false,
                                    // then flag false with quarter 4.
                                    case enumRaldeVikInterval.Month:
                                        int lastquaterMonth = -1;
                                        if (Quarter == 2)//ищем только месячные отчёты за первое полугодие
                                        {
                                            lastquaterMonth = 6;
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                            if (actual_reports == null || actual_reports.Count == 0)
                                            {
                                                actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 2/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                            }
                                        }
                                        else
                                        {
                                            lastquaterMonth = 12;
                                            //сначала ищем только месячные
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, true, false, out filter);
                                            if (actual_reports == null || actual_reports.Count == 0)
                                            {
                                                actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                                if (actual_reports == null || actual_reports.Count == 0)
                                                {
                                                    //ищем месячные отчёты за 4 квартал
                                                    actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                                }
                                            }

                                        }
                                        break;
                                    // Makes a single call with no quarter, month or date and the
                                    // flag true; nothing is retried when it finds nothing.
                                    case enumRaldeVikInterval.Week:
                                        //сначала ищем за полугодие
                                        actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, -1/* Month*/, null, string.Empty, true, true, false, out filter);

                                        break;
                                }
                                break;
                            case enumRaldeVikInterval.Quarter:
                                switch (report.TheIntervalStyle)
                                {
                                    // The last month of the quarter is Quarter * 3, so quarter 2
                                    // gives 6 and quarter 3 gives 9. Quarter 4 takes its own
                                    // branch, which adds a flag-true attempt before the flag-false
                                    // ones.
                                    case enumRaldeVikInterval.Month:
                                        //ищем месячные отчёты за последний месяц квартала
                                        int lastquaterMonth = -1;
                                        if (Quarter == 4)
                                        {
                                            lastquaterMonth = 12;
                                            //сначала ищем только месячные
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, true, false, out filter);
                                            if (actual_reports == null || actual_reports.Count == 0)
                                            {
                                                actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                                if (actual_reports == null || actual_reports.Count == 0)
                                                {
                                                    //ищем месячные отчёты за 4 квартал
                                                    actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The fallback passes quarter 4 together with the
                                            // computed month, so quarter 1 retries with quarter 4
                                            // and month 3.
                                            lastquaterMonth = Quarter * 3;
                                            //ищем только месячные отчёты за последний месяц квартала
                                            actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, -1/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                            if (actual_reports == null || actual_reports.Count == 0)
                                            {
                                                actual_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsWithFilter(Manager, report.TheIntervalStyle, Guid.Empty, report.DocumentID, Year, 4/*Quarter*/, lastquaterMonth/* Month*/, null, string.Empty, true, false, false, out filter);
                                            }

                                        }
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Several matches cannot be resolved automatically, so the user picks one row in a
                // reference dialog built from the filter of the last search made; a null result
                // drops this template. One match is used directly, and zero matches add nothing.
                if (actual_reports != null)
                {
                    if (actual_reports.Count > 1)
                    {
                        var reference = GUIManager.ShowRowReferenceDialog("RALDEVIK", "RALDEVIK_INFO", filter, "Необходимо выбрать один подходящий сводный отчёт для выгрузки");
                        if (reference != null)
                        {
                            results.Add(new CSRBTItem(BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowInfo(reference), t_r.Template_Info, t_r.ExportReportDef));
                        }
                    }
                    else if (actual_reports.Count == 1)
                    {
                        results.Add(new CSRBTItem(actual_reports[0], report, t_r.ExportReportDef));
                    }
                    actual_reports.Clear();
                }
            }
            Cursor.Current = cur;
            return results;
        }




        /// <summary>
        /// Checked list entries take priority. When nothing is checked, for example before the
        /// Check button was used, the search runs here with the current controls and every result
        /// is exported.
        /// </summary>
        private void buttonDo_Click(object sender, EventArgs e)
        {
            List<CSRBTItem> selected_items = null;
            if (checkedListBoxPrefered.CheckedItems != null
              && checkedListBoxPrefered.CheckedItems.Count > 0)
            {
                selected_items = new List<CSRBTItem>();
                foreach (var item in checkedListBoxPrefered.CheckedItems)
                {
                    selected_items.Add((CSRBTItem)item);
                }
            }
            else
            {
                getCommonParams();
                selected_items = getActualReports();
            }
            if (selected_items != null && selected_items.Count > 0)
            {
                FormDBFExport o = new FormDBFExport();
                // Keys are export template definitions, so each may appear only once;
                // Dictionary.Add throws ArgumentException if two selected items share the same
                // ExportReportDef. Items whose document the manager does not return are skipped.
                Dictionary<IXRIFEN_EXPORT_REPORTS, BELLERIA.BLL.Objects.RALDEVIK.Document> reports = new Dictionary<IXRIFEN_EXPORT_REPORTS, BELLERIA.BLL.Objects.RALDEVIK.Document>();
                foreach (var i in selected_items)
                {
                    var d = Manager.DocumentById(i.Report_Item, true);
                    if (d != null)
                    {
                        // The "as" cast stores null if the loaded document is not a RALDEVIK
                        // document.
                        reports.Add(i.ExportReportDef, d as BELLERIA.BLL.Objects.RALDEVIK.Document);
                    }
                }
                // When no document could be loaded the method returns and the form stays open, so
                // the user can change the period and try again.
                if (reports.Count == 0) return;
                o.Reports = reports;
                // The export form is shown modally, and this form closes once it returns, whatever
                // the export did.
                o.ShowDialog();
                this.Close();
            }
        }
    }
}
