/*
 * Opens FormReportControlsLoader for a report template and its active BRARELOR rule. The action
 * can start from either document, and it works out the other one before showing the dialog. A
 * template with no active rule gets a new rule document that holds one active row linked to it. A
 * rule is traced back to its template through its first row. The dialog opens only when both
 * documents are found.
 */
using System;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;

using BELLERIA.BLL;

using BELLERIA.BLL.Actions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using System.Windows.Forms;



// Для поисковой системы


// Для работы с отчетами
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using System.Drawing;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.GUI.Action.ControlesLoader
{
    public class ActionLoader : GUIDocumentActionBase
    {
        public override void RunAction()
        {
            if (document_.TypeName == "PRIVONEX")
            {
                report_template_ = document_ as PRIVONEX.Document;

                // Rules are looked up by the template's DocumentID, and a condition on IsActive_ID
                // set to Yes is added.
                var filter = FilterHelper.CreateSimpleFilter("ReportTemplate_ID",
                    FDFilter_operand.equal, report_template_.DocumentID);
                filter.AddFilter("IsActive_ID", FDFilter_operand.equal, (int)BRARELOR.enumBoolean.Yes);
                

                var RuleView = manager_.RowDefView("BRARELOR", filter);
                // When there is a match, only the first row of the view is loaded as a document.
                if (RuleView.Count > 0)
                {
                    IDocumentInfo docinfo = PropertiesHelper.DocumentInfoFromRowView(RuleView[0]);
                    report_rule_ = this.manager_.DocumentById(docinfo, true) as BRARELOR.Document;
                    
                }
                else
                {
                    // Otherwise a new BRARELOR document is created under a new Guid and a single
                    // active row referring to the template is saved.
                    report_rule_ = manager_.DocumentNew(Guid.NewGuid(), "BRARELOR", "BRARELOR") as BRARELOR.Document;
                    BRARELOR.BRARELOR row = report_rule_.BRARELORCollection.NewRow();
                    row.ReportTemplate = report_template_;
                    row.IsActive = BRARELOR.enumBoolean.Yes;
                    row.Save();

                }
            }
            else if (document_.TypeName == "BRARELOR")
            {
                report_rule_ = document_ as BRARELOR.Document;

                // The template comes from the row at index 0, and a null row ends the action.
                var rrule = report_rule_.BRARELORCollection[0, true];
                if(rrule == null) { return; }
                report_template_ = rrule.ReportTemplate as PRIVONEX.Document;
                
            }

            // No dialog opens unless both documents were found and cast to their expected types.
            if (report_rule_ == null || report_template_ == null)
                return;


            // The form reads its four public fields only after they are set, so they are assigned
            // before ShowDialog.
            var frm = new FormReportControlsLoader();

            frm.Manager = this.manager_;
            frm.GUIManager = this.guimanager_;
            frm.report_rule_ = report_rule_;
            frm.report_template_ = report_template_;
            frm.ShowDialog();
            CloseEvent_ = false;

        }

        private PRIVONEX.Document report_template_ = null;
        private BRARELOR.Document report_rule_ = null;

        public override string Caption
        {
            get
            {
                // Caption and Name come from two different resource strings.
                return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.ActionCaption;
            }
        }

        public override string Name
        {
            get
            {
                return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.ActionName;
            }
        }

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.CellRuleControlEdit.ToBitmap();
        }
    }
}
