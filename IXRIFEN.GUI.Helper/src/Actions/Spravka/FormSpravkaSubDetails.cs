/*
 * A modal dialog for refining a reference, built around an embedded UCSpravkaMain. The caller sets
 * the public fields before showing it, and Load copies them into the control and calls its Init.
 * The user can pick a reporting period through FormReportSettings. If AllowChangeReport is set,
 * the user can also switch to another report template, which clears every selection and the
 * period. When the user confirms, and a table, a row or header, a non-empty detail list and a
 * period are all present, the control's current choices are copied back into the public fields for
 * the caller to read, and DialogResult becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using IXRIFEN.Excel.Helper;


using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using BELLERIA.BLL.Objects.QUAVEVIA;
using IXRIFEN.Report.Helper;

namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
    public partial class FormSpravkaSubDetails : Form
    {
        public IGUIManager GUIManager = null;
        public IDocumentManager Manager = null;

        /// <summary>
        /// Must be set before Load, which reads the first row of its PRIVONEXCollection to fill the
        /// report chooser.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;
        public IRowInfo SelectedTableInfo = null;
        public IRowInfo SelectedRowInfo = null;
        public IRowInfo SelectedHeaderInfo = null;
        public List<IRowInfo> Details = null;

        public ReportPeriodInfo Period = null;

        /// <summary>
        /// Tells the control whether Details holds rows or headers, so it can rebuild the matching
        /// details chooser.
        /// </summary>
        public init_details initDetails = init_details.none;

        /// <summary>
        /// When false, Load disables the report chooser, so the template handed in cannot be
        /// replaced.
        /// </summary>
        public bool AllowChangeReport = false;

        public FormSpravkaSubDetails()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                //инициализация локализации
                this.Text = Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_NAME + " " + this.Text;
                // Runs after InitializeComponent, so the action name is put in front of the
                // caption the designer set.
                this.Icon = Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_ICON;
            }
        }

        private void FormSpravkaSubDetails_Load(object sender, EventArgs e)
        {
            guiRowChooseReport.Init(GUIManager, "PRIVONEX", "PRIVONEX", null);
            // The template's own first row is shown as the single selected report.
            guiRowChooseReport.SetOneRow(report_template.PRIVONEXCollection[0, true].IRowInfo);
            if (!AllowChangeReport)
            {
                guiRowChooseReport.Enabled = false;
            }

            ucSpravkaMain1.GUIManager = GUIManager;
            ucSpravkaMain1.Manager = Manager;
            ucSpravkaMain1.report_template = report_template;
            ucSpravkaMain1.SelectedTableInfo = SelectedTableInfo;
            ucSpravkaMain1.SelectedRowInfo = SelectedRowInfo;
            ucSpravkaMain1.SelectedHeaderInfo = SelectedHeaderInfo;
            ucSpravkaMain1.Details = Details;
            ucSpravkaMain1.initDetails = initDetails;

            // Init reads every field assigned above, so it has to come after them.
            ucSpravkaMain1.Init();

            // Without a period handed in, the box stays empty until the user picks one with the
            // "..." button.
            if (Period != null)
            {
                textBoxPeriod.Text = Period.ToString();
            }
        }

        private void buttonDO_Click(object sender, EventArgs e)
        {
            // Any missing piece returns without closing, so the dialog stays open. For example,
            // with a row and details chosen but no period, nothing happens.
            if (ucSpravkaMain1.Details == null || ucSpravkaMain1.Details.Count == 0) return;
            if (ucSpravkaMain1.SelectedTableInfo == null) return;
            if (ucSpravkaMain1.SelectedRowInfo == null && ucSpravkaMain1.SelectedHeaderInfo == null) return;
            if (Period == null) return;

            this.DialogResult = DialogResult.OK;

            // Values are read from the control and not from this form's fields, because the
            // control's event handlers update only its own copies.
            SelectedTableInfo = ucSpravkaMain1.SelectedTableInfo;
            SelectedRowInfo = ucSpravkaMain1.SelectedRowInfo;
            SelectedHeaderInfo = ucSpravkaMain1.SelectedHeaderInfo;
            Details = ucSpravkaMain1.Details;
            initDetails = ucSpravkaMain1.initDetails;

            this.Close();
        }

        /// <summary>
        /// The period dialog opens with the DRAROLIO part hidden and in non-summary mode.
        /// </summary>
        private void buttonGetPeriod_Click(object sender, EventArgs e)
        {
            FormReportSettings fs = new FormReportSettings();
            fs.guimanager_ = GUIManager;
            fs.manager_ = Manager;
            fs.rpt_info = report_template.PRIVONEXCollection[0, true];
            fs.DRAROLIO_text = string.Empty;
            fs.hideMFC = true;
            fs.IsSummary = false;
            // A cancelled settings dialog leaves the previous Period and its text unchanged.
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // A new Period object is created and every field is filled. Its code
                // and interval come from the current template.
                Period = new ReportPeriodInfo();
                Period.Brief = fs.ResultSummary;
                Period.Year = fs.Year;
                Period.Quarter = fs.Quarter;
                Period.Month = fs.Month;
                Period.DateOn = fs.DateOn;
                Period.IsYearSummary = fs.IsYearSummary;
                Period.WeekNumber = fs.WeekNumber;
                Period.ReportCode = report_template.PRIVONEXCollection[0, true].ObjectTypeName;
                Period.ReportInterval = report_template.PRIVONEXCollection[0, true].TheIntervalStyle;

                textBoxPeriod.Text = Period.Brief;
                textBoxPeriod.Tag = Period;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Choosing the template that is already loaded, compared by DocumentID, changes nothing.
        /// </summary>
        private void guiRowChooseReport_OnSelect(object sender, EventArgs e)
        {
            if (guiRowChooseReport.SelectedRows[0].DocumentID.Equals(ucSpravkaMain1.report_template.DocumentID))
                return;

            ucSpravkaMain1.GUIManager = GUIManager;
            ucSpravkaMain1.Manager = Manager;
            // The chooser returns a row description, which is turned into document info and loaded
            // through Manager.
            report_template = (BELLERIA.BLL.Objects.PRIVONEX.Document)Manager.DocumentById(PropertiesHelper.DocumentInfoFromRowInfo(guiRowChooseReport.SelectedRows[0]));
            ucSpravkaMain1.report_template = report_template;
            SelectedTableInfo = null;
            ucSpravkaMain1.SelectedTableInfo = SelectedTableInfo;
            SelectedRowInfo = null;
            ucSpravkaMain1.SelectedRowInfo = SelectedRowInfo;
            SelectedHeaderInfo = null;
            ucSpravkaMain1.SelectedHeaderInfo = SelectedHeaderInfo;
            // Only the reference is dropped; the caller's list, handed in and passed on to the
            // control, is left untouched.
            if (Details != null)
            {
                Details = null;
            }
            ucSpravkaMain1.Details = Details;
            initDetails = init_details.none;
            ucSpravkaMain1.initDetails = initDetails;

            // With every selection null, Init only sets up the table chooser, and the row, header
            // and details choosers stay empty.
            ucSpravkaMain1.Init();

            // The old period is dropped because its ReportCode and ReportInterval were taken from
            // the previous template.
            Period = null;
            textBoxPeriod.Clear();
        }
    }
}
