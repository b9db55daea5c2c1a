/*
 * Rebuilds the data of a report shown in a row collection view: either a summary report assembled
 * from linked reports, or its NIT tables and calculation methodics. IsActivate decides once
 * whether the action is available and caches that answer, also storing IsSummary, which
 * doRunAction later reads; so doRunAction relies on IsActivate having run first on the same
 * instance. For a summary, doRunAction collects the linked reports that have no tables and
 * regenerates the document through SummaryReportBuilder, then sets the close flag. Otherwise it
 * updates NIT tables and/or methodics while recalculation is locked, unlocks it, runs a full
 * recalculation with a progress informer, and refreshes the affected tables.
 */
namespace IXRIFEN.GUI.Helper.Actions.NIT
{
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.QUAVEVIA;
    using BELLERIA.BLL.Objects.RALDEVIK;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase;
            using IXRIFEN.GUI.Helper.Actions.CalculateMethodics;
    using IXRIFEN.GUI.Helper.Common;
    using IXRIFEN.Report.Helper;
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections.Generic;


    public class MEIGUIAction_NITRebuild : GUIRowCollectionActionBase
    {

        #region GUIRowCollectionActionBase

        protected override string getCaption
        {
            get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.NITRebuild_NAME; }
        }

        protected override string getName
        {
            get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.NITRebuild_NAME; }
        }

        protected override System.Drawing.Image getLocalIcon
        {
            get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.NITRebuild_ICON.ToBitmap(); }
        }
        
        /// <summary>
        /// After the first completed check, the cached CheckResult is returned without reading the
        /// document or control again, so later data changes do not change availability for this
        /// instance. If an exception occurs, it returns false without setting WasChecked, so the
        /// next call evaluates again.
        /// </summary>
        public override bool IsActivate(IRowCollection rowCollection_in, IRowCollectionControl rowCollectionControl_in)
        {
            try
            {
                IDocumentManager l_DocManager = rowCollection_in.Document.Manager;

                if (WasChecked)
                {
                    (l_DocManager as BELLERIA.BLL.Common.IFDLogger).Verbose($"MEIGUIAction_NITRebuild.IsActivate -> WasChecked:CheckResult {CheckResult.ToString()}");
                    return CheckResult;
                }

                (l_DocManager as BELLERIA.BLL.Common.IFDLogger).Verbose("MEIGUIAction_NITRebuild.IsActivate");

                // Summary documents enable the action whatever the control holds, and the flag is
                // kept for doRunAction.
                IsSummary = (rowCollection_in.Document as BELLERIA.BLL.Objects.RALDEVIK.Document).RALDEVIK_INFOCollection[0, true].IsSummary == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
                if (IsSummary)
                {
                    (l_DocManager as BELLERIA.BLL.Common.IFDLogger).Verbose("MEIGUIAction_NITRebuild.IsActivate -> CheckResult = true (due to IsSummary)");
                    WasChecked = true;
                    CheckResult = true;
                    return true;
                }

                // The control is reached dynamically; if it lacks these properties, the binder
                // exception is caught below and false is returned.
                dynamic dynControl = rowCollectionControl_in;
                bool l_Result01 = dynControl.HasNITData;
                bool l_Result02 = dynControl.HasCalculateMethodics;

                // Set before the branch so that a false result is cached as well as a true one.
                WasChecked = true;

                if (l_Result01 || l_Result02)
                {
                    (l_DocManager as BELLERIA.BLL.Common.IFDLogger).Verbose("MEIGUIAction_NITRebuild.IsActivate -> CheckResult = true");
                    CheckResult = true;
                    return CheckResult;
                }

                CheckResult = false;
                return CheckResult;
            }
            catch (System.Exception e)
            {
                // rowCollection_in may itself be null here, so the manager is looked up
                // defensively; without it the message only goes to Debug output.
                BELLERIA.BLL.IDocumentManager l_Manager = rowCollection_in != null ? rowCollection_in.Document?.Manager : null;
                if (l_Manager != null)
                    (l_Manager as BELLERIA.BLL.Common.IFDLogger).Error(BELLERIA.BLL.Common.FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, e));
                else
                    System.Diagnostics.Debug.WriteLine(e.Message);
                return false;
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// Per-instance cache filled by IsActivate and never cleared in this class.
        /// </summary>
        bool WasChecked = false;
        bool CheckResult = false;
        bool IsSummary = false;

        #endregion


        #region doRunAction

        /// <summary>
        /// Does nothing when the control has no DataReadHelper.
        /// </summary>
        protected override void doRunAction()
        {
            dynamic dynControl = rowCollectionControl_;
            DataReadHelper l_helper = dynControl.DataReadHelper;
            if (l_helper != null)
            {
                // Recalculation stays locked while tables and methodics are rewritten; it is
                // released before the early return below and before the full recalculation.
                l_helper.IsLockRecalculation = true;

                BELLERIA.JSON.JsonableElement JSON_Data = dynControl.JSON_Data;
                BELLERIA.JSON.JsonableElement JSON_Struct = dynControl.JSON_Struct;
                BELLERIA.JSON.JsonableElement JSON_Rules = dynControl.JSON_Rules;

                bool TablesUpdated = false;
                bool MethodicsUpdated = false;

                if (IsSummary)
                {
                    List<IRowInfo> l_RRs = new List<IRowInfo>();
                    var l_Doc = (rowCollection_.Document as BELLERIA.BLL.Objects.RALDEVIK.Document);
                    foreach (RALDEVIK_LINKED l_MRLinked in l_Doc.RALDEVIK_LINKEDCollection.UnfilteredRows)
                    {
                        if (!l_MRLinked.FIELD_ReportRef.IsEmpty)
                        {
                            // Only links with a non-empty report reference and subtype
                            // ReportWithoutTables are passed to the builder, each wrapped in a
                            // RowInfo with an empty Guid.
                            if (l_MRLinked.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.ReportWithoutTables)
                            {
                                RowInfo ri = new RowInfo(Guid.Empty, string.Empty, l_MRLinked.FIELD_ReportRef.Summary, l_MRLinked.FIELD_ReportRef.DocumentID, l_MRLinked.FIELD_ReportRef.DocumentTypename, l_MRLinked.FIELD_ReportRef.Summary);
                                l_RRs.Add(ri);
                            }
                        }
                    }

                    // With no such links, execution falls through to the NIT and methodics path
                    // below.
                    if (l_RRs.Count > 0)
                    {
                        // The previous cursor is restored after the report is rebuilt.
                        var cursorBefore = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;

                        var sr = new SummaryReportBuilder(Manager);

                        // The informer window is bound to the builder so its progress is shown
                        // while CreateReport runs.
                        var ixrifen_inform = new FormInformerClient();
                        ixrifen_inform.Init(sr, "");
                        ixrifen_inform.Show();
                        sr.SelectedReports = l_RRs;

                        var mri = l_Doc.RALDEVIK_INFOCollection[0, true];
                        bool IsYearSummary = mri.IsYearSummary == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
                        DateTime? l_DateOn = null;
                        if (!mri.FIELD_DateOn.IsEmpty)
                        {
                            l_DateOn = mri.DateOn;
                        }

                        // The period comes from the document's first info row: Quarter and Month
                        // are cast to int, and DateOn is passed only when its field is filled,
                        // otherwise null.
                        l_Doc = sr.CreateReport(l_Doc, (BELLERIA.BLL.Objects.PRIVONEX.Document)mri.PrivoNexRef, false, mri.Year, (int)mri.Quarter, (int)mri.Month, l_DateOn, mri.WeekNumber, IsYearSummary, true);

                        ixrifen_inform.Close();

                        // Marks the view for closing; the NIT and methodics steps are skipped for
                        // summaries that had linked reports.
                        closeEvent_ = true;

                        Cursor.Current = cursorBefore;
                        return;
                    }
                }

                // Read again from the control rather than taken from the IsActivate cache.
                if (dynControl.HasNITData)
                {
                    bool IsNITFirst = dynControl.IsNITFirst;
                    IDocumentInfo l_PreviouseNIT = dynControl.PreviouseNITReport;

                    // A NIT that is not the first needs a previous report; without one, the lock
                    // is released, a message is shown and nothing is changed.
                    if (!IsNITFirst && l_PreviouseNIT == null)
                    {
                        l_helper.IsLockRecalculation = false;
                        MessageBox.Show(Resources.IXRIFEN.GUI.Helper.Actions.Resource.NITRebuild_NO_PREVIOUSE);
                        return;
                    }

                    GUINITUpdate.UpdateNITGUI(l_helper, JSON_Data, JSON_Struct, IsNITFirst, l_PreviouseNIT);
                    TablesUpdated = true;
                }

                if (dynControl.HasCalculateMethodics)
                {
                    GUIReCalculateMethodics.RecalculateMTD(l_helper, rowCollectionControl_.Document as BELLERIA.BLL.Objects.RALDEVIK.Document);
                    MethodicsUpdated = true;
                }

                l_helper.IsLockRecalculation = false;

                // Runs after the lock is released, recalculating all data from the data, structure
                // and rules JSON with progress shown in the informer window.
                var ixrifen_informClient = new FormInformerClient();
                var ixrifen_informer = new IXRIFENInformerBase();
                ixrifen_informClient.Init(ixrifen_informer, "");
                ixrifen_informClient.Show();
                IXRIFEN.Report.Helper.StaticHelpers.RecalculateData(l_helper, JSON_Data, JSON_Struct, JSON_Rules, ixrifen_informer);
                ixrifen_informClient.Close();


                // If both steps ran, only the full refresh happens, since it covers the NIT tables
                // too; if neither ran, nothing is refreshed.
                if (MethodicsUpdated)
                {
                    // машинный график был обновлен - имеет смысл заново создать отчет
                    dynControl.RefreshAllTablesData();
                }
                else if (TablesUpdated)
                {
                    dynControl.RefreshNITTablesData();
                }
            }
        }

        #endregion doRunAction
    }
}
