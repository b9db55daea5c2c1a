namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// Yes is stored as -1, not 1, so comparisons against 1 never match Yes.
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
