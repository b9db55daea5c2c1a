namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDEntityLeaderShip_DefView
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDEntityLeaderShip_DefView()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDEntityLeaderShip_DefView", typeof(STDEntityLeaderShip_DefView).Assembly);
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
        
        public static string Sequence
        {
            get
            {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        public static string PositionName
        {
            get
            {
                return ResourceManager.GetString("PositionName", resourceCulture);
            }
        }
        
        public static string FullName
        {
            get
            {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        public static string ShortName
        {
            get
            {
                return ResourceManager.GetString("ShortName", resourceCulture);
            }
        }
        
        public static string IsActual
        {
            get
            {
                return ResourceManager.GetString("IsActual", resourceCulture);
            }
        }
        
        public static string IsDefault
        {
            get
            {
                return ResourceManager.GetString("IsDefault", resourceCulture);
            }
        }
        
        public static string ChiefLegal
        {
            get
            {
                return ResourceManager.GetString("ChiefLegal", resourceCulture);
            }
        }
        
        public static string IsChief
        {
            get
            {
                return ResourceManager.GetString("IsChief", resourceCulture);
            }
        }
        
        public static string IsAccount
        {
            get
            {
                return ResourceManager.GetString("IsAccount", resourceCulture);
            }
        }
        
        public static string DateStart
        {
            get
            {
                return ResourceManager.GetString("DateStart", resourceCulture);
            }
        }
        
        public static string DateEnd
        {
            get
            {
                return ResourceManager.GetString("DateEnd", resourceCulture);
            }
        }
    }
}
