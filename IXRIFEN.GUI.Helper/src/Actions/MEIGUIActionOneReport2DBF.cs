/*
 * Row action that opens the summary-report chooser for a single export-report row. doRunAction
 * checks the selected row's type name and casts the row. It then checks that the row's report
 * reference is set and resolves to document info. Finally it hands the row, as a one-item list, to
 * ChooseSummaryReportByTemplate together with the action's document and GUI managers.
 */
using System.Windows.Forms;


namespace IXRIFEN.GUI.Helper.Actions
{
    /// <summary>
    /// Действие на одном из объектов коллекции IXRIFEN_EXPORT_SET_REPORTS
    /// </summary>
    public class MEIGUIActionOneReport2DBF : BELLERIA.GUI.Win.Actions.GUIRowActionBase
    {
        protected override string getName
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_NAME; }
        }

        protected override string getCaption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_NAME; }
        }

        protected override System.Drawing.Image getLocalIcon
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_ICON.ToBitmap(); }
        }

        protected override void doRunAction()
        {
            // Runs only on IXRIFEN_EXPORT_REPORTS rows. It returns silently when the report
            // reference is empty or its document info cannot be resolved.
            if ((row_ != null) && (row_.TypeName == "IXRIFEN_EXPORT_REPORTS"))
            {
                BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS row_tt = (BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)row_;
                if (row_tt == null) return ;
                if (row_tt.FIELD_ReportRef.IsEmpty ) return;

                BELLERIA.BLL.Document.IDocumentInfo doc_i = row_tt.FIELD_ReportRef.DocumentInfo;
                if (doc_i == null) return;

                //Необходимо построить отчет
                GUI.Helper.ChooseSummaryReportByTemplate csr = new GUI.Helper.ChooseSummaryReportByTemplate();

                // The chooser takes a list of export templates, so the single row is wrapped in a
                // list of one item.
                System.Collections.Generic.List<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS> t_list_exp = new System.Collections.Generic.List<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS>();
                t_list_exp.Add(row_tt);

                csr.TemplatesExports = t_list_exp;
                csr.Manager = documentManager_;
                csr.GUIManager = guiManager_;

                // The dialog is modal, and the action does nothing further once it closes.
                csr.ShowDialog();
               
            }
        }
    }
}
