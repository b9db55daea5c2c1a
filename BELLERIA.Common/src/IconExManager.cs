/*
 * Exposes the embedded images and icons as Image values for UI code. Each getter reads one member
 * of the generated Resources class, reached through the FD alias for BELLERIA. Members stored as
 * Icon are turned into a new Bitmap with ToBitmap, and members stored as Bitmap are returned
 * unchanged. Every getter catches all exceptions and returns null instead, so a failed lookup
 * reaches the caller only as a null image. ImageToIcon turns an Image back into an Icon through
 * IconHelper.
 */
using System.Drawing;
using FD = BELLERIA; // the resource class keeps its original FD.Common.IconManager.Properties path here
namespace BELLERIA.Common
{
  public static class IconExManager
  {
    public static Image NewStar_Image
    {
      get
      {
        // NewStar is stored as an Icon, so ToBitmap builds a new Bitmap on each read. If the
        // resource is absent, GetObject yields null and the null cast succeeds. The ToBitmap call
        // on that null then throws, and the catch returns null.
        try { return FD.Common.IconManager.Properties.Resources.NewStar.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Edit_Image
    {
      get
      {
        // Edit is stored as a Bitmap, so it is returned without conversion. An absent resource
        // gives null here directly, without passing through the catch. A failure in the
        // ResourceManager, or a stored object that is not a Bitmap, still ends in the catch.
        try { return FD.Common.IconManager.Properties.Resources.Edit; }
        catch { return null; }
      }
    }

    public static Image View_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.View; }
        catch { return null; }
      }
    }

    public static Image Add_Image
    {
      get
      {
        // Add follows the same path as Edit, with no ToBitmap step.
        try { return FD.Common.IconManager.Properties.Resources.Add; }
        catch { return null; }
      }
    }

    public static Image Delete_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Delete; }
        catch { return null; }
      }
    }

    public static Image Refresh_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Refresh; }
        catch { return null; }
      }
    }

    public static Image Copy_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Copy; }
        catch { return null; }
      }
    }

    public static Image Paste_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Paste; }
        catch { return null; }
      }
    }

    public static Image Close_Image
    {
      get
      {
        // The catch takes every exception type, not just a missing resource. That includes an
        // InvalidCastException when the stored object is not an Icon, so a changed resource type
        // shows up only as a null image.
        try { return FD.Common.IconManager.Properties.Resources.Close.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Config_Image
    {
      get
      {
        // Config is converted from an Icon in the same way as NewStar, so each read allocates a
        // separate Bitmap.
        try { return FD.Common.IconManager.Properties.Resources.Config.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Keys_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Keys.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Options_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Options.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Settings_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Settings.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Xml_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Xml.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Report_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Report.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image ReportWord_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.ReportWord.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image ReportExcel_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.ReportExcel.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image OK_Image
    {
      get
      {
        // Reads the same OK resource as the OK property below. Because each call runs ToBitmap
        // again, the two properties never return the same Bitmap instance.
        try { return FD.Common.IconManager.Properties.Resources.OK.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Save_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Save.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image SaveAndClose_Image
    {
      get
      {
        // The property name and the resource key differ, so a rename of SaveAndCloseButton in the
        // resources has to be mirrored here.
        try { return FD.Common.IconManager.Properties.Resources.SaveAndCloseButton.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Apply_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Apply.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Search_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Search.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image RightArrowLong_Blue
    {
      get
      {
        // The blue arrow and blue search images are Icon resources like the rest, so they go
        // through ToBitmap too.
        try { return FD.Common.IconManager.Properties.Resources.RightArrowLong_Blue.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image LeftArrowLong_Blue
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.LeftArrowLong_Blue.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Search_Left_Blue
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Search_Left_Blue.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Search_Right_Blue
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Search_Right_Blue.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Filter
    {
      get
      {
        // Filter and Filter_Cancel are Bitmap resources, so neither is converted. A null from a
        // missing entry is returned as is.
        try { return FD.Common.IconManager.Properties.Resources.Filter; }
        catch { return null; }
      }
    }

    public static Image Filter_Cancel
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Filter_Cancel; }
        catch { return null; }
      }
    }

    public static Image Journal_MandatoryFilter
    {
      get
      {
        // Journal_MandatoryFilter is an Icon resource, unlike Filter above, so it does get
        // converted.
        try { return FD.Common.IconManager.Properties.Resources.Journal_MandatoryFilter.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image OK
    {
      get
      {
        // Identical to OK_Image: a second name for a fresh Bitmap of the same OK icon.
        try { return FD.Common.IconManager.Properties.Resources.OK.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image AddJournal_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.AddJournal.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image DefaultValue_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.DefaultValue.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image FD_Image
    {
      get
      {
        // The leading FD is the alias for BELLERIA. The trailing FD is the Icon member of
        // Resources, so the same token means two different things in this line.
        try { return FD.Common.IconManager.Properties.Resources.FD.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image FD1_Image
    {
      get
      {
        // FD1 is a separate Icon member of Resources, read and converted like FD.
        try { return FD.Common.IconManager.Properties.Resources.FD1.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Icon Journal
    {
      get
      {
        // Journal is the only property here typed Icon. It returns the resource object as
        // GetObject hands it back, with no ToBitmap conversion. Callers that need an Image must
        // convert it themselves, for example through ImageToIcon's counterpart on their side.
        try { return FD.Common.IconManager.Properties.Resources.Journal; }
        catch { return null; }
      }
    }

    public static Image Script_Image
    {
      get
      {
        // Script_Image is backed by the BatFile resource, so the property name does not match the
        // key it reads.
        try { return FD.Common.IconManager.Properties.Resources.BatFile.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image DynamicFilterScriptBuilder_Image
    {
      get
      {
        // The script builder images follow the Icon-to-Bitmap path, and any failure yields null.
        try { return FD.Common.IconManager.Properties.Resources.DynamicFilterScriptBuilder.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image DefaultValueScriptBuilder_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.DefaultValueScriptBuilder.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image FDApplication_Image
    {
      get
      {
        // FDApplication is distinct from FD and FD1 above, with its own resource key.
        try { return FD.Common.IconManager.Properties.Resources.FDApplication.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image Tools_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.Tools.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image CreatePack
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.CreatePack.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image FormDesign
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.FormDesign.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image FormDesignLoad
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.FormDesignLoad.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image ActionModeBuilder
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.ActionModeBuilder.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image AddApplication
    {
      get
      {
        // AddApplication and AddReference are Icon resources, converted on each read.
        try { return FD.Common.IconManager.Properties.Resources.AddApplication.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image RoleAWPSync
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.RoleAWPSync.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image AddReference_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.AddReference.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image RefreshButton_Image
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.RefreshButton.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image StatusConfirm
    {
      get
      {
        // StatusConfirm and StatusReject are the last Icon-backed getters, using the same
        // ToBitmap-plus-catch pattern as the rest.
        try { return FD.Common.IconManager.Properties.Resources.StatusConfirm.ToBitmap(); }
        catch { return null; }
      }
    }

    public static Image StatusReject
    {
      get
      {
        try { return FD.Common.IconManager.Properties.Resources.StatusReject.ToBitmap(); }
        catch { return null; }
      }
    }

    /// <summary>
    /// Casts to Bitmap, so any Image that is not a Bitmap, or null, throws and comes back as null.
    /// GetHicon creates a native icon handle that Icon.FromHandle does not take ownership of, so
    /// the returned Icon is a copy with its own handle, and that one is destroyed
    /// (IconHelper.IconFromBitmap).
    /// </summary>
    public static Icon ImageToIcon(Image image)
    {
      // A null image makes the Bitmap cast throw, and the catch then returns null. Any exception
      // raised inside IconHelper.IconFromBitmap also ends in the catch, so a null result does not
      // say which step failed.
      try { return IconHelper.IconFromBitmap((Bitmap) image); }
      catch { return null; }
    }
  }
}
