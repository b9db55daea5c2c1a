namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Yes/no values of the "Boolean" enumerator; Yes is -1, not 1.
    /// </summary>
    public enum enumBoolean
    {
        Yes = -1,
        No = 0
    }

    /// <summary>
    /// Values of the "PartType" enumerator: the kind of a part, numbered as RowDataType.
    /// </summary>
    public enum enumPartType
    {
        Row = 0,
        Collection = 1,
        Tree = 2,
        Extender = 3,
        ExtenderData = 4,
        Journal = 5,
        JournalWithData = 6
    }
}
