/*
 * Document action for summary reports that opens the DBF export form for the open report, through
 * the export row linked to its template. IsActivate decides whether the action applies. As a side
 * effect it stores in fields the template reference, the document info of the export document and
 * the ID of the matching IXRIFEN_EXPORT_REPORTS row. RunAction reads those fields, so it relies on
 * an earlier IsActivate call that returned true for the same document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.RALDEVIK;
using IXRIFEN.GUI.Helper.dbf;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;
using enumBoolean = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean;


namespace IXRIFEN.GUI.Helper.Actions
{
    /// <summary>
    /// Действие на одном из объектов коллекции IXRIFEN_EXPORT_SET_REPORTS в разделе Сводные отчеты
    /// </summary>
    public class MEIGUIAction_1REPORT2DBFSummary : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override string Name
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_NAME; }
        }

        public override string Caption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_NAME; }
        }

        public override System.Drawing.Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIActionOneReport2DBF_ICON.ToBitmap();
        }
        /// <summary>
        /// Reference to the template, taken from the first info row during IsActivate.
        /// </summary>
        BELLERIA.BLL.Fields.GalbeTec template_ref_field = null;
        
        /// <summary>
        /// ID of the matching export row, which stays Guid.Empty until IsActivate finds one.
        /// </summary>
        Guid Row_ID = Guid.Empty;
        IDocumentInfo schema_info = null;
        /// <summary>
        /// Returns false for a report with no info rows, a report that is not a summary, an empty
        /// template reference, or no export row for that template. The fields are filled only when
        /// all of these checks pass.
        /// </summary>
        public override bool IsActivate(BELLERIA.BLL.Document.IDocument doc_in, IDocumentControl documentControl_in)
        {
            // проверка на сводный отчет
            if ((doc_in as Document).RALDEVIK_INFOCollection.UnfilteredCount == 0) return false;
            // Assumes doc_in is a RALDEVIK Document and reads only its first info row.
            if ((doc_in as Document).RALDEVIK_INFOCollection[0, true].IsSummary== enumBoolean.No) return false;
            template_ref_field = (doc_in as Document).RALDEVIK_INFOCollection[0, true].FIELD_PrivoNexRef;
            if (template_ref_field.IsEmpty) return false;

            // Queries the IXRIFEN_EXPORT_REPORTS rows whose ReportRef_ID equals the template's
            // document ID.
            System.Data.DataView dv_template_export = doc_in.Manager.RowDefView("IXRIFEN_EXPORT_REPORTS",
                BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("ReportRef_ID", BELLERIA.BLL.FDFilter_operand.equal,
                template_ref_field.DocumentID));

            if (dv_template_export == null || dv_template_export.Count==0) return false;

            //Сохранение ExportSet и ExportReport
            schema_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(dv_template_export[0]);
            // When several export rows point to the same template, only the first one is used.
            Row_ID =(Guid)dv_template_export[0]["RowID"];

            return true;
        }
        public override void RunAction()
        {            
            BELLERIA.BLL.Objects.GALNEVO.Document exp_doc = (BELLERIA.BLL.Objects.GALNEVO.Document)manager_.DocumentById(schema_info);
            IXRIFEN_EXPORT_REPORTS row_1 = null;
            // The stored ID is looked up among all rows of the loaded export document, and if none
            // matches, no form is shown.
            foreach(IXRIFEN_EXPORT_REPORTS row_2 in exp_doc.IXRIFEN_EXPORT_REPORTSCollection.UnfilteredRows)
            {                
                    if (row_2.ID == Row_ID)
                    {
                        row_1 = row_2;
                        break;
                    }
            }
            if (row_1 != null)
            {
                // The export form receives a one-entry map from the export row to the current
                // report document.
                IXRIFEN.GUI.Helper.dbf.FormDBFExport fdbfe = new dbf.FormDBFExport();
                Dictionary<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS, BELLERIA.BLL.Objects.RALDEVIK.Document> Dic_reps = new Dictionary<BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS, BELLERIA.BLL.Objects.RALDEVIK.Document>();
                Dic_reps.Add(row_1, document_ as BELLERIA.BLL.Objects.RALDEVIK.Document);
                fdbfe.Reports = Dic_reps;
                fdbfe.ShowDialog();
            }
        }
    }
}
