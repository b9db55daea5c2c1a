using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using IXRIFEN.Report.Helper;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;

namespace IXRIFEN.GUI.Helper.Actions
{
    /// <summary>
    /// Creates the sub-reports of a report: one copy for each subordinate organisation of the
    /// report's organisation that has none yet, linked to the report as a SubReport
    /// (SubReportCreator).
    /// </summary>
    public class MEIGUIAction_CreateSubReports : GUIDocumentActionBase
    {
        public MEIGUIAction_CreateSubReports() : base()
        {
        }

        public override string Name => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_CreateSubReports_Name;

        public override string Caption => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_CreateSubReports_Caption;

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_CreateSubReports_ICON.ToBitmap();
        }

        /// <summary>
        /// Active for a report that is neither approved nor refused and whose organisation has
        /// subordinate organisations.
        /// </summary>
        public override bool IsActivate(IDocument doc_in, IDocumentControl documentControl_in)
        {
            if (doc_in.StatusID == MEIGUIAction_SumSubReports.StatusID_Utverzhdyon || doc_in.StatusID == MEIGUIAction_SumSubReports.StatusID_Otkaz)
                return false;
            return DRAROLIOClientHelper.IsDRAROLIOHasSubDRAROLIO(doc_in.Manager, (doc_in as Document).RALDEVIK_INFOCollection[0, true].FIELD_QUAVEVIA_Ref.DocumentID);
        }

        /// <summary>
        /// The subordinate organisations are the rows of the organisation's tree. When every one
        /// already has its sub-report, nothing is created and the user is told so.
        /// </summary>
        public override void RunAction()
        {
            Document doc = document_ as Document;
            QUAVEVIA.Document root_drarolio = (QUAVEVIA.Document)doc.RALDEVIK_INFOCollection[0, true].QUAVEVIA_Ref;
            if (root_drarolio == null)
                return;

            List<QUAVEVIA.Document> sub_drarolios = new List<QUAVEVIA.Document>();
            foreach (QUAVEVIA.QUAVEVIA_TREE tree_row in root_drarolio.QUAVEVIA_TREECollection.UnfilteredRows)
            {
                QUAVEVIA.Document sub_drarolio = tree_row.DRAROLIORef as QUAVEVIA.Document;
                if (sub_drarolio != null)
                    sub_drarolios.Add(sub_drarolio);
            }

            List<Document> created = new SubReportCreator().CreateSubReport(doc, root_drarolio, sub_drarolios);
            if (created.Count == 0)
            {
                MessageBox.Show(Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_CreateSubReports_NOTNEEDS, Caption);
                CloseEvent_ = false;
            }
            else
                CloseEvent_ = true;
        }
    }
}
