/*
 * Row-collection action that opens FormWasNowFromExcel modally for the collection's document, cast
 * directly to a PRIVONEX document, so another document type throws at the cast. Unlike the other
 * row-collection actions shown, it passes no manager to its form, and caption and name share one
 * resource string.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase;
using System.Drawing;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_Was2NowFromExcel : GUIRowCollectionActionBase
    {
        protected override Image getLocalIcon
        { get { return Resources.IXRIFEN.ICONS.Resource.MRSTTPReAddressExcel.ToBitmap(); } }
        protected override string getCaption
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Was2NowFromExcel_CAPTION; } }
        protected override string getName
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Was2NowFromExcel_CAPTION; } }

        protected override void doRunAction()
        {
            FormWasNowFromExcel formWasNowFromExcel = new FormWasNowFromExcel();
            formWasNowFromExcel.Report = (BELLERIA.BLL.Objects.PRIVONEX.Document)rowCollection_.Document;
            formWasNowFromExcel.ShowDialog();
        }
    }
}
