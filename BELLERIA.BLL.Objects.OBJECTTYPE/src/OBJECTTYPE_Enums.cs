namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    // The enumerators that the fields of OBJECTTYPE name (FieldEnum, CodeName = the enumerator's name):
    // the fields store the int of the enumerator's row, and their choices come from the database
    // (IDocumentManager.EnumeratorToDataTable), so only the members the code names are written here.

    /// <summary>Boolean: Да is -1, Нет is 0, as the enumerator's rows are numbered.</summary>
    public enum enumBoolean
    {
        True = -1,
        False = 0
    }

    /// <summary>PartType: VIEW is the part that is a view (journal) of the type, row 5 ("Журнал") of the enumerator.</summary>
    public enum enumPartType
    {
        VIEW = 5
    }

    public enum enumPartAddBehaivor { }

    public enum enumJournalLinkType { }

    public enum enumReplicationType { }

    public enum enumAggregationType { }

    public enum enumFieldConstrainTtype { }

    public enum enumFilterOperator { }

    public enum enumEnvironmentVariables { }

    public enum enumStandardViewFields { }

    public enum enumStandardRowFields { }

    public enum enumStandardDocumentFields { }

    public enum enumBLLDocumentEvents { }

    public enum enumBLLRowEvents { }

    public enum enumBLLRowCollectionEvents { }

    public enum enumBLLFieldEvents { }

    public enum enumGUIDocumentEvents { }

    public enum enumGUIRowControlEvents { }

    public enum enumGUIRowCollectionEvents { }
}
