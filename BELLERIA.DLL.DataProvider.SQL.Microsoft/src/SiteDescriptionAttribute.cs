/*
 * Holds the description of one site setting for ISiteDescriptionAttribute: its name, value type,
 * default, current value and flags for mandatory, nullable, system, read-only and password-style.
 * The two constructors differ only in PasswordStyle, which the shorter one sets to false.
 */
namespace BELLERIA.DLL.DataProvider.SQL.Microsoft
{ 
	using System; 
    using BELLERIA.BLL.ConfigurationProvider;
	 
 	public class SiteDescriptionAttribute : ISiteDescriptionAttribute
	{

		
		public string Default { get; set; }

		public bool Mandatory { get; set; }
		
		public string Name { get; set; }
		
		public bool Nullable { get; set; }

		/// <summary>
		/// Value starts as null in both constructors and stays so until assigned; Default is kept
		/// apart from it.
		/// </summary>
		public string Value { get; set; }
		
		public SiteDescriptionAttributeType ValueType { get; set; }

        public bool System { get; set; }

        public bool ReadOnly { get; set; }

        public bool PasswordStyle { get; set; }

        public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, SiteDescriptionAttributeType valueType, bool readOnly)
		{
			this.Value = null;
			this.Default = default_value;
			this.Mandatory = mandatory;
			this.Name = name;
			this.Nullable = nullable;
			this.ValueType = valueType;
			this.System = system;
			this.ReadOnly = readOnly;
			this.PasswordStyle = false;
		}

		public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, SiteDescriptionAttributeType valueType, bool readOnly, bool passwordStyle)
		{
			this.Value = null;
			this.Default = default_value;
			this.Mandatory = mandatory;
			this.Name = name;
			this.Nullable = nullable;
			this.ValueType = valueType;
			this.System = system;
			this.ReadOnly = readOnly;
			this.PasswordStyle = passwordStyle;
		}
	}
}
