/*
 * Plain data holder for one field of a filter: its name, a checked flag, an XML-encoded value and
 * an environment-variable type. The constructor starts every instance with empty strings,
 * unchecked and the None variable type, so XmlSerializer keeps these defaults for any property a
 * stored element omits.
 */
using BELLERIA.BLL.Common; 

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
  public class FilterDataFieldContainer
  {
    private string fieldName_;
    private bool checked_;
    private string xmlValue_;
      private EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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

      public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
      {
          get { return environmentVariable_; }
          set { environmentVariable_ = value; }
      }

    public FilterDataFieldContainer()
    {
      fieldName_ = string.Empty;
      checked_ = false;
      xmlValue_ = string.Empty;
        environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
    }
  }
}
