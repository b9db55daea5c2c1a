namespace BELLERIA.BLL
{
    /// <summary>
    /// Тип сортировки колонки
    /// </summary>
	public enum ColumnSortType
	{
        /// <summary>
        /// сортировка как строка
        /// </summary>
		AsString,

        /// <summary>
        /// сортировка как число
        /// </summary>
        AsNumeric,

        /// <summary>
        /// сортировка как дата
        /// </summary>
        AsDate,

        /// <summary>
        /// без сортировки (колонки сгенерированных журналов и объектов другой версии)
        /// </summary>
        None,

        /// <summary>
        /// по возрастанию
        /// </summary>
        Asc,

        /// <summary>
        /// по убыванию
        /// </summary>
        Desc
	}
}
