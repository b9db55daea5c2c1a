/*
 * Provides a multi-tab window for maintaining one report template held in StatReport: exporting
 * its methodics, controls and formulas to Excel, exporting or deleting saved report instances by
 * period, copying the template with its rules under a new object type name, and writing the failed
 * controls of saved reports to a workbook. The caller fills the public properties (Manager,
 * StatReport, GUIManager and optionally StatReportInfo or Rules) before the form loads, because
 * Load and the handlers use them without null checks. Rules, Period, PeriodTo and StatReportInfo
 * are shared between tabs and filled lazily, so a period picked on one tab is reused on another.
 * All long operations run synchronously on the UI thread and report through the log control of
 * their own tab.
 */
using System;
using System.Windows.Forms;
using IXRIFEN.Report.Helper;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.GUI.Win;
using System.IO;
using IXRIFEN.Report.Helper.CalculateMethodics;
using IXRIFEN.Report.Helper.ControleProcessor;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using IXRIFEN.GUI.Helper.Common;
using System.Linq;

namespace IXRIFEN.GUI.Helper {
    public partial class FormStatReportControl : Form {
        public FormStatReportControl() {
            InitializeComponent();
            // Icon, caption and the default control type are applied only outside design mode.
            if (!DesignMode) {
                Icon = IXRIFEN.Resources.IXRIFEN.GUI.Helper.FormStatReportControl.Resource.StatReportControl_ICON;
                Text = IXRIFEN.Resources.IXRIFEN.GUI.Helper.FormStatReportControl.Resource.Caption;
                // Index 1 is the second item of comboBoxType, which buttonControles_Click maps to
                // enumIXRIFEN_CONTROLES_TYPE.Regional.
                comboBoxType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Every lookup, delete and new document in the handlers goes through this manager without
        /// a null check, so it must be set before any button is used.
        /// </summary>
        public IDocumentManager Manager { get; set; } = null;
        /// <summary>
        /// Template whose rules and instances are managed here. Load reads its first header row
        /// when StatReportInfo is not given, so it must be set before the form is shown.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document StatReport { get; set; } = null;
        /// <summary>
        /// Header row of StatReport. Load, the batch export and the delete handler fill it from
        /// PRIVONEXCollection[0, true] when the caller left it null. Its IsCalculated flag is
        /// turned into the last bool argument of the period lookups.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX StatReportInfo { get; set; } = null;
        /// <summary>
        /// Rules document cached on first use by any tab. Once it is non-null, later GetReportRules
        /// calls are skipped, including the one in buttonLoadFormula_Click that passes true instead
        /// of false.
        /// </summary>
        public BELLERIA.BLL.Objects.BRARELOR.Document Rules { get; set; } = null;
        /// <summary>
        /// Start period, set by both buttonGetPeriod_Click and buttonCCPeriodFrom_Click, so the
        /// batch-export tab and the control-check tab share the same start.
        /// </summary>
        public ReportPeriodInfo Period { get; set; } = null;
        /// <summary>
        /// End period. buttonGetPeriodTo_Click sets it together with both end text boxes,
        /// buttonCCPeriodTO_Click sets it with only the control-check box, and
        /// buttonCleanToPeriod_Click resets it to null.
        /// </summary>
        public ReportPeriodInfo PeriodTo { get; set; } = null;
        /// <summary>
        /// Period chosen on the deletion tab. It is independent of Period and PeriodTo.
        /// </summary>
        public ReportPeriodInfo Period2Del { get; set; } = null;
        public IGUIManager GUIManager { get; set; } = null;

        /// <summary>
        /// Exports the calculation methodics of the cached rules to the chosen Excel file. It stops
        /// with a log message when no rules document is found or its IXRIFEN_RULE_CALCULATIONS
        /// collection has no rows by UnfilteredCount.
        /// </summary>
        private void buttonUnloadMethodics_Click(object sender, EventArgs e) {
            if (Rules == null) Rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            if (Rules == null) {
                logTextIMEIInformer1.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }
            if (Rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredCount <= 0) {
                logTextIMEIInformer1.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_METHODICS);
                return;
            }
            CalculateMethodicsUnloader cmu = new CalculateMethodicsUnloader();
            // InitForDo receives the unloader before UnloadMethodics runs, and output limiting is
            // switched on for this log only after that call.
            logTextIMEIInformer1.InitForDo(cmu);
            logTextIMEIInformer1.IsLimitOutput = true;
            // The document manager passed on is StatReport.Manager, not the form's Manager
            // property.
            cmu.UnloadMethodics(StatReport.Manager, StatReport, Rules, fileSelectMethodics.FilePath);
        }
        /// <summary>
        /// Exports the controls of the cached rules to the chosen Excel file, as federal or
        /// regional according to comboBoxType. It stops when no rules are found or
        /// RALDEVIK_CONTROLS has no rows.
        /// </summary>
        private void buttonControles_Click(object sender, EventArgs e) {
            if (Rules == null) Rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            if (Rules == null) {
                logTextIMEIInformer1.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }
            if (Rules.RALDEVIK_CONTROLSCollection.UnfilteredCount <= 0) {
                logTextIMEIInformer1.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_CONTROLES);
                return;
            }
            enumIXRIFEN_CONTROLES_TYPE controles_type = enumIXRIFEN_CONTROLES_TYPE.Regional;
            // Index 0 gives Federal; any other index, including -1 when nothing is selected, gives
            // Regional.
            if (comboBoxType.SelectedIndex == 0) {
                controles_type = BELLERIA.BLL.Objects.BRARELOR.enumIXRIFEN_CONTROLES_TYPE.Federal;
            }
            else {
                controles_type = BELLERIA.BLL.Objects.BRARELOR.enumIXRIFEN_CONTROLES_TYPE.Regional;
            }

            ControleUnloader cu = new ControleUnloader();
            logTextIMEIInformer1.InitForDo(cu);
            logTextIMEIInformer1.IsLimitOutput = true;
            cu.UnloadControles(StatReport.Manager, StatReport, Rules, fileSelectControles.FilePath, controles_type);
        }

        /// <summary>
        /// Picks the start period through FormReportSettings. On OK the chosen period goes to
        /// Period and its summary text to both start text boxes; on cancel nothing changes.
        /// </summary>
        private void buttonGetPeriod_Click(object sender, EventArgs e) {
            FormReportSettings frs = new FormReportSettings();
            frs.guimanager_ = GUIManager;
            frs.manager_ = Manager;
            // The dialog is fed the template's first header row and has DRAROLIO selection hidden, so
            // only a period is chosen here.
            frs.rpt_info = StatReport.PRIVONEXCollection[0, true];
            frs.DRAROLIO_text = string.Empty;
            frs.hideMFC = true;
            frs.IsSummary = false;
            if (frs.ShowDialog() == DialogResult.OK) {
                Period = frs.GetPeriodInfo();
                textBoxPeriod.Text = frs.ResultSummary;
                textBoxCCPeriodFrom.Text = frs.ResultSummary;
            }
        }

        /// <summary>
        /// Prepares the tabs once the caller has set the public properties. Both prepared-set
        /// choosers are switched to single selection and initialized the same way, and the copy tab
        /// is filled from the template header.
        /// </summary>
        private void FormStatReportControl_Load(object sender, EventArgs e) {
            labelInfo.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_FORMULA_CONTROL_EXISTS;
            guiRowChooseDRAROLIOSet.MultiSelect = false;
            guiRowChooseDRAROLIOSet.Init(GUIManager, "SELTAREN", "SELTAREN", null);
            guiRowChooseDRAROLIOSet.Enabled = true;

            guiRowChooseCCSet.MultiSelect = false;
            guiRowChooseCCSet.Init(GUIManager, "SELTAREN", "SELTAREN", null);
            guiRowChooseCCSet.Enabled = true;

            // The header is taken from StatReport only when the caller did not supply one.
            if (StatReportInfo == null) StatReportInfo = StatReport.PRIVONEXCollection[0, true];
            textBoxOTCurrent.Text = StatReportInfo.ObjectTypeName;
            textBoxControleCurrent.Text = StatReportInfo.ControlCode;
            textBoxNameCurrent.Text = StatReportInfo.Name;
            // The default new name is a copy prefix, today's short date in the current culture and
            // the current name. buttonCopyReport_Click uses this text unless the user edits it.
            textBoxNameNew.Text = "Копия: " + DateTime.Now.ToShortDateString() + " " + textBoxNameCurrent.Text;
        }

        /// <summary>
        /// Exports every saved instance of the start period, or of each period from Period to
        /// PeriodTo, into .xls files under the chosen folder. Period and a non-blank folder are
        /// required; missing ones only log an error.
        /// </summary>
        private void buttonUnloadReports_Click(object sender, EventArgs e) {
            if (Period == null) {
                logTextIMEIInformer2.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_PERIOD);
                return;
            }
            if (string.IsNullOrWhiteSpace(pathSelectUnloadReports.Path)) {
                logTextIMEIInformer2.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_PATH);
                return;
            }
            string out_path = pathSelectUnloadReports.Path;
            // The separator is added only when missing, so file names and subfolders can be
            // appended by plain concatenation.
            if (!out_path.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                out_path += Path.DirectorySeparatorChar;
            }
            if (StatReportInfo == null) StatReportInfo = StatReport.PRIVONEXCollection[0, true];

            // Range mode needs both the batch tab's end text and PeriodTo. When PeriodTo was set
            // only through buttonCCPeriodTO_Click, textBoxPeriodTo stays empty and a single period
            // is exported into out_path itself.
            if (!string.IsNullOrWhiteSpace(textBoxPeriodTo.Text) && PeriodTo != null) {
                // A copy is advanced with GetNextOccurrence, so Period itself is left unchanged.
                // The do-while runs at least once, so an end earlier than the start still exports
                // the start period; a monthly start at month 3 and end at month 5 of the same year
                // exports months 3, 4 and 5.
                ReportPeriodInfo pi = Period.Copy();
                do {
                    string subdir = string.Empty;
                    // Each period gets its own subfolder, because file names repeat per DRAROLIO across
                    // periods and would otherwise overwrite each other. For a monthly period the
                    // target is out_path + Year + separator + Month + separator. Intervals not
                    // listed leave subdir empty, so their files land directly in out_path.
                    switch (pi.ReportInterval) {
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Year: {
                                subdir = pi.Year.ToString();
                                break;
                            }
                        // Quarter and HalfYear both use pi.Quarter as the second folder level.
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Quarter:
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.HalfYear: {
                                subdir = pi.Year.ToString() + Path.DirectorySeparatorChar + pi.Quarter;
                                break;
                            }
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Month: {
                                subdir = pi.Year.ToString() + Path.DirectorySeparatorChar + pi.Month;
                                break;
                            }
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Week: {
                                subdir = pi.Year.ToString() + Path.DirectorySeparatorChar + pi.WeekNumber;
                                break;
                            }
                        // Day and Miday use the day of the year taken from DateOn, so DateOn must
                        // have a value for these intervals.
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Day:
                        case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Miday: {
                                subdir = pi.Year.ToString() + Path.DirectorySeparatorChar + pi.DateOn.Value.DayOfYear;
                                break;
                            }
                    }
                    string new_out_path = out_path + subdir + Path.DirectorySeparatorChar;
                    // The folder is not created here; UnloadOnePeriod creates it only when a
                    // report reaches export.
                    UnloadOnePeriod(pi, new_out_path);
                    pi = pi.GetNextOccurrence();
                } while (PeriodTo.CompareTo(pi) >= 0);
            }
            else {
                UnloadOnePeriod(Period, out_path);
            }

            // UnloadOnePeriod resets Maximum for each period and may return early, so Value is
            // forced to Maximum before the bar is hidden.
            logTextIMEIInformer2.ProgressBar.Value = logTextIMEIInformer2.ProgressBar.Maximum;
            logTextIMEIInformer2.ProgressBar.Visible = false;

            logTextIMEIInformer2.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
        }

        /// <summary>
        /// Exports each saved instance of one period into out_dir, naming each file after the
        /// instance's DRAROLIO. When a prepared set is chosen, instances whose DRAROLIO is not in
        /// the set are skipped.
        /// </summary>
        private void UnloadOnePeriod(ReportPeriodInfo period2unload, string out_dir) {
            //получить список всех сохранённых отчётов за период(все)
            List<IDocumentInfo> reports_infos = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsByPeriod(Manager, Guid.Empty, period2unload, false, StatReportInfo.IsCalculated == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes ? true : false);
            // An empty period logs an error and returns; in range mode the caller still goes on
            // with the next period.
            if (reports_infos == null || reports_infos.Count == 0) {
                logTextIMEIInformer2.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_REPORTS);
                return;
            }
            bool usePreapredDRAROLIO = false;
            BELLERIA.BLL.Objects.SELTAREN.Document prDRAROLIO = null;
            // The prepared set is loaded again for every period, and only its first selected row
            // is used.
            if (guiRowChooseDRAROLIOSet.SelectedRows != null && guiRowChooseDRAROLIOSet.SelectedRows.Count > 0) {
                usePreapredDRAROLIO = true;
                prDRAROLIO = (BELLERIA.BLL.Objects.SELTAREN.Document)Manager.DocumentById(BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowInfo(guiRowChooseDRAROLIOSet.SelectedRows[0]), true);
            }
            // Progress runs from 1 to Count + 1. cntr advances only after an export, so skipped
            // reports leave the bar where it was.
            int cntr = 1;
            logTextIMEIInformer2.ProgressBar.Visible = true;
            // DoEvents lets the newly shown bar and the log repaint while the export blocks the UI
            // thread.
            Application.DoEvents();
            logTextIMEIInformer2.ProgressBar.Maximum = reports_infos.Count + 1;

            foreach (IDocumentInfo report_info in reports_infos) {
                logTextIMEIInformer2.AddLog(report_info.Brief);
                logTextIMEIInformer2.ProgressBar.Value = cntr;
                logTextIMEIInformer2.ProgressBar.Refresh();
                Application.DoEvents();

                BELLERIA.BLL.Objects.RALDEVIK.Document rpt = (BELLERIA.BLL.Objects.RALDEVIK.Document)Manager.DocumentById(report_info, true);
                BELLERIA.BLL.Objects.QUAVEVIA.Document DRAROLIO = null;
                // First header row of the instance; its QUAVEVIA reference decides both the file
                // name and the set filter.
                BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO rpt_info = rpt.RALDEVIK_INFOCollection[0, true];
                string file_name = string.Empty;
                // Reports without an DRAROLIO are named by document GUID in "B" form, e.g. "{…}.xls".
                // They are exported even when a prepared set is selected, because the set filter
                // applies only to reports that have an DRAROLIO.
                if (rpt_info.FIELD_QUAVEVIA_Ref.IsEmpty) {
                    file_name = rpt.DocumentID.ToString("B");
                }
                else {
                    if (usePreapredDRAROLIO) {
                        if (!IXRIFEN.Report.Helper.StaticHelpers.IsDRAROLIOInPREPARED_DRAROLIO(prDRAROLIO, rpt_info.FIELD_QUAVEVIA_Ref.DocumentID)) {
                            logTextIMEIInformer2.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SKIP);
                            continue;
                        }
                    }
                    DRAROLIO = (BELLERIA.BLL.Objects.QUAVEVIA.Document)rpt_info.QUAVEVIA_Ref;
                    BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA current_drarolio = DRAROLIO.QUAVEVIACollection[0, true];
                    // For code "12" and name "A/B" the name becomes "12 A/B", then "12 AB" after
                    // invalid characters are removed, and finally out_dir + "12 AB.xls".
                    file_name = current_drarolio.Code + " " + current_drarolio.Name;
                    file_name = RemoveSpecialCharactersUsingFrameworkMethod(file_name);
                }
                // The folder is created only when a report actually reaches export, so a period
                // whose reports are all skipped leaves no folder.
                if (!Directory.Exists(out_dir)) Directory.CreateDirectory(out_dir);
                file_name += ".xls";
                file_name = out_dir + file_name;
                logTextIMEIInformer2.AddLog(file_name);
                ExcelDirectExport export = new ExcelDirectExport();
                export.UnloadReport(rpt, file_name);
                cntr++;
            }
        }

        /// <summary>
        /// Folds string.Replace over every character from Path.GetInvalidFileNameChars for the
        /// current platform, removing each one; "12 A/B" becomes "12 AB" because '/' is in that
        /// list.
        /// </summary>
        public string RemoveSpecialCharactersUsingFrameworkMethod(string path) {
            return Path.GetInvalidFileNameChars().Aggregate(path, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        private void buttonClearDRAROLIOSet_Click(object sender, EventArgs e) {
            guiRowChooseDRAROLIOSet.Clear();
        }

        /// <summary>
        /// Copies the template in one of two modes. With the checkbox set, the CopyReport helper
        /// does the work. Otherwise the template, its rows and its rules are copied by hand under a
        /// new object type name, name and control code, with every intra-document reference
        /// redirected into the copy.
        /// </summary>
        private void buttonCopyReport_Click(object sender, EventArgs e) {
            if (checkBoxDoNextReport.Checked) {
                //создать следующий
                CopyReport crf = new CopyReport();
                logTextIMEIInformer3.InitForDo(crf);

                // A blank new name calls the one-argument overload; otherwise the name is passed
                // with empty strings for the two remaining texts. None of the validation below
                // applies in this mode.
                if (string.IsNullOrWhiteSpace(textBoxNameNew.Text)) crf.CopyStatReport(StatReport);
                else crf.CopyStatReport(StatReport, false, textBoxNameNew.Text, string.Empty, string.Empty);
                logTextIMEIInformer3.UnsubscribeForDo();
                return;
            }

            // Manual copy needs a new name and a new object type name, and that object type name
            // must not exist yet among PRIVONEX rows.
            if (string.IsNullOrWhiteSpace(textBoxNameNew.Text)
                || string.IsNullOrWhiteSpace(textBoxNewOT.Text)) {
                logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                return;
            }
            logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS);

            System.Data.DataView dv = Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ObjectTypeName", FDFilter_operand.equal, textBoxNewOT.Text.Trim()));
            if (dv != null && dv.Count > 0) {
                logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_STATREPORT_EXISTS);
                return;
            }
            // A new control code is required, and checked for uniqueness, only when the template
            // already has one; otherwise the empty text is written into ControlCode of the copy.
            if (!string.IsNullOrWhiteSpace(textBoxControleCurrent.Text)) {
                if (string.IsNullOrWhiteSpace(textBoxNewControle.Text)) {
                    logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                    return;
                }
                dv = Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ControlCode", FDFilter_operand.equal, textBoxNewControle.Text.Trim()));
                if (dv != null && dv.Count > 0) {
                    logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_STATREPORT_EXISTS_CONTROLE);
                    return;
                }
            }
            // Replacement values keyed by row type, then field name. CopyFields applies them
            // before any other copy rule, and the two prepared JSON fields are set to null so the
            // copy does not take over the source's prepared data.
            Dictionary<string, Dictionary<string, object>> replace_dict = new Dictionary<string, Dictionary<string, object>>();
            Dictionary<string, object> replaceValuesPRIVONEX = new Dictionary<string, object>();
            replaceValuesPRIVONEX.Add("ObjectTypeName", textBoxNewOT.Text.Trim());
            replaceValuesPRIVONEX.Add("Name", textBoxNameNew.Text.Trim());
            replaceValuesPRIVONEX.Add("ControlCode", textBoxNewControle.Text.Trim());
            replaceValuesPRIVONEX.Add("PreparedJSONReport", null);
            replaceValuesPRIVONEX.Add("PreparedJSONStruct", null);
            replace_dict.Add("PRIVONEX", replaceValuesPRIVONEX);
            Dictionary<string, object> replaceValuesRALDEVIK = new Dictionary<string, object>();
            Dictionary<Guid, Guid> rows2ChangeIDs = new Dictionary<Guid, Guid>();

            // Rows of these three types always get an ID entry, even when no field points at them.
            // The rule items below refer to tables, rows and headers, and GetChangedRowRef can
            // redirect a reference only if its row is in rows2ChangeIDs.
            List<string> FinalPieces2ChangeIDs = new List<string>();
            FinalPieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE");
            FinalPieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE_ROW");
            FinalPieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE_HEADER");
            // The map must be complete before copying starts. CopyFields looks up referenced rows
            // with the dictionary indexer, which throws KeyNotFoundException for a missing key,
            // and a row can be referenced before it is copied.
            PrepareLocalRefs(StatReport, rows2ChangeIDs, FinalPieces2ChangeIDs);

            // New template document; its rows are saved one by one by doCopyRow during the copy
            // below.
            BELLERIA.BLL.Objects.PRIVONEX.Document dest_rpt = (BELLERIA.BLL.Objects.PRIVONEX.Document)Manager.DocumentNew(Guid.NewGuid(), "PRIVONEX", textBoxNameNew.Text);
            bool retVal = true;
            foreach (string piece_key in StatReport.PieceKeys) {
                IRowCollection rows_source = StatReport.PieceByKey(piece_key);
                IRowCollection rows_dest = dest_rpt.PieceByKey(piece_key);
                // The call stands before && so every piece is still copied after an earlier piece
                // failed; retVal only records the failure.
                retVal = this.CopyRowCollection(rows_source, rows_dest, replace_dict, false, rows2ChangeIDs) && retVal;
            }
            // СОЗДАНИЕ РАВИЛ 
            BELLERIA.BLL.Objects.BRARELOR.Document Rules_prev = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            // Rules are rebuilt only when the source has a rules document. Their Save results are
            // not collected, so the final message reflects the template copy alone.
            if (Rules_prev != null) {
                logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);
                // The new rules get one header row that is active and points at the new template.
                BELLERIA.BLL.Objects.BRARELOR.Document Rules_new = (BELLERIA.BLL.Objects.BRARELOR.Document)Manager.DocumentNew(Guid.NewGuid(), "BRARELOR", textBoxNameNew.Text);
                BELLERIA.BLL.Objects.BRARELOR.BRARELOR rule_new = Rules_new.BRARELORCollection.NewRow();
                rule_new.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                rule_new.ReportTemplate = dest_rpt;
                rule_new.Save();
                // --RULES (BRARELOR_ITEM)
                foreach (BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM item in Rules_prev.BRARELOR_ITEMCollection.UnfilteredRows) {
                    BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM new_item = Rules_new.BRARELOR_ITEMCollection.NewRow();
                    new_item.Sequence = item.Sequence;
                    new_item.Name = item.Name;
                    // Table, row and header references are moved into the copy when their rows are
                    // in rows2ChangeIDs; references to rows outside the source template stay as
                    // they are.
                    new_item.FIELD_TableRef.AssignValue(GetChangedRowRef(item.FIELD_TableRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_RowRef.AssignValue(GetChangedRowRef(item.FIELD_RowRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_HeaderRef.AssignValue(GetChangedRowRef(item.FIELD_HeaderRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.IsSummary = item.IsSummary;
                    new_item.IsActive = item.IsActive;
                    // ChangeFormulaReportID rewrites the formula text from the current object type
                    // name to the new one; the same call handles the control formulas and the
                    // methodic names below.
                    new_item.RuleCode = IXRIFEN.Report.Helper.StaticHelpers.ChangeFormulaReportID(item.RuleCode, textBoxOTCurrent.Text, textBoxNewOT.Text.Trim());
                    new_item.Save();
                }
                //--NORMS (BRARELOR_NORM)
                foreach (BRARELOR_NORM item in Rules_prev.BRARELOR_NORMCollection.UnfilteredRows) {
                    BRARELOR_NORM new_item = Rules_new.BRARELOR_NORMCollection.NewRow();
                    new_item.IsActive = item.IsActive;
                    new_item.Sequence = item.Sequence;
                    // The norm reference is assigned as is, not remapped.
                    new_item.FIELD_TheNormaRef.Assign(item.FIELD_TheNormaRef);
                    new_item.FIELD_TableRef.AssignValue(GetChangedRowRef(item.FIELD_TableRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_RowRef.AssignValue(GetChangedRowRef(item.FIELD_RowRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_HeaderRef.AssignValue(GetChangedRowRef(item.FIELD_HeaderRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.Save();
                }
                // --CONTROLS (RALDEVIK_CONTROLS)
                foreach (RALDEVIK_CONTROLS item in Rules_prev.RALDEVIK_CONTROLSCollection.UnfilteredRows) {
                    RALDEVIK_CONTROLS new_item = Rules_new.RALDEVIK_CONTROLSCollection.NewRow();
                    new_item.IsActive = item.IsActive;
                    new_item.Sequence = item.Sequence;
                    new_item.Name = item.Name;
                    new_item.ControleType = item.ControleType;
                    new_item.IsSummary = item.IsSummary;
                    new_item.ComparsionOp = item.ComparsionOp;
                    new_item.IsMutltiForm = item.IsMutltiForm;
                    new_item.LeftRuleCode = IXRIFEN.Report.Helper.StaticHelpers.ChangeFormulaReportID(item.LeftRuleCode, textBoxOTCurrent.Text, textBoxNewOT.Text.Trim());
                    new_item.RuleCode = IXRIFEN.Report.Helper.StaticHelpers.ChangeFormulaReportID(item.RuleCode, textBoxOTCurrent.Text, textBoxNewOT.Text.Trim());
                    // The readable source text is rewritten by control code rather than by object
                    // type name.
                    new_item.SourceOrComment = IXRIFEN.Report.Helper.StaticHelpers.ChangeViewableFormulaReportCode(item.SourceOrComment, textBoxControleCurrent.Text, textBoxNewControle.Text.Trim());
                    new_item.Save();
                }
                // --METHODICS (IXRIFEN_RULE_CALCULATIONS) 
                foreach (IXRIFEN_RULE_CALCULATIONS item in Rules_prev.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredRows) {
                    IXRIFEN_RULE_CALCULATIONS new_item = Rules_new.IXRIFEN_RULE_CALCULATIONSCollection.NewRow();
                    new_item.IsActive = item.IsActive;
                    new_item.Sequence = item.Sequence;
                    new_item.FIELD_TableRef.AssignValue(GetChangedRowRef(item.FIELD_TableRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_RowRef.AssignValue(GetChangedRowRef(item.FIELD_RowRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.FIELD_HeaderRef.AssignValue(GetChangedRowRef(item.FIELD_HeaderRef, rows2ChangeIDs, dest_rpt.DocumentID));
                    new_item.Name = IXRIFEN.Report.Helper.StaticHelpers.ChangeFormulaReportID(item.Name, textBoxOTCurrent.Text, textBoxNewOT.Text.Trim());
                    new_item.CalculateType = item.CalculateType;
                    new_item.DRAROLIORefCodes = item.DRAROLIORefCodes;
                    new_item.PresetCodes = item.PresetCodes;
                    // DRAROLIO and DRAROLIO-set references are shared with the source rules, not duplicated.
                    new_item.FIELD_DRAROLIORef.Assign(item.FIELD_DRAROLIORef);
                    new_item.FIELD_DRAROLIOSetRef.Assign(item.FIELD_DRAROLIOSetRef);
                    new_item.Save();
                }
            }
            // Only the template copy result decides between the done message and the error
            // message.
            if (retVal) logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE); else logTextIMEIInformer3.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
        }

        /// <summary>
        /// Takes the field's RowInfo and, when the referenced row ID is in rows2ChangeIDs, sets its
        /// document to documentID and its ID to the mapped one; otherwise it is returned unchanged.
        /// A ref to source row R mapped to R2 becomes a ref to R2 in the new template.
        /// </summary>
        private BELLERIA.BLL.Document.IRowInfo GetChangedRowRef(FieldRow FIELD_Ref, Dictionary<Guid, Guid> rows2ChangeIDs, Guid documentID) {
            IRowInfo ret_val = FIELD_Ref.RowInfo;
            if (rows2ChangeIDs.ContainsKey(ret_val.ID)) {
                ret_val.DocumentID = documentID;
                ret_val.ID = rows2ChangeIDs[ret_val.ID];
            }
            return ret_val;
        }

        /// <summary>
        /// Walks every piece of source and, recursively, the pieces of every row, filling
        /// Rows2ChangeIDs with a new GUID for each row whose type is in ForcePieces2ChangeIDs and
        /// for each row referenced from within its own document. Existing keys are kept, so a row
        /// visited or referenced several times gets one stable ID, which CopyRowCollection later
        /// uses as the new row's ID.
        /// </summary>
        public void PrepareLocalRefs(IPieceCollection source, Dictionary<Guid, Guid> Rows2ChangeIDs, List<string> ForcePieces2ChangeIDs) {
            foreach (string piece_name in source.PieceKeys) {
                IRowCollection rows = source.PieceByKey(piece_name);
                foreach (IRow row in rows.UnfilteredRows) {
                    if (ForcePieces2ChangeIDs.Contains(row.TypeName)) {
                        if (!Rows2ChangeIDs.ContainsKey(row.ID)) {
                            Rows2ChangeIDs.Add(row.ID, Guid.NewGuid());
                        }
                    }
                    // The row's own fields are scanned before its child pieces.
                    PrepareLocalRefsFields(row, Rows2ChangeIDs);
                    PrepareLocalRefs(row as IPieceCollection, Rows2ChangeIDs, ForcePieces2ChangeIDs);
                }
            }
        }

        /// <summary>
        /// Adds a new GUID to Rows2ChangeIDs for every row that a non-empty, non-service row field
        /// of source points to inside source's own document.
        /// </summary>
        public void PrepareLocalRefsFields(IRow source, Dictionary<Guid, Guid> Rows2ChangeIDs) {
            foreach (IField field in source.Fields) {
                if (field == null || field.ServiceField) continue;
                if (field is FieldRow) {
                    if (field.IsEmpty) continue;
                    FieldRow fd_field = field as FieldRow;
                    // Only references into the row's own document count as local; references to
                    // other documents are left out and keep pointing to their targets.
                    if (fd_field.DocumentID == source.DocumentID) {
                        if (!Rows2ChangeIDs.ContainsKey(fd_field.RowID)) {
                            Rows2ChangeIDs.Add(fd_field.RowID, Guid.NewGuid());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies every row of source into destination depth first: each row is created with its
        /// mapped ID from Rows2ChangeIDs or a fresh GUID, its fields are copied and saved, then its
        /// child pieces are copied into the matching pieces of the new row. The result is true only
        /// if every copy and save reported success.
        /// </summary>
        public bool CopyRowCollection(IRowCollection source, IRowCollection destination, Dictionary<string, Dictionary<string, object>> replace_values, bool interact, Dictionary<Guid, Guid> Rows2ChangeIDs) {
            bool retVal = true;
            foreach (IRow row in source.UnfilteredRows) {
                Guid new_GUID = Guid.Empty;
                if (Rows2ChangeIDs.ContainsKey(row.ID)) {
                    new_GUID = Rows2ChangeIDs[row.ID];
                }
                else {
                    new_GUID = Guid.NewGuid();
                }
                // Using the mapped ID makes the references rewritten by CopyFields resolve to this
                // new row.
                IRow destination_row = destination.NewRow(new_GUID);
                retVal = retVal && doCopyRow(row, destination_row, replace_values, interact, Rows2ChangeIDs);
                foreach (string piece_key in (row as IPieceCollection).PieceKeys) {
                    IRowCollection rows_source = (row as IPieceCollection).PieceByKey(piece_key);
                    IRowCollection rows_dest = (destination_row as IPieceCollection).PieceByKey(piece_key);
                    retVal = retVal && this.CopyRowCollection(rows_source, rows_dest, replace_values, interact, Rows2ChangeIDs);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies the fields of one row into its new counterpart and saves it: first the variant
        /// obtained with an empty language key, then, on a multi-language system, the variant of
        /// each language. Each Save result is ANDed into the return value.
        /// </summary>
        private bool doCopyRow(IRow source, IRow destination, Dictionary<string, Dictionary<string, object>> replace_values, bool interact, Dictionary<Guid, Guid> Rows2ChangeIDs) {
            bool retVal = true;
            IRow row_temp = source.GetLocalized(string.Empty);
            IRow destination_temp = destination.GetLocalized(String.Empty);
            // The destination is marked as changed before its fields are filled and saved.
            destination_temp.IsChanged = true;
            CopyFields(row_temp, destination_temp, replace_values, interact, Rows2ChangeIDs);
            retVal = retVal && destination_temp.Save();
            if (source.Manager.MultiLanguage_System) {
                List<string> languages_keys = source.Manager.Languages();
                // Each language is copied from row_temp into the matching localized variant of
                // destination_temp, using the same replacement and reference rules.
                foreach (string language_key in languages_keys) {
                    IRow source_local = row_temp.GetLocalized(language_key, true, true, true);
                    IRow dest_local = destination_temp.GetLocalized(language_key, true, true, true);
                    dest_local.IsChanged = true;
                    CopyFields(source_local, dest_local, replace_values, interact, Rows2ChangeIDs);
                    retVal = retVal && dest_local.Save();
                }
            }
            return retVal;
        }

        /// <summary>
        /// For each source field whose destination field exists and is not a service field, the
        /// first matching rule wins: a replacement from IXRIFENCopy_Replace, then a same-document
        /// row reference remapped through Rows2ChangeIDs, otherwise field_from.CopyTo.
        /// </summary>
        protected static void CopyFields(IRow source, IRow destination, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>> IXRIFENCopy_Replace, bool interact, System.Collections.Generic.Dictionary<System.Guid, System.Guid> Rows2ChangeIDs) {
            foreach (IField field_from in source.Fields) {
                IField field_target = destination.FieldByName(field_from.Name);
                if (field_target == null || field_target.ServiceField) continue;
                // The replacement is looked up by the source row's type name, so
                // "PRIVONEX" entries affect only rows of that type.
                if (IXRIFENCopy_Replace.ContainsKey(source.TypeName)) {
                    if (IXRIFENCopy_Replace[source.TypeName].ContainsKey(field_from.Name)) {
                        field_target.AssignValue(IXRIFENCopy_Replace[source.TypeName][field_from.Name]);
                        continue;
                    }
                }

                // A reference into the source's own document is rebuilt as destination document
                // plus mapped ID; a header ref to row H mapped to H2 becomes a ref to H2 in the
                // copy. The indexer depends on PrepareLocalRefs having registered every such
                // RowID.
                if (field_from is BELLERIA.BLL.Fields.FieldRow) {
                    if (!field_from.IsEmpty) {
                        BELLERIA.BLL.Fields.FieldRow fd_field = field_from as BELLERIA.BLL.Fields.FieldRow;
                        if (fd_field.DocumentID == source.DocumentID) {
                            IRowInfo new_ref = fd_field.RowInfo;
                            new_ref.DocumentID = destination.DocumentID;
                            new_ref.ID = Rows2ChangeIDs[fd_field.RowID];
                            field_target.AssignValue(new_ref);
                            continue;
                        }
                    }
                }
                field_from.CopyTo(field_target);
            }
        }

        /// <summary>
        /// Picks the period whose instances the delete tab removes. On OK only Period2Del and its
        /// text box change.
        /// </summary>
        private void buttonPeriod2Del_Click(object sender, EventArgs e) {
            FormReportSettings frs = new FormReportSettings();
            frs.guimanager_ = GUIManager;
            frs.manager_ = Manager;
            frs.rpt_info = StatReport.PRIVONEXCollection[0, true];
            frs.DRAROLIO_text = string.Empty;
            frs.hideMFC = true;
            frs.IsSummary = false;
            if (frs.ShowDialog() == DialogResult.OK) {
                Period2Del = frs.GetPeriodInfo();
                textBoxPeriod2Del.Text = frs.ResultSummary;
            }
        }

        /// <summary>
        /// Deletes saved instances of the template, either for Period2Del or all of them, after a
        /// Yes/No confirmation.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {
            if (radioButtonPeriod.Checked && Period2Del == null) {
                logTextIMEIInformer4.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_PERIOD);
                return;
            }
            // Confirmation comes before any lookup; answering No cancels.
            if (System.Windows.Forms.MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ASK_DELETE_REPORTS, string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No) return;
            List<IDocumentInfo> reports_infos = null;
            if (StatReportInfo == null) StatReportInfo = StatReport.PRIVONEXCollection[0, true];
            // Period mode uses the by-report-GUID lookup with Guid.Empty and the IsCalculated flag
            // of the header.
            if (radioButtonPeriod.Checked) {
                reports_infos = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsByPeriodByReportGUID(Manager, Guid.Empty, Period2Del, false, StatReportInfo.IsCalculated == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes ? true : false);
            }
            else {
                reports_infos = new List<IDocumentInfo>();
                // The all mode lists every RALDEVIK_INFO row whose PrivoNexRef_ID is this
                // template's DocumentID, whatever its period; rows that yield no document info are
                // skipped.
                System.Data.DataView dv = Manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("PrivoNexRef_ID", FDFilter_operand.equal, StatReport.DocumentID));
                if (dv != null) {
                    foreach (System.Data.DataRowView drv in dv) {
                        IDocumentInfo doc_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(drv);
                        if (doc_info != null) {
                            reports_infos.Add(doc_info);
                        }
                    }
                }
            }
            if (reports_infos == null || reports_infos.Count == 0) {
                logTextIMEIInformer4.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_REPORTS);
                return;
            }
            int cntr = 1;
            logTextIMEIInformer4.ProgressBar.Visible = true;
            Application.DoEvents();
            logTextIMEIInformer4.ProgressBar.Maximum = reports_infos.Count + 1;

            // Documents are deleted one at a time in list order, with progress running from 1 to
            // Count + 1.
            foreach (IDocumentInfo report_info in reports_infos) {
                logTextIMEIInformer4.ProgressBar.Value = cntr;
                logTextIMEIInformer4.ProgressBar.Refresh();
                logTextIMEIInformer4.AddLog(string.Format(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REPORT_PROCESSING, report_info.Brief));
                Manager.DocumentDelete(report_info);
                cntr++;
            }
            logTextIMEIInformer4.ProgressBar.Visible = false;
            logTextIMEIInformer4.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
        }

        /// <summary>
        /// Exports the formulas of the cached rules to the chosen file after checking that a file
        /// is set, rules exist and the rules have header rows.
        /// </summary>
        private void buttonSaveFormula_Click(object sender, EventArgs e) {
            if (string.IsNullOrWhiteSpace(fileSelectFormulaSave.FilePath)) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NOT_SET_FILE);
                return;
            }
            if (Rules == null) Rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            if (Rules == null) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }
            // The check is on BRARELORCollection, the header rows of the rules, not on the
            // BRARELOR_ITEM rows.
            if (Rules.BRARELORCollection.UnfilteredCount <= 0) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_FORMULA);
                return;
            }
            FormulaUnloader cu = new FormulaUnloader();
            logTextIMEIInformerFormula.InitForDo(cu);
            logTextIMEIInformerFormula.IsLimitOutput = true;
            cu.UnloadFormula(StatReport.Manager, StatReport, Rules, fileSelectFormulaSave.FilePath);
        }

        /// <summary>
        /// Loads formulas from an existing Excel file into the cached rules through ControleLoader.
        /// With the checkbox set, existing formula items are removed first.
        /// </summary>
        private void buttonLoadFormula_Click(object sender, EventArgs e) {
            if (string.IsNullOrWhiteSpace(fileSelectFormulaLoad.FilePath)) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NOT_SET_FILE);
                return;
            }
            if (!File.Exists(fileSelectFormulaLoad.FilePath)) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_FILE_NOT_EXISTS);
                return;
            }
            // This is the only rules lookup here that passes true as the last argument, and it
            // runs only when no rules are cached yet.
            if (Rules == null) Rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, true);
            if (Rules == null) {
                logTextIMEIInformerFormula.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }

            // All existing BRARELOR_ITEM rows are removed from the cached rules before the file is
            // read.
            if (checkBoxFormulaDeleteExists.Checked) {
                Rules.BRARELOR_ITEMCollection.RemoveAll();
            }

            // The button is disabled for the synchronous load and enabled again after LoadFormulas
            // returns.
            buttonLoadFormula.Enabled = false;
            ControleLoader cl = new ControleLoader(StatReport, Rules, fileSelectFormulaLoad.FilePath);
            cl.Manager = Manager;
            cl.GUIManager = GUIManager;
            cl.IgnoreErrors = false;
            cl.AutoProposedObjects = true;
            cl.ShoeResultsFormulas = true;
            logTextIMEIInformerFormula.InitForDo(cl);
            // Unlike the export handlers, this log keeps its full output.
            logTextIMEIInformerFormula.IsLimitOutput = false;
            cl.LoadFormulas(true);

            buttonLoadFormula.Enabled = true;
        }

        /// <summary>
        /// Same dialog and result as buttonGetPeriod_Click: Period and both start text boxes are
        /// set on OK.
        /// </summary>
        private void buttonCCPeriodFrom_Click(object sender, EventArgs e) {
            FormReportSettings frs = new FormReportSettings();
            frs.guimanager_ = GUIManager;
            frs.manager_ = Manager;
            frs.rpt_info = StatReport.PRIVONEXCollection[0, true];
            frs.DRAROLIO_text = string.Empty;
            frs.hideMFC = true;
            frs.IsSummary = false;
            if (frs.ShowDialog() == DialogResult.OK) {
                Period = frs.GetPeriodInfo();
                textBoxPeriod.Text = frs.ResultSummary;
                textBoxCCPeriodFrom.Text = frs.ResultSummary;
            }
        }

        /// <summary>
        /// Sets PeriodTo but only the control-check end box, so the batch-export tab stays in
        /// single-period mode.
        /// </summary>
        private void buttonCCPeriodTO_Click(object sender, EventArgs e) {
            FormReportSettings frs = new FormReportSettings();
            frs.guimanager_ = GUIManager;
            frs.manager_ = Manager;
            frs.rpt_info = StatReport.PRIVONEXCollection[0, true];
            frs.DRAROLIO_text = string.Empty;
            frs.hideMFC = true;
            frs.IsSummary = false;
            if (frs.ShowDialog() == DialogResult.OK) {
                PeriodTo = frs.GetPeriodInfo();
                textBoxCCPeriodTo.Text = frs.ResultSummary;
            }
        }

        /// <summary>
        /// Clearing the chooser makes buttonCCDo_Click check every report of each period.
        /// </summary>
        private void buttonCCSetDelete_Click(object sender, EventArgs e) {
            guiRowChooseCCSet.Clear();
        }

        /// <summary>
        /// Checks the formula controls of saved reports for every period from Period to PeriodTo
        /// and writes the failed ones to one Excel file. Reports come from the first selected
        /// prepared set, one per DRAROLIO, or from all reports of the period.
        /// </summary>
        private void buttonCCDo_Click(object sender, EventArgs e) {
            bool checkPeriod = false;
            bool onlyWithPeriod = false;

            bool internalCCsMulti = false;
            bool onlyWithMulti = false;
            // Both ends are required here, unlike the batch export where the end is optional.
            if (Period == null || PeriodTo == null) {
                logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_PERIOD);
                return;
            }
            if (string.IsNullOrWhiteSpace(fileSelectCCUnload.FilePath)) {
                logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NOT_SET_FILE);
                return;
            }
            if (Rules == null) Rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            if (Rules == null) {
                logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }
            // Index 1 keeps only period-shift controls and index 2 only controls without a period
            // shift; index 0 and -1 (nothing selected, which is the start state) apply no filter.
            switch (comboBoxPeriod.SelectedIndex) {
                case 1: {
                        checkPeriod = true;
                        onlyWithPeriod = true;
                        break;
                    }
                case 2: {
                        checkPeriod = true;
                        onlyWithPeriod = false;
                        break;
                    }
                default: {
                        checkPeriod = false;
                        onlyWithPeriod = false;
                        break;
                    }
            }

            // Index 1 sets internalCCsMulti with onlyWithMulti false, so ProcessOneReport skips
            // multiformula controls; index 2 keeps only multiformula controls; index 0 and -1
            // apply no filter.
            switch (comboBoxInternal.SelectedIndex) {
                case 1: {
                        internalCCsMulti = true;
                        onlyWithMulti = false;
                        break;
                    }
                case 2: {
                        internalCCsMulti = true;
                        onlyWithMulti = true;
                        break;
                    }
                default: {
                        internalCCsMulti = false;
                        onlyWithMulti = false;
                        break;
                    }
            }

            // One unloader collects failures for the whole range, receiving the actual start date
            // of Period and end date of PeriodTo. Its workbook is created only when
            // ProcessOneReport finds the first failed control.
            DRAROLIOControleUnloader cu = new DRAROLIOControleUnloader(fileSelectCCUnload.FilePath, (BELLERIA.BLL.Objects.QUAVEVIA.Document)null, Period.GetActualDate(false), PeriodTo.GetActualDate(true));
            ReportPeriodInfo pi = Period.Copy();
            // The log is cleared so it shows only this run.
            logTextIMEIInformerCC.Clear();
            // pi starts at Period and advances with GetNextOccurrence until it passes PeriodTo; if
            // PeriodTo is earlier than Period the body never runs. Monthly periods from month 3 to
            // month 5 check months 3, 4 and 5.
            while (pi.CompareTo(Period) >= 0) {
                if (pi.CompareTo(PeriodTo) > 0) break;
                logTextIMEIInformerCC.AddLog(pi.ToString());
                // The prepared set is loaded again for every period, and only its first selected
                // row is used.
                if (guiRowChooseCCSet.SelectedRows != null && guiRowChooseCCSet.SelectedRows.Count > 0) {
                    IRowInfo ri = guiRowChooseCCSet.SelectedRows[0];
                    // With a prepared set, only reports of the MCFs listed in it are checked, one
                    // per DRAROLIO and period. Items without an DRAROLIO are ignored.
                    BELLERIA.BLL.Objects.SELTAREN.Document prDRAROLIO = (BELLERIA.BLL.Objects.SELTAREN.Document)Manager.DocumentById(BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowInfo(ri));
                    foreach (BELLERIA.BLL.Objects.SELTAREN.SELTAREN_LIST item in prDRAROLIO.SELTAREN_LISTCollection.UnfilteredRows) {
                        if (!item.FIELD_DRAROLIORef.IsEmpty) {
                            // One report per DRAROLIO and period is looked up; a DRAROLIO without
                            // a report for pi is passed over without a message.
                            IDocumentInfo report_info = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportByPeriod(Manager, item.FIELD_DRAROLIORef.DocumentID, pi, false, false);

                            if (report_info != null) {
                                // A false result ends the whole run with an error, and
                                // SaveAndCloseFile is not reached.
                                if (!ProcessOneReport(Manager, report_info, cu, checkPeriod, onlyWithPeriod, internalCCsMulti, onlyWithMulti, logTextIMEIInformerCC)) {
                                    logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                                    return;
                                }
                            }
                        }
                    }
                }
                else {
                    // Without a prepared set, every report of the period is checked.
                    List<IDocumentInfo> reports_infos = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsByPeriod(Manager, Guid.Empty, pi, false, false);
                    if (reports_infos != null) {
                        foreach (IDocumentInfo report_info in reports_infos) {
                            if (!ProcessOneReport(Manager, report_info, cu, checkPeriod, onlyWithPeriod, internalCCsMulti, onlyWithMulti, logTextIMEIInformerCC)) {
                                logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                                return;
                            }
                        }
                    }
                }
                // The next period is taken only after all reports of pi have been processed.
                pi = pi.GetNextOccurrence();
            }
            // FileCreated stays false here only when no control failed, which ends in the
            // "no failed controls" message.
            if (cu.FileCreated) cu.SaveAndCloseFile(); else {
                logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_NO_FAILED_CONTROLES);
            }
            logTextIMEIInformerCC.AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
        }

        /// <summary>
        /// Evaluates the formula controls stored in one saved report and appends the failed ones to
        /// controleUnloader. Reports that cannot be loaded or whose JSONControles field is empty
        /// are skipped. It returns false only when creating the output workbook fails, so a report
        /// with no failures still returns true. It is static and writes to the log control it is
        /// given.
        /// </summary>
        public static bool ProcessOneReport(IDocumentManager Manager, IDocumentInfo report_info, DRAROLIOControleUnloader controleUnloader, bool checkPeriod, bool onlyWithPeriod, bool checkMulti, bool onlyWithMulti, LogTextIMEIInformer logTextIMEIInformer) {
            bool doRetVal = true;
            if (report_info != null) {
                logTextIMEIInformer.AddLog("проверяется " + report_info.Brief);
                BELLERIA.BLL.Objects.RALDEVIK.Document rpt = (BELLERIA.BLL.Objects.RALDEVIK.Document)Manager.DocumentById(report_info);
                if (rpt != null) {
                    BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA readingData = rpt.RALDEVIK_DATACollection[0, true];
                    if (!readingData.FIELD_JSONControles.IsEmpty) {
                        logTextIMEIInformer.AddLog("\tесть контроли, загружается и проверяется " + rpt.Summary);
                        // The same read helper is passed to every control built for this report.
                        DataReadHelper RH = DataReadHelper.GetOrCreateDataReadHelper(rpt);
                        BELLERIA.JSON.JsonableElement RepoertControles = IXRIFEN.Report.Helper.StaticHelpers.GetReportJSONControles(rpt);
                        List<ReportControleItem> failedControles = null;
                        // The DRAROLIO code comes from the QUAVEVIA reference of the report header
                        // and is compared with each control by IsThisControleForDRAROLIOCode.
                        string forDRAROLIOCode = IXRIFEN.Report.Helper.StaticHelpers.GetDRAROLIOCodeByID(Manager, rpt.RALDEVIK_INFOCollection[0, true].FIELD_QUAVEVIA_Ref.DocumentID);
                        if (RepoertControles != null) {
                            foreach (BELLERIA.JSON.JsonableElement CCSpecItem in RepoertControles.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"].Items) {
                                // Only controls that apply to this report's DRAROLIO code are
                                // evaluated.
                                bool check_this_controle = IXRIFEN.Report.Helper.StaticHelpers.IsThisControleForDRAROLIOCode(forDRAROLIOCode, CCSpecItem);
                                if (check_this_controle) {
                                    ReportControleItem controleForDoing = new ReportControleItem(RH, RH.BaseReportData, CCSpecItem);
                                    // Filters run before evaluation, so excluded controls are
                                    // never evaluated. With checkPeriod, onlyWithPeriod true keeps
                                    // only period-shift controls and false drops them; checkMulti
                                    // works the same way on IsMultiformula.
                                    if (checkPeriod) {
                                        if (onlyWithPeriod) {
                                            if (!controleForDoing.IsPeriodShift) continue;
                                        }
                                        else {
                                            if (controleForDoing.IsPeriodShift) continue;
                                        }
                                    }

                                    if (checkMulti) {
                                        if (onlyWithMulti) {
                                            if (!controleForDoing.IsMultiformula) continue;
                                        }
                                        else {
                                            if (controleForDoing.IsMultiformula) continue;
                                        }
                                    }

                                    ReportControleItem.controleResult resultOfControle = controleForDoing.IsControleOK();
                                    // Only a Failed result is collected; every other result is
                                    // ignored.
                                    if (resultOfControle == ReportControleItem.controleResult.Failed) {
                                        if (failedControles == null) failedControles = new List<ReportControleItem>();
                                        failedControles.Add(controleForDoing);
                                    }
                                }
                            }
                            if (failedControles != null && failedControles.Count > 0) {
                                // The workbook is created on the first report with failures, and
                                // later reports append to it.
                                if (!controleUnloader.FileCreated) if (!controleUnloader.CreateFile()) {
                                        return false;
                                    }
                                // The failures of this report are written under its Summary.
                                controleUnloader.UnloadControlesList(failedControles, rpt.Summary);
                            }
                            RepoertControles = null;
                        }
                        RH = null;
                    }
                }
            }
            return doRetVal;
        }

        /// <summary>
        /// Sets PeriodTo together with both end text boxes, which switches the batch export into
        /// range mode and supplies the end for the control check.
        /// </summary>
        private void buttonGetPeriodTo_Click(object sender, EventArgs e) {
            FormReportSettings frs = new FormReportSettings();
            frs.guimanager_ = GUIManager;
            frs.manager_ = Manager;
            frs.rpt_info = StatReport.PRIVONEXCollection[0, true];
            frs.DRAROLIO_text = string.Empty;
            frs.hideMFC = true;
            frs.IsSummary = false;
            if (frs.ShowDialog() == DialogResult.OK) {
                PeriodTo = frs.GetPeriodInfo();
                textBoxPeriodTo.Text = frs.ResultSummary;
                textBoxCCPeriodTo.Text = frs.ResultSummary;
            }
        }

        /// <summary>
        /// Clears the end of both tabs at once: the batch export returns to single-period mode and
        /// the control check reports a missing period until a new end is chosen.
        /// </summary>
        private void buttonCleanToPeriod_Click(object sender, EventArgs e) {
            textBoxPeriodTo.Text = string.Empty;
            textBoxCCPeriodTo.Text = string.Empty;
            PeriodTo = null;
        }
    }
}
