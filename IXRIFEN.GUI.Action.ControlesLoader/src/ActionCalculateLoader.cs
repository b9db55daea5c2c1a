/*
 * Finds a PRIVONEX template and its active BRARELOR rule, starting from whichever of the two the
 * action was run on, then shows FormCalculateMethodicsLoader as a modal dialog with both documents
 * and the managers. When it starts from a template, it opens the first active rule that refers to
 * it, or creates a new rule document with one active row pointing at the template. When it starts
 * from a rule, it reads the template from that rule's row at index 0.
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
    public class ActionCalculateLoader : GUIDocumentActionBase
    {
        public override void RunAction()
        {
            // A document of any other type name skips both branches and is stopped by the null
            // check below.
            if (document_.TypeName == "PRIVONEX")
            {
                report_template_ = document_ as PRIVONEX.Document;

                var filter = FilterHelper.CreateSimpleFilter("ReportTemplate_ID",
                    FDFilter_operand.equal, report_template_.DocumentID);
                // A second condition is added on IsActive_ID, so inactive rules for the template
                // are not picked up.
                filter.AddFilter("IsActive_ID", FDFilter_operand.equal, (int)BRARELOR.enumBoolean.Yes);

                var RuleView = manager_.RowDefView("BRARELOR", filter);
                // If several rules match, only RuleView[0] is opened.
                if (RuleView.Count > 0)
                {
                    IDocumentInfo docinfo = PropertiesHelper.DocumentInfoFromRowView(RuleView[0]);
                    report_rule_ = this.manager_.DocumentById(docinfo, true) as BRARELOR.Document;

                }
                else
                {
                    // The new rule document gets a fresh Guid, and its single row is saved at once
                    // with IsActive set to Yes.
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

                var rrule = report_rule_.BRARELORCollection[0, true];
                // If the rule has no row at index 0, the action ends without a dialog.
                if(rrule == null) { return; }
                report_template_ = rrule.ReportTemplate as PRIVONEX.Document;

            }

            // This also catches an `as` cast that returned null because a document was not of the
            // expected class.
            if (report_rule_ == null || report_template_ == null)
                return;


            var frm = new FormCalculateMethodicsLoader();

            frm.Manager = this.manager_;
            frm.GUIManager = this.guimanager_;
            frm.report_rule_ = report_rule_;
            frm.report_template_ = report_template_;
            frm.ShowDialog();
            CloseEvent_ = false;
        }

        /// <summary>
        /// RunAction fills these and hands them to the form.
        /// </summary>
        private PRIVONEX.Document report_template_ = null;
        private BRARELOR.Document report_rule_ = null;

        public override string Caption
        {
            get
            {
                return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.Calculate_loader_Name;
            }
        }

        public override string Name
        {
            get
            {
                return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.Calculate_loader_Name;
            }
        }

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Action.ControlesLoader.Resource.Calculate_loader_ICON.ToBitmap();
        }
    }
}
