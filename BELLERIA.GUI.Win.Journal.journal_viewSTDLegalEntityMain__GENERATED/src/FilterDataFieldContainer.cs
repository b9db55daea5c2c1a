namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
  /// <summary>
  /// One field of a saved filter: whether it is checked and its value as XML text.
  /// </summary>
  public class FilterDataFieldContainer
  {
    private string fieldName_ = string.Empty;
    private bool checked_ = false;
    private string xmlValue_ = string.Empty;

    public string FieldName
    {
      get { return fieldName_; }
      set { fieldName_ = value; }
    }

    public bool Checked
    {
      get { return checked_; }
      set { checked_ = value; }
    }

    public string XMLValue
    {
      get { return xmlValue_; }
      set { xmlValue_ = value; }
    }
  }
}
