/*
 * Row-collection action that opens FormSearchLinked modally, passing the document manager and the
 * collection's document cast directly to a PRIVONEX document. A document of another type throws at
 * that cast. Icon, caption and name come from resources, and caption and name share one string.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase;
using System.Drawing;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_SearchLinked : GUIRowCollectionActionBase
    {
        protected override Image getLocalIcon
        { get { return Resources.FD.GUI.Defaults.Resource.ActionIcon_ico.ToBitmap(); } }
        protected override string getCaption
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_SearchLinked_Name; } }
        protected override string getName
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_SearchLinked_Name; } }

        protected override void doRunAction()
        {
            FormSearchLinked formSearchLinked = new FormSearchLinked();
            formSearchLinked.Manager = Manager;
            formSearchLinked.Report = (BELLERIA.BLL.Objects.PRIVONEX.Document)rowCollection_.Document;
            formSearchLinked.ShowDialog();
        }
    }
}
