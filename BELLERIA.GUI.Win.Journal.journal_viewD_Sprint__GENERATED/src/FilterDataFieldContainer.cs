/*
 * Holds one field's filter state: its name, a checked flag, the filter value as XML text and an
 * environment variable type, with defaults set by the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;

using FDGUIInterfaces = BELLERIA.GUI.Win;
using FDCommonTypes = BELLERIA.GUI.Common.Types;
using FDCommonLayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
{
  public class FilterDataFieldContainer
  {
    private String fieldName_;
    private Boolean checked_;
    private String xmlValue_;
    /// <summary>
    /// Set to None by the constructor; AddOrReplaceField never changes it, but Copy carries it
    /// over.
    /// </summary>
    private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

    public String FieldName
    {
        get { return fieldName_; }
        set { fieldName_ = value; }
    }

    public Boolean Checked
    {
        get { return checked_; }
        set { checked_ = value; }
    }

    public String XMLValue
    {
        get { return xmlValue_; }
        set { xmlValue_ = value; }
    }

    public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
    {
        get { return environmentVariable_; }
        set { environmentVariable_ = value; }
    }

        /// <summary>
        /// Starts with empty strings rather than null, unchecked and with no environment variable.
        /// </summary>
        public FilterDataFieldContainer()
    {
        fieldName_ = String.Empty;
        checked_ = false;
        xmlValue_ = String.Empty;
        environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
    }

  }//public class FilterDataFieldContainer	
}//namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
