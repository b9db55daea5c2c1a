namespace BELLERIA.BLL.Document
{
    /// <summary>
    /// Row kinds with their cardinality relative to the parent; the -1 Unknown value lies outside
    /// the 0..6 range.
    /// </summary>
    public enum RowDataType
    {
        Unknown = -1,
        /// <summary>
        /// Простая
        /// </summary>
        Row = 0,
        /// <summary>
        /// 1:N
        /// </summary>
        Collection = 1,
        /// <summary>
        /// 1:N Древовидный
        /// </summary>
        Tree = 2,
        /// <summary>
        /// 1:1 Расширитель
        /// </summary>
        Extender = 3,
        /// <summary>
        /// 1:1 Расширитель для данных
        /// </summary>
        ExtenderData = 4,
        /// <summary>
        /// 1:N Журнал
        /// </summary>
        Journal = 5,
        /// <summary>
        /// 1:N Журнал с данными
        /// </summary>
        JournalWithData = 6,
    }
}
