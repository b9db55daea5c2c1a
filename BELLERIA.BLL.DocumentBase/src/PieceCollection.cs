namespace BELLERIA.BLL.Document
{
    #region using
    using System;
    using System.Collections;
    using BELLERIA.JSON;
    #endregion
    /// <summary>
    /// Named row collections (pieces) of a document or of a row. Each piece is kept under its key
    /// in PieceCollection_, the keys in insertion order in PieceKeys_ and the collections in the
    /// same order in PieceList_; every add must update all three.
    /// </summary>
    public class PieceCollection : IPieceCollection
    {
        #region protected
        /// <summary>
        ///     Коллекции строк по ключу
        /// </summary>
        protected Hashtable PieceCollection_ = new Hashtable();
        /// <summary>
        ///     Ключи коллекций в порядке добавления
        /// </summary>
        protected ArrayList PieceKeys_ = new ArrayList();
        /// <summary>
        ///     Коллекции в порядке добавления
        /// </summary>
        protected ArrayList PieceList_ = new ArrayList();
        #endregion

        #region IPieceCollection Members
        public IPieceCollection IPieceCollection
        {
            get { return this; }
        }

        public ArrayList PieceKeys
        {
            get { return PieceKeys_; }
        }

        public ArrayList PieceList
        {
            get { return PieceList_; }
        }

        /// <summary>
        /// Exact-case lookup in the piece store; generated documents and rows override it with
        /// their own switch. A blank key or a missing piece gives null.
        /// </summary>
        public virtual IRowCollection PieceByKey(string key)
        {
            if (string.IsNullOrWhiteSpace(key) || PieceCollection_ == null) return null;
            return PieceCollection_[key] as IRowCollection;
        }

        /// <summary>
        /// Sets the raw filter on the piece itself, which reloads its filtered rows, and returns
        /// that piece; null for an unknown key.
        /// </summary>
        public IRowCollection GetFilteredPiece(string PieceKey, string Filter)
        {
            RowCollection piece = PieceByKey(PieceKey) as RowCollection;
            if (piece == null) return null;
            piece.SetRawFilter(Filter);
            return piece;
        }

        /// <summary>
        /// Sets the filter on the piece itself and applies it at once; null for an unknown key.
        /// </summary>
        public IRowCollection GetFilteredPiece(string PieceKey, IFDFilter Filter)
        {
            IRowCollection piece = PieceByKey(PieceKey);
            if (piece == null) return null;
            piece.Filter = Filter;
            piece.ApplyFilter();
            return piece;
        }
        #endregion

        #region protected helper functions
        /// <summary>
        /// Registers a collection once under its key. Returns false for a key already present;
        /// throws on an empty or blank key.
        /// </summary>
        protected bool PieceCollectionAdd(string key, IRowCollection collection)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new Exception("Empty piece key");
            }
            if (PieceCollection_.ContainsKey(key)) return false;
            PieceCollection_.Add(key, collection);
            PieceKeys_.Add(key);
            PieceList_.Add(collection);
            return true;
        }

        /// <summary>
        /// Writes every piece into the JSON element as a collection of its rows, in key order.
        /// </summary>
        protected internal bool LoadJsonableCollections(IFDJsonableElement element, string language, bool WithSpecial, bool Recursive)
        {
            bool res = true;
            if (PieceKeys_ == null) return res;
            foreach (string key in PieceKeys_)
            {
                RowCollection piece = PieceByKey(key) as RowCollection;
                if (piece != null)
                {
                    res = piece.LoadJSONable(element, language, WithSpecial, Recursive, false, false, 0, 0) && res;
                }
            }
            return res;
        }

        /// <summary>
        /// Force-disposes the pieces owned here and empties the store. Rows that share the pieces
        /// of another row (copies, localized rows) must not call it.
        /// </summary>
        protected void ForceDispose()
        {
            if (PieceList_ != null)
            {
                foreach (IRowCollection piece in PieceList_)
                {
                    IFDDisposable disposable = piece as IFDDisposable;
                    if (disposable != null && !disposable.IsDisposed) disposable.ForceDispose();
                }
                PieceList_.Clear();
            }
            if (PieceKeys_ != null) PieceKeys_.Clear();
            if (PieceCollection_ != null) PieceCollection_.Clear();
        }
        #endregion
    }
}
