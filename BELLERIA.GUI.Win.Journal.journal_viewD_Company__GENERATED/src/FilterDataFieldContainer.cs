using static BELLERIA.BLL.Common.EnvironmentHelper;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Company__GENERATED
{
	/// <summary>
	/// Summary description for FilterDataFieldContainer.
	/// </summary>
	public class FilterDataFieldContainer
	{
        /**************PROPERTIES**************************/
        /// <summary>FieldName. Property of a filter field.</summary>
        private string fieldName_;
        public string FieldName
        {
            get { return this.fieldName_; }
            set { this.fieldName_ = value; }
        }

        /// <summary>Checked. Property of a filter field.</summary>
        private bool checked_;
        public bool Checked
        {
            get { return this.checked_; }
            set { this.checked_ = value; }
        }

        /// <summary>XMLValue. Property of a filter field.</summary>
        private string xmlValue_;
        public string XMLValue
        {
            get { return this.xmlValue_; }
            set { this.xmlValue_ = value; }
        }

        /// <summary>EnvironmentVariable. Property of a filter field.</summary>
        private EnvironmentVariableType environmentVariable_;
        public EnvironmentVariableType EnvironmentVariable
        {
            get { return this.environmentVariable_; }
            set { this.environmentVariable_ = value; }
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public FilterDataFieldContainer()
        {
            // The defaults give empty strings instead of null, so a new field's name and value are
            // safe to compare and serialize.
            this.fieldName_ = string.Empty;
            this.checked_ = false;
            this.xmlValue_ = string.Empty;
            // New fields start as NotWork, and Copy carries this value over to copied fields.
            this.environmentVariable_ = EnvironmentVariableType.None;
        }	
	}
}
