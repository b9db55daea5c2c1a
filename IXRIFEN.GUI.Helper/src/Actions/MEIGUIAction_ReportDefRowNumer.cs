/*
 * Document action that opens the row-renumbering form modally, passing the current document as
 * report_template, and sets CancelEvent_ to false once the form closes. A document that is not a
 * PRIVONEX document arrives as null, and the form then keeps its run button disabled.
 */
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using IXRIFEN.Report.Helper;
using System.Drawing;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_ReportDefRowNumer : GUIDocumentActionBase
    {
        public override string Caption => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_ReportDefRowNumer_Caption;

        public override string Name => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_ReportDefRowNumer_Name;

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_ReportDefRowNumer_ICO.ToBitmap();
        }
        public override void RunAction()
        {
            MEIGUIAction_ReportDefRowNumerForm formReport = new MEIGUIAction_ReportDefRowNumerForm();
            formReport.report_template = document_ as BELLERIA.BLL.Objects.PRIVONEX.Document;
            formReport.ShowDialog();
            CancelEvent_ = false;
        }

    }
}
