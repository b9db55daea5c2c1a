namespace BELLERIA.BLL.Objects.QUAVEVIA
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

    /// <summary>
    /// Enumeration "QUAVEVIA_SE" (field QUAVEVIA_SE): the kind of structural unit. Its values come
    /// from the enumerator of that name in the database.
    /// </summary>
    public enum enumQUAVEVIA_SE : int
    {
    }

    /// <summary>
    /// Enumeration "IXRIFEN_CITYTYPE" (field CitySelo): town or village. Its values come from the
    /// enumerator of that name in the database.
    /// </summary>
    public enum enumIXRIFEN_CITYTYPE : int
    {
    }
}
