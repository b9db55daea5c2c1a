using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using System.Drawing;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_ReportControl : GUIDocumentActionBase
    {
        public override string Name => Resources.IXRIFEN.GUI.Helper.Actions.Resource.ReportControl_NAME;

        public override string Caption => Resources.IXRIFEN.GUI.Helper.Actions.Resource.ReportControl_NAME;

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Helper.Actions.Resource.ReportControl_ICON.ToBitmap();
        }

        /// <summary>
        /// Shows the control form modally for the current document. The direct cast throws if the
        /// document is not a PRIVONEX document.
        /// </summary>
        public override void RunAction()
        {
            CloseEvent_ = false;
            FormStatReportControl formStatReportControl = new FormStatReportControl();
            formStatReportControl.Manager = Manager;
            formStatReportControl.GUIManager = GUIManager;
            formStatReportControl.StatReport = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
            formStatReportControl.ShowDialog();
        }
    }
}
