/*
 * Holds the saved state of one filter field: its name, whether it is checked, its value as XML
 * text, and an environment variable type.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FInWork_GENERATED
{
	public class FilterDataFieldContainer
	{
		string fieldName_;		
		bool checked_;
		string xmlValue_;
		BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_; 
		
		public string FieldName
		{
			get
			{
				return fieldName_;
			}
			set
			{
				fieldName_ = value;
			}

		}

		public bool Checked
		{
			get
			{
				return checked_;
			}
			set
			{
				checked_ = value;
			}

		}


		public string XMLValue
		{
			get
			{
				return xmlValue_;
			}
			set
			{
				xmlValue_ = value;
			}

		}

		public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get
			{
				return environmentVariable_;
			}
			set
			{
				environmentVariable_ = value;
			}

		}

		/// <summary>
		/// Gives every field a non-null default, and the public parameterless form is what
		/// XmlSerializer needs to rebuild entries.
		/// </summary>
		public FilterDataFieldContainer()
		{
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None; 
		}
	}
}
