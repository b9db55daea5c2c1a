using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
    /// <summary>
    /// The UI subscriber of the STDCurrency document control: the control hands it the manager and itself
    /// (Init) and each document, row, row collection and field it shows; the type has no GUI actions
    /// of its own, so it keeps the three and subscribes nothing.
    /// </summary>
    public class STDCurrencyUIEvents : IObjectUISubscriber
    {
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
        {
            this.Manager = manager;
            this.GUIManager = guimanager;
            this.document_control = documentControl;
        }

        public void SubScribe_Document(IDocumentControl documentControl, IDocument document) { }
        public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document) { }
        public void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field) { }
        public void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field) { }
        public void SubScribe_RowControl(IRow row, IRowControl rowControl) { }
        public void UnSubScribe_RowControl(IRow row, IRowControl rowControl) { }
        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) { }
        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) { }
    }
}
