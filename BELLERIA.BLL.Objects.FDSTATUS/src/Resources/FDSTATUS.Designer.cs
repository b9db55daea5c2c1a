namespace BELLERIA.BLL.Objects.FDSTATUS.Resources
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class FDSTATUS {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal FDSTATUS() {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDSTATUS.Resources.FDSTATUS", typeof(FDSTATUS).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Состояния документов.
    /// </summary>
    public static string FDSTATUS_Caption {
      get {
        return ResourceManager.GetString("FDSTATUS_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Документ, описывающий возможные состояния документов.
    /// </summary>
    public static string FDSTATUS_Description {
      get {
        return ResourceManager.GetString("FDSTATUS_Description", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to № строки.
    /// </summary>
    public static string FIELD_Sequence_Caption {
      get {
        return ResourceManager.GetString("FIELD_Sequence_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Номер строки состояния.
    /// </summary>
    public static string FIELD_Sequence_Description {
      get {
        return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Название состояния.
    /// </summary>
    public static string FIELD_StatusName_Caption {
      get {
        return ResourceManager.GetString("FIELD_StatusName_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Название состояния документов.
    /// </summary>
    public static string FIELD_StatusName_Description {
      get {
        return ResourceManager.GetString("FIELD_StatusName_Description", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Начальное.
    /// </summary>
    public static string FIELD_IsStartup_Caption {
      get {
        return ResourceManager.GetString("FIELD_IsStartup_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Признак, указывающий является ли это состояние начальным.
    /// </summary>
    public static string FIELD_IsStartup_Description {
      get {
        return ResourceManager.GetString("FIELD_IsStartup_Description", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Конечное.
    /// </summary>
    public static string FIELD_IsEnd_Caption {
      get {
        return ResourceManager.GetString("FIELD_IsEnd_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Признак, указывающий является ли это состояние конечным.
    /// </summary>
    public static string FIELD_IsEnd_Description {
      get {
        return ResourceManager.GetString("FIELD_IsEnd_Description", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Код.
    /// </summary>
    public static string FIELD_CodeName_Caption {
      get {
        return ResourceManager.GetString("FIELD_CodeName_Caption", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Код статуса.
    /// </summary>
    public static string FIELD_CodeName_Description {
      get {
        return ResourceManager.GetString("FIELD_CodeName_Description", resourceCulture);
      }
    }
  }
}
