namespace BELLERIA.BLL.Objects.FIELDTYPE
{
    // The enumerators that the fields of FIELDTYPE name (FieldEnum, CodeName = the enumerator's name): the
    // fields store the int of the enumerator's row, and their choices come from the database
    // (IDocumentManager.EnumeratorToDataTable), so only the members the code names are written here.

    /// <summary>Boolean: Да is -1, Нет is 0, as the enumerator's rows are numbered.</summary>
    public enum enumBoolean
    {
        Yes = -1,
        No = 0
    }

    /// <summary>TypeStyle: the kind of values a field type holds.</summary>
    public enum enumTypeStyle
    {
        Int = 1,
        Enum = 2,
        Short = 3,
        Interval = 4,
        ExternalTable = 5
    }

    public enum enumColumnSortType { }
}
