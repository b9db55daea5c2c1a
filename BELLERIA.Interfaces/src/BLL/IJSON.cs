/*
 * Contracts for writing a document definition, a collection or one row as JSON text, and for
 * reading the definition or a row back.
 */
namespace BELLERIA.BLL
{
    public interface IFDJSONDocument
    {
        string GetDocumentDefinitionJSON();
        bool SetDocumentDefinitionFromJSON(string JSONData);
    }

    public interface IFDJSONCollection
    {
        string GetCollectionJSON(bool FilteredOnly);
        string GetCollectionJSON(bool FilteredOnly, int StartIndex, int EndIndex);
    }

    public interface IFDJSONRow
    {
        string GetRowJSON();
        bool SetRowFromJSON(string JSONData);
    }
}
