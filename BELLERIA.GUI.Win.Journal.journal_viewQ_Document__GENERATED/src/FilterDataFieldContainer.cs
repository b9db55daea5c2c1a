	/*
	 * Stores one filter field's state as plain properties for XmlSerializer: its name, checked
	 * flag, XML value and an EnvironmentVariableType. The parameterless constructor sets empty
	 * strings, false and EnvironmentVariableType.None, so no string starts out null.
	 */
	using static BELLERIA.BLL.Common.EnvironmentHelper;
	using System.Xml.Serialization;

	namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document__GENERATED
	{
		public class FilterDataFieldContainer
		{
			private string fieldName_;
			private bool checked_;
			private string xmlValue_;
			private EnvironmentVariableType environmentVariable_;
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
			
			public EnvironmentVariableType EnvironmentVariable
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
			
			public FilterDataFieldContainer()
			{
				fieldName_ = string.Empty;
				checked_ = false;
				xmlValue_ = string.Empty;
				environmentVariable_ = EnvironmentVariableType.None;
			}
		}
	}
