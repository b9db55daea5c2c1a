
/*
 * Declares paired subscribe and unsubscribe calls for four levels of the document model: a field
 * within a given row, a row, a row collection and a whole document.
 */
namespace BELLERIA.BLL.Document
{
    public interface IObjectSubscriber
    {
        #region Public

        void SubScribe_Field(IRow row, IField field);

        void UnSubScribe_Field(IRow row, IField field);

        void SubScribe_Row(IRow row);

        void UnSubScribe_Row(IRow row);

        void SubScribe_RowCollection(IRowCollection rowCollection);

        void UnSubScribe_RowCollection(IRowCollection rowCollection);

        void SubScribe_Document(IDocument document);

        void UnSubScribe_Document(IDocument document);

        #endregion
    }
}
