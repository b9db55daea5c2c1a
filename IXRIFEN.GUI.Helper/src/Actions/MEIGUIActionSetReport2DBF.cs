/*
 * Row action that collects the usable export reports of an export set and opens the summary-report
 * chooser for all of them at once. doRunAction walks the set's link rows and keeps each linked
 * IXRIFEN_EXPORT_REPORTS whose report reference is set and resolves to document info. It passes
 * the kept rows, with the document and GUI managers, to ChooseSummaryReportByTemplate. A wait
 * cursor is shown while the rows are gathered.
 */
using System.Windows.Forms;

using BELLERIA.BLL.Document;

namespace IXRIFEN.GUI.Helper.Actions
{
    /// <summary>
    /// Действие на одном из объектов коллекции IXRIFEN_EXPORT_SET
    /// </summary>
    public class MEIGUIActionSetReport2DBF : BELLERIA.GUI.Win.Actions.GUIRowActionBase
    {
        protected override string getName
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionSetReport2DBF_NAME; }
        }

        protected override string getCaption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionSetReport2DBF_NAME; }
        }

        protected override System.Drawing.Image getLocalIcon
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionSetReport2DBF_ICON.ToBitmap(); }
        }

        protected override void doRunAction()
        {
            if ((row_ != null) && (row_.TypeName == "IXRIFEN_EXPORT_SET"))
            {
                // The current cursor is kept so it can be restored on both the dialog path and the
                // no-reports path.
                Cursor c = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                System.Collections.Generic.List<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS> t_list_exp = new System.Collections.Generic.List<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS>();

                //Необходимо построить отчеты
                foreach (BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS row_tt in ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET)row_).IXRIFEN_EXPORT_SET_REPORTSCollection.UnfilteredRows)
                {
                    // ExportReportRef must be a IXRIFEN_EXPORT_REPORTS or null; any other type
                    // makes the cast throw InvalidCastException.
                    BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS row_tt2export = (BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)row_tt.ExportReportRef;
                    // A link with no report, an empty report reference or no document info is
                    // skipped without a message.
                    if (row_tt2export == null || (row_tt2export.FIELD_ReportRef.IsEmpty)) 
                    {
                        continue;
                    }
                    IDocumentInfo doci = row_tt2export.FIELD_ReportRef.DocumentInfo;
                    if (doci == null)
                    {
                        continue;
                    }
                    t_list_exp.Add(row_tt2export);
                }
                // When no row qualifies, no dialog opens and only the cursor is restored. For
                // example, a set of three links where two have empty references opens the chooser
                // with one report.
                if (t_list_exp.Count > 0)
                {
                    GUI.Helper.ChooseSummaryReportByTemplate csr = new GUI.Helper.ChooseSummaryReportByTemplate();
                    csr.TemplatesExports = t_list_exp;
                    csr.Manager = documentManager_;
                    csr.GUIManager = guiManager_;
                    // The cursor is restored before the modal dialog opens, so the user does not
                    // see the wait cursor inside it.
                    System.Windows.Forms.Cursor.Current = c;
                    csr.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = c;
                }
            }
        }
    }
}
