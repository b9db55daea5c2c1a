namespace BELLERIA.Common
{
  // Nested in the class IconManager, so that IconManager.Properties.Resources and the members of
  // IconManager resolve under the same name.
  public static partial class IconManager { public static class Properties {
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class Resources
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager => Resources.resourceMan = Resources.resourceMan ?? new System.Resources.ResourceManager("FD.Common.IconManager.Properties.Resources", typeof (Resources).Assembly);

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
      get => Resources.resourceCulture;
      set => Resources.resourceCulture = value;
    }

    public static System.Drawing.Icon ActionModeBuilder => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (ActionModeBuilder), Resources.resourceCulture);

    public static System.Drawing.Bitmap Add => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Add), Resources.resourceCulture);

    public static System.Drawing.Icon AddApplication => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (AddApplication), Resources.resourceCulture);

    public static System.Drawing.Icon AddJournal => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (AddJournal), Resources.resourceCulture);

    public static System.Drawing.Icon AddReference => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (AddReference), Resources.resourceCulture);

    public static System.Drawing.Icon Apply => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Apply), Resources.resourceCulture);

    public static System.Drawing.Icon BatFile => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (BatFile), Resources.resourceCulture);

    public static System.Drawing.Icon Close => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Close), Resources.resourceCulture);

    public static System.Drawing.Icon Config => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Config), Resources.resourceCulture);

    public static System.Drawing.Bitmap Copy => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Copy), Resources.resourceCulture);

    public static System.Drawing.Icon CreatePack => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (CreatePack), Resources.resourceCulture);

    public static System.Drawing.Icon DefaultValue => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (DefaultValue), Resources.resourceCulture);

    public static System.Drawing.Icon DefaultValueScriptBuilder => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (DefaultValueScriptBuilder), Resources.resourceCulture);

    public static System.Drawing.Bitmap Delete => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Delete), Resources.resourceCulture);

    public static System.Drawing.Icon DynamicFilterScriptBuilder => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (DynamicFilterScriptBuilder), Resources.resourceCulture);

    public static System.Drawing.Bitmap Edit => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Edit), Resources.resourceCulture);

    public static System.Drawing.Icon FD => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (FD), Resources.resourceCulture);

    public static System.Drawing.Icon FD1 => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (FD1), Resources.resourceCulture);

    public static System.Drawing.Icon FDApplication => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (FDApplication), Resources.resourceCulture);

    public static System.Drawing.Bitmap Filter => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Filter), Resources.resourceCulture);

    public static System.Drawing.Bitmap Filter_Cancel => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Filter_Cancel), Resources.resourceCulture);

    public static System.Drawing.Icon FormDesign => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (FormDesign), Resources.resourceCulture);

    public static System.Drawing.Icon FormDesignLoad => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (FormDesignLoad), Resources.resourceCulture);

    public static System.Drawing.Icon Journal => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Journal), Resources.resourceCulture);

    public static System.Drawing.Icon Journal_MandatoryFilter => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Journal_MandatoryFilter), Resources.resourceCulture);

    public static System.Drawing.Icon Keys => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Keys), Resources.resourceCulture);

    public static System.Drawing.Icon LeftArrowLong_Blue => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (LeftArrowLong_Blue), Resources.resourceCulture);

    public static System.Drawing.Icon NewStar => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (NewStar), Resources.resourceCulture);

    public static System.Drawing.Icon OK => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (OK), Resources.resourceCulture);

    public static System.Drawing.Icon Options => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Options), Resources.resourceCulture);

    public static System.Drawing.Bitmap Paste => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Paste), Resources.resourceCulture);

    public static System.Drawing.Bitmap Refresh => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (Refresh), Resources.resourceCulture);

    public static System.Drawing.Icon RefreshButton => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (RefreshButton), Resources.resourceCulture);

    public static System.Drawing.Icon Report => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Report), Resources.resourceCulture);

    public static System.Drawing.Icon ReportExcel => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (ReportExcel), Resources.resourceCulture);

    public static System.Drawing.Icon ReportWord => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (ReportWord), Resources.resourceCulture);

    public static System.Drawing.Icon RightArrowLong_Blue => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (RightArrowLong_Blue), Resources.resourceCulture);

    public static System.Drawing.Icon RoleAWPSync => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (RoleAWPSync), Resources.resourceCulture);

    public static System.Drawing.Icon Save => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Save), Resources.resourceCulture);

    public static System.Drawing.Icon SaveAndCloseButton => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (SaveAndCloseButton), Resources.resourceCulture);

    public static System.Drawing.Icon Search => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Search), Resources.resourceCulture);

    public static System.Drawing.Icon Search_Left_Blue => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Search_Left_Blue), Resources.resourceCulture);

    public static System.Drawing.Icon Search_Right_Blue => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Search_Right_Blue), Resources.resourceCulture);

    public static System.Drawing.Icon Settings => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Settings), Resources.resourceCulture);

    public static System.Drawing.Icon StatusConfirm => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (StatusConfirm), Resources.resourceCulture);

    public static System.Drawing.Icon StatusReject => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (StatusReject), Resources.resourceCulture);

    public static System.Drawing.Icon Tools => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Tools), Resources.resourceCulture);

    public static System.Drawing.Bitmap View => (System.Drawing.Bitmap) Resources.ResourceManager.GetObject(nameof (View), Resources.resourceCulture);

    public static System.Drawing.Icon Xml => (System.Drawing.Icon) Resources.ResourceManager.GetObject(nameof (Xml), Resources.resourceCulture);
  }
}}
}
