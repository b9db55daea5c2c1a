/*
 * Carries one field's filter setting: the field name, whether the field is checked, its value as
 * XML text, and an EnvironmentHelper variable type. The constructor sets empty strings, false and
 * CurrentUser, so a new entry never starts with null strings. The public parameterless constructor
 * and read-write properties are what XmlSerializer needs to rebuild entries from saved settings.
 */
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED
{
  public class FilterDataFieldContainer
  {
    #region  Property members
    private string fieldName_;
    private bool   checked_;
    private string xmlValue_;
    private EnvironmentHelper.EnvironmentVariableType environmentVariable_;
    #endregion Property members

    #region  Properties
    public string FieldName
    {
      get { return this.fieldName_; }
      set { this.fieldName_ = value; }
    }
    public bool Checked
    {
      get { return this.checked_; }
      set { this.checked_ = value; }
    }
    public string XMLValue
    {
      get { return this.xmlValue_; }
      set { this.xmlValue_ = value; }
    }
    public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
    {
      get { return this.environmentVariable_; }
      set { this.environmentVariable_ = value; }
    }

    #endregion  Properties

    //-------------------------------------------------------------------------------------------
    public FilterDataFieldContainer()
    {
      this.fieldName_              = string.Empty;
      this.checked_                = false;
      this.xmlValue_               = string.Empty;
      // AddOrReplaceField never sets EnvironmentVariable, so entries it appends keep this
      // CurrentUser default; Copy carries whatever value is present over to the duplicate.
      this.environmentVariable_    = EnvironmentHelper.EnvironmentVariableType.CurrentUser;
    }
    //-------------------------------------------------------------------------------------------
  }//      public class FilterDataFieldContainer
}
