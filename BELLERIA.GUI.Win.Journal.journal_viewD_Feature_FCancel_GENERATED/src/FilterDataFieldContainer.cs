/*
 * Stores the state of one filter field: its name, whether it is checked, its value as XML text and
 * an environment variable type. The constructor sets every field to an empty or default value. A
 * field that is deserialized or built without some properties set therefore starts from empty
 * strings, false and None.
 */
using System.Xml.Serialization;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FCancel_GENERATED
{
    public class FilterDataFieldContainer
    {
        private string fieldName_;
        public string FieldName 
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }

        private bool checked_ ;
        public bool Checked  
        {
            get { return checked_; } 
            set { checked_ = value; }
        }

        private string xmlValue_;
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }

        private EnvironmentHelper.EnvironmentVariableType environmentVariable_;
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
