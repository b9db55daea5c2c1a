/*
 * Exposes a document's pieces as row collections looked up by string key, lists keys and pieces as
 * untyped ArrayLists, and filters a piece by raw string or IFDFilter.
 */
using System.Collections;

namespace BELLERIA.BLL.Document
{
    public interface IPieceCollection
    {
        #region Properties - Public

        IPieceCollection IPieceCollection { get; }

        ArrayList PieceKeys { get; }

        #endregion

        #region Methods - Public

        IRowCollection PieceByKey(string key);

        ArrayList PieceList { get; }

        IRowCollection GetFilteredPiece(string PieceKey, string Filter);

        IRowCollection GetFilteredPiece(string PieceKey, BELLERIA.IFDFilter Filter);

        #endregion
    }
}
