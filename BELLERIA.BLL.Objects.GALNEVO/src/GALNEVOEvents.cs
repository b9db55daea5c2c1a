using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// Event hub of the GALNEVO document. The document type registers no BLL actions of its own,
    /// so subscribing a document, row, field or collection attaches no handlers; the hub only
    /// keeps the manager and the document it was initialised with.
    /// </summary>
    public class GALNEVOEvents : IObjectSubscriber, IDisposable
    {
        public IDocument Document = null;
        public IDocumentManager Manager = null;

        public void Init(IDocumentManager manager, IDocument document)
        {
            Manager = manager;
            Document = document;
        }

        public void Dispose()
        {
            Document = null;
            Manager = null;
        }

        #region IObjectSubscriber
        public void SubScribe_Document(IDocument document) { }
        public void UnSubScribe_Document(IDocument document) { }
        public void SubScribe_Field(IRow row, IField field) { }
        public void UnSubScribe_Field(IRow row, IField field) { }
        public void SubScribe_Row(IRow row) { }
        public void UnSubScribe_Row(IRow row) { }
        public void SubScribe_RowCollection(IRowCollection rowCollection) { }
        public void UnSubScribe_RowCollection(IRowCollection rowCollection) { }
        #endregion
    }
}
