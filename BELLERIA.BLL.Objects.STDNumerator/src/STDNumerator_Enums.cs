namespace BELLERIA.BLL.Objects.STDNumerator
{
    // The enumerator that Num_head.Shema names (FieldEnum, CodeName = "NumerationRule"): the field stores the
    // int of the enumerator's row, and its choices come from the database (IDocumentManager.EnumeratorToDataTable),
    // so no member is named here.
    public enum enumNumerationRule { }
}
