/*
 * Column names for a row's document and row keys, description, parent links and timestamps,
 * compiled into every caller as constants.
 */
namespace BELLERIA
{
    public static class ROW
    {
        public const string DOCUMENT_ID = "DocumentID";
        /// <summary>
        /// The row key column reads ID, which the row save and delete inputs send as RowID.
        /// </summary>
        public const string ROW_ID = "ID";
        public const string ROW_BRIEF = "Description";
        public const string ROW_PARENTROW_ID = "ParentRowID";
        public const string ROW_PARENTTREEROW_ID = "ParentTreeRowID";
        public const string ROW_CREATED = "Created";
        public const string ROW_CHANGED = "Changed";
    }
}
