/*
 * Holds the saved state of one filter field: its name, whether it is checked, its value as an XML
 * string, and an environment variable type. The constructor sets both strings to empty and the
 * type to None, so a new instance carries no null values until a setter assigns one.
 */
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED
{
  public class FilterDataFieldContainer
  {
    private string fieldName_= null;
    private bool checked_ = false;
    private string xmlValue_= null;
    private EnvironmentHelper.EnvironmentVariableType environmentVariable_= EnvironmentHelper.EnvironmentVariableType.None;

    public FilterDataFieldContainer()
    {
      fieldName_= string.Empty;
      checked_= false;
      xmlValue_= string.Empty;
      environmentVariable_= EnvironmentHelper.EnvironmentVariableType.None;
    }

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

  }
}
