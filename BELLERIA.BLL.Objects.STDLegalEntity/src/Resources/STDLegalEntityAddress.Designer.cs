namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDLegalEntityAddress
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDLegalEntityAddress()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityAddress", typeof(STDLegalEntityAddress).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        public static string STDLegalEntityAddress_Caption
        {
            get
            {
                return ResourceManager.GetString("STDLegalEntityAddress_Caption", resourceCulture);
            }
        }
        
        public static string STDLegalEntityAddress_Description
        {
            get
            {
                return ResourceManager.GetString("STDLegalEntityAddress_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Sequence_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_Sequence_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Sequence_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsDefault_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsDefault_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsDefault_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsDefault_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Name_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Name_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Address_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_Address_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Address_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_Address_Description", resourceCulture);
            }
        }
    }
}
