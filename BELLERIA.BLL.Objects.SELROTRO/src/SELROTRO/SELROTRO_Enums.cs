namespace BELLERIA.BLL.Objects.SELROTRO
{
    /// <summary>
    /// Enumeration "Boolean". Yes is stored as -1, not 1.
    /// </summary>
    public enum enumBoolean : int
    {
        /// <summary>
        /// Да
        /// </summary>
        Yes = -1,
        /// <summary>
        /// Нет
        /// </summary>
        No = 0
    }
}
