namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDEntityLeaderShip
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDEntityLeaderShip()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDEntityLeaderShip", typeof(STDEntityLeaderShip).Assembly);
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
        
        public static string STDEntityLeaderShip_Caption
        {
            get
            {
                return ResourceManager.GetString("STDEntityLeaderShip_Caption", resourceCulture);
            }
        }
        
        public static string STDEntityLeaderShip_Description
        {
            get
            {
                return ResourceManager.GetString("STDEntityLeaderShip_Description", resourceCulture);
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
        
        public static string FIELD_PositionName_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_PositionName_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_PositionName_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_PositionName_Description", resourceCulture);
            }
        }
        
        public static string FIELD_FullName_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_FullName_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_FullName_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_FullName_Description", resourceCulture);
            }
        }
        
        public static string FIELD_ShortName_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_ShortName_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_ShortName_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_ShortName_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsActual_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsActual_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsActual_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsActual_Description", resourceCulture);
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
        
        public static string FIELD_ChiefLegal_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_ChiefLegal_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_ChiefLegal_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_ChiefLegal_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsChief_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsChief_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsChief_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsChief_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsAccount_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsAccount_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsAccount_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_IsAccount_Description", resourceCulture);
            }
        }
        
        public static string FIELD_DateStart_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_DateStart_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_DateStart_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_DateStart_Description", resourceCulture);
            }
        }
        
        public static string FIELD_DateEnd_Caption
        {
            get
            {
                return ResourceManager.GetString("FIELD_DateEnd_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_DateEnd_Description
        {
            get
            {
                return ResourceManager.GetString("FIELD_DateEnd_Description", resourceCulture);
            }
        }
    }
}
