/*
 * Describes one named attribute of a site. It holds a current value, a default value, a value
 * type, and flags for mandatory, nullable, system, read-only and password-style display. Both
 * constructors set every property, and each starts Value as null rather than copying Default.
 */
namespace BELLERIA.BLL.ConfigurationProvider
{
    public class SiteDescriptionAttribute : ISiteDescriptionAttribute
    {
     
        public string Default
        {
            get;
            set;
        }

        public bool Mandatory
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public bool Nullable
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public SiteDescriptionAttributeType ValueType
        {
            get;
            set;
        }

        public bool System
        {
            get;
            set;
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public bool PasswordStyle
        {
            get;
            set;
        }

        /// <summary>
        /// The parameter order differs from the property order: system comes first and readOnly
        /// last. Arguments passed by position must follow that order.
        /// </summary>
        public SiteDescriptionAttribute(
            bool system,
            string default_value,
            bool mandatory,
            string name,
            bool nullable,
            SiteDescriptionAttributeType valueType,
            bool readOnly)
        { 
            // Null rather than Default. This lets callers tell an attribute that has not been set
            // apart from one that holds its default value.
            this.Value    = null;
            this.Default = default_value;
            this.Mandatory = mandatory;
            this.Name =name;
            this.Nullable = nullable;
            this.ValueType = valueType;
            this.System = system;
            this.ReadOnly = readOnly;
            // The shorter constructor always gives a non-password attribute. Use the
            // eight-argument form to set the flag.
            this.PasswordStyle = false; 
        }

        public SiteDescriptionAttribute(
            bool system,
            string default_value,
            bool mandatory,
            string name,
            bool nullable,
            SiteDescriptionAttributeType valueType,
            bool readOnly,
            bool passwordStyle)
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
