using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// UI events of the RALDEVIK object. The object registers no field, row or collection UI
    /// actions of its own (the document controls add their document and collection actions
    /// themselves), so every subscription is accepted and routes nowhere.
    /// </summary>
    public class RALDEVIKUIEvents : IObjectUISubscriber
    {
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
        {
            Manager = manager;
            GUIManager = guimanager;
            document_control = documentControl;
        }

        public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
        }

        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
        }

        public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
        }

        public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
        }

        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
        }

        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
        }
    }
}
