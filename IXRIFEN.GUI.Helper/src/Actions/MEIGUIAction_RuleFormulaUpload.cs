/*
 * Updates the JSON rules, controls and structure stored in existing reports from the report
 * template that is open. RunAction gets the template's rules, asks which of the three parts to
 * upload and copies the chosen JSON strings into the private fields. It then asks for a report
 * period, collects the matching reports from two lookups and passes them to ProcessReports.
 * ProcessReports writes the strings into each report's data and saves it, reporting progress
 * through the IMEIInformer events to a FormInformerClient window. ProcessReports relies on
 * RunAction having set the flags and strings first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions;
using BELLERIA.BLL.Document;
using System.Diagnostics;
using BELLERIA.BLL.Objects.RALDEVIK;
using IXRIFEN.Report.Helper;
using IXRIFEN.GUI.Helper.Actions.RulesUpload;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.GUI.Helper.Common;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper.Actions
{   
    /// <summary>
    /// Класс действия (пункт меню) "Обновить формулы в таблице шаблонов форм статистических отчётов"
    /// </summary>
    public class MEIGUIAction_RuleFormulaUpload :
        BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase, IMEIInformer
    {
        /// <summary>
        /// Заголовок действия
        /// </summary>
        public override string Caption
        {
            get { return Resource.MEIGUIAction_RuleFormulaUpload_CAPTION; }
        }

        /// <summary>
        /// Наименование действия
        /// </summary>
        public override string Name
        {
            get { return Resource.MEIGUIAction_RuleFormulaUpload_CAPTION; }
        }

        /// <summary>
        /// Получить иконку для действия
        /// </summary>
        /// <returns></returns>
        public override Image GetIcon()
        {
            return Resource.MEIGUIAction_RuleFormulaUpload_ICON.ToBitmap();
        }

        /// <summary>
        /// Выполнить действие
        /// </summary>
        public override void RunAction()
        {
            // The rules are read before the settings dialog opens, so they are loaded even when
            // the user then cancels.
            var rules = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(manager_, document_.DocumentID, false);

            var settings_form = new IXRIFEN.GUI.Helper.Actions.RulesUpload.UploadSettings();
            if (settings_form.ShowDialog() !=
                System.Windows.Forms.DialogResult.OK)
                return;
            this.UploadControles = settings_form.UploadControles;
            this.UploadRules = settings_form.UploadRules;
            this.UploadStruct = settings_form.UploadStruct;

            // With no part chosen there is nothing to write, so the action ends before the period
            // dialog is shown.
            if(!UploadControles && !UploadRules && !UploadStruct)
                return;

            if (rules != null)
            {                
                if (UploadRules)
                    this.RulesJson = rules.BRARELORCollection[0,true].PreparedJSONRule;
                if (UploadControles)
                    this.ControleJson = rules.BRARELORCollection[0, true].PreparedJSONControles;
            }
            // The structure is read from the open document itself, so it does not depend on the
            // rules lookup above.
            if (UploadStruct)
                this.StructJson = (document_ as PRIVONEX.Document).PRIVONEXCollection[0, true].PreparedJSONStruct;

            // The period form gets the open document's report object as rpt_info; on OK its
            // choices are copied one by one into a ReportPeriodInfo.
            var sform = new FormReportSettings();
            sform.guimanager_ = this.GUIManager;
            sform.manager_ = this.Manager;
            sform.rpt_info = (document_ as PRIVONEX.Document).PRIVONEXCollection[0, true];
            sform.DRAROLIO_text = string.Empty;
            sform.hideMFC = true;
            sform.IsSummary = false;
            ReportPeriodInfo period = null;
            if (sform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var rpt = document_ as PRIVONEX.Document;
                period = new ReportPeriodInfo();
                period.Brief = sform.ResultSummary;
                period.Year = sform.Year;
                period.Quarter = sform.Quarter;
                period.Month = sform.Month;
                period.DateOn = sform.DateOn;
                period.IsYearSummary = sform.IsYearSummary;
                period.WeekNumber = sform.WeekNumber;
                // Besides the dates the user picked, the period carries the template's type name
                // and interval style.
                period.ReportCode = rpt.PRIVONEXCollection[0, true].ObjectTypeName;
                period.ReportInterval = rpt.PRIVONEXCollection[0, true].TheIntervalStyle;
                // The same lookup runs twice, differing only in the fourth argument (false, then
                // true); either result may be null, and the non-null ones are merged into one
                // list.
                var exist_reports = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsByPeriod(manager_, Guid.Empty, period, false, false);
                var exist_reports_sum = IXRIFEN.Report.Helper.StaticHelpers.GetExistsReportsByPeriod(manager_, Guid.Empty, period, true, false);
                
                List<IDocumentInfo> all_list = new List<IDocumentInfo>();
                if (exist_reports != null)
                    all_list.AddRange(exist_reports);
                if (exist_reports_sum != null)
                    all_list.AddRange(exist_reports_sum);
                // When neither lookup finds a report, no progress window is opened.
                if (all_list.Count > 0)
                {
                    this.ProcessReports(all_list);
                }
            }

            // Both flags are cleared whether or not the period dialog was confirmed, but not after
            // the early returns above.
            CloseEvent_ = false;
            CancelEvent_ = false;
        }

        /// <summary>
        /// The flags and JSON strings are the state shared with ProcessReports; a string is only
        /// written to reports when its flag is set.
        /// </summary>
        bool UploadRules = false;
        bool UploadControles = false;
        bool UploadStruct = false;

        string RulesJson = null;
        string ControleJson = null;
        string StructJson = null;
        
        /// <summary>
        /// Обработка всех отчётов по спику
        /// </summary>
        /// <param name="di_list"></param>
        private void ProcessReports(List<IDocumentInfo> di_list)
        {
            // The window is initialised with this action as its informer, so it receives the
            // events raised below.
            IXRIFEN.GUI.Helper.Common.FormInformerClient mfc = new FormInformerClient();
            mfc.Init(this,
                    String.Format(Resource.MEIGUIAction_RuleFormulaUpload_PROCESS, di_list.Count.ToString()));
            mfc.Show();

            // The total is one more than the number of reports while ticks run from 1 to Count;
            // for 3 reports the total is 4 and the last tick is 3.
            Rise_OnCounterSet(di_list.Count + 1);

            for (int i = 0; i < di_list.Count; i++)
            {
                IDocumentInfo di = di_list[i];
                Rise_OnCounterTick(i + 1, di.Brief);
                var doc = (RALDEVIK.Document)manager_.DocumentById(di, false);
                // A report that cannot be loaded repeats the same tick with the action caption
                // instead of its Brief and is skipped without an error message.
                if (doc == null)
                {
                    Rise_OnCounterTick(i + 1, Resource.MEIGUIAction_RuleFormulaUpload_CAPTION);
                    continue;
                }
                // Only the chosen fields are assigned; the other JSON fields of the data keep
                // their stored values.
                var data = doc.RALDEVIK_DATACollection[0, true];
                if (data != null)
                {
                    if (this.UploadControles)
                        data.JSONControles = ControleJson;

                    if (this.UploadRules)
                        data.JSONRules = RulesJson;

                    if (this.UploadStruct)
                        data.JSONStruct = StructJson;
                    
                    // A failed save is logged in the progress window, which then stays open; it
                    // does not stop the loop.
                    if (!data.Save())
                    {
                        mfc.CloseOnEnd = false;
                        Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR + " " + di.Brief);
                    }
                }
            }

            // Done is raised after the loop, whether or not some saves failed.
            Rise_OnDone();
        }

        public event EventHandler OnDone;
        public event EventHandler<EventArgumentString> OnCancel;
        public event EventHandler<EventArgumentInt> OnCounterSet;
        public event EventHandler<EventArgumentIntString> OnCounterTick;
        public event EventHandler<EventArgumentString> OnExtraInfo;
        public event EventHandler<EventArgumentString> OnShortInfo;
        public event EventHandler OnClearInfo;

        /// <summary>
        /// Each Rise_ method invokes its event only when a handler is attached, so raising with no
        /// subscriber does nothing.
        /// </summary>
        protected virtual void Rise_OnDone()
        {
            OnDone?.Invoke(this, new EventArgs());
        }

        protected virtual void Rise_OnCancel(string info_message)
        {
            OnCancel?.Invoke(this, new EventArgumentString(info_message));
        }

        protected virtual void Rise_OnCounterSet(int info_counts)
        {
            OnCounterSet?.Invoke(this, new EventArgumentInt(info_counts));
        }

        protected virtual void Rise_OnCounterTick(int info_counts, string info_message)
        {
            OnCounterTick?.Invoke(this, new EventArgumentIntString(info_counts, info_message));
        }
    }
}
