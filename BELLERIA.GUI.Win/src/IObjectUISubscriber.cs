/*
 * Defines paired subscribe and unsubscribe calls for four kinds of UI binding: a document control
 * to its document, a field control to a field within a row, a row control to its row, and a row
 * collection control to its collection. Each UnSubScribe_ method takes the same arguments as its
 * SubScribe_ partner.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    public interface IObjectUISubscriber
    {
        void SubScribe_Document(IDocumentControl documentControl, IDocument document);
        void UnSubScribe_Document(IDocumentControl documentControl, IDocument document);

        void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field);
        void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field);

        void SubScribe_RowControl(IRow row, IRowControl rowControl);
        void UnSubScribe_RowControl(IRow row, IRowControl rowControl);

        void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl);
        void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl);
    }
}
