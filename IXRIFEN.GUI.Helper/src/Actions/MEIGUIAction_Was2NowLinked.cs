/*
 * Row-collection action that opens FormFixLinked modally, passing the document manager and the
 * collection's document cast directly to a PRIVONEX document, so another document type throws at
 * the cast. Caption and name share one resource string, and the icon comes from the shared icon
 * resources.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase;
using System.Drawing;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_Was2NowLinked : GUIRowCollectionActionBase
    {
        protected override Image getLocalIcon
        { get { return Resources.IXRIFEN.ICONS.Resource.MRSTTPRule.ToBitmap(); } }
        protected override string getCaption
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Was2NowLinked_CAPTION; } }
        protected override string getName
        { get { return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Was2NowLinked_CAPTION; } }

        protected override void doRunAction()
        {
            FormFixLinked formFixLinked = new FormFixLinked();
            formFixLinked.Manager = Manager;
            formFixLinked.Report = (BELLERIA.BLL.Objects.PRIVONEX.Document)rowCollection_.Document;
            formFixLinked.ShowDialog();
        }
    }
}
