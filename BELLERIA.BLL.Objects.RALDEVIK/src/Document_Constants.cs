/*
 * Resolves a RALDEVIK part type name to its localized caption, default journal columns and SQL
 * view name, and gives the document-wide caption, view and status list. Each part-based lookup
 * dispatches on the same eight type-name constants and hands the work to that part's own constants
 * class. A name outside that set, including null, falls through the switch and yields null.
 * Captions and status texts are read from the Document resource manager for the culture passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BELLERIA.BLL.Document;
using DataSet = System.Data.DataSet;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
  /// <summary>
  /// Static lookup tables for the RALDEVIK document that map a part type name to its caption,
  /// default journal columns and SQL view.
  /// </summary>
  public static class Document_Constants
  {
    /// <summary>
    /// Delegates to the matching part's caption method, so the caption text lives in that part's
    /// resources rather than here.
    /// </summary>
    public static string PartCaption(string part, CultureInfo culture)
    {
      switch (part)
      {
        case RALDEVIK_INFO_Constants.RALDEVIK_INFO_TypeName: return RALDEVIK_INFO_Constants.RALDEVIK_INFO_Caption(culture);
        case RALDEVIK_DATA_Constants.RALDEVIK_DATA_TypeName: return RALDEVIK_DATA_Constants.RALDEVIK_DATA_Caption(culture);
        case RALDEVIK_Approver_Constants.RALDEVIK_Approver_TypeName: return RALDEVIK_Approver_Constants.RALDEVIK_Approver_Caption(culture);
        case RALDEVIK_COMMENTS_Constants.RALDEVIK_COMMENTS_TypeName: return RALDEVIK_COMMENTS_Constants.RALDEVIK_COMMENTS_Caption(culture);
        case RALDEVIK_LINKED_Constants.RALDEVIK_LINKED_TypeName: return RALDEVIK_LINKED_Constants.RALDEVIK_LINKED_Caption(culture);
        case RALDEVIK_SCAN_Constants.RALDEVIK_SCAN_TypeName: return RALDEVIK_SCAN_Constants.RALDEVIK_SCAN_Caption(culture);
        case RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName: return RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_Caption(culture);
        case RALDEVIK_COLORS_Constants.RALDEVIK_COLORS_TypeName: return RALDEVIK_COLORS_Constants.RALDEVIK_COLORS_Caption(culture);
      }

      // Reached for any name that matches no case, and for null, because a switch on a null string
      // matches no constant label.
      return null;
    }

    public static string Caption(CultureInfo Culture)
    {
      System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
      return rm.GetString("Caption", Culture);
    }

    /// <summary>
    /// Builds a new dictionary on each call that maps five fixed status GUIDs to localized names.
    /// </summary>
    public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
    {
      Dictionary<Guid, string> result = new Dictionary<Guid, string>();
      System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
      // Each resource key is "S" followed by the GUID's 32 hex digits without dashes, so a status
      // added here needs a resource entry named the same way.
      result.Add(new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949"), rm.GetString("S5ee359a68cc4496aa2e38eb708260949", Culture));
      result.Add(new Guid("672f159b-8939-4247-99db-bec5f0afa266"), rm.GetString("S672f159b8939424799dbbec5f0afa266", Culture));
      result.Add(new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17"), rm.GetString("S08012f12e0ca4cafa8bafd5d93902d17", Culture));
      result.Add(new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f"), rm.GetString("Sd01e3cc9fe3945adb454b29351063e9f", Culture));
      result.Add(new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"), rm.GetString("Sfcd8c9445d144fada4e525c1b58f6b1e", Culture));
      return result;
    }

    /// <summary>
    /// Uses the same dispatch as PartCaption, returning that part's default journal column list or
    /// null for an unknown name.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
    {
      switch (part)
      {
        case RALDEVIK_INFO_Constants.RALDEVIK_INFO_TypeName: return RALDEVIK_INFO_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_DATA_Constants.RALDEVIK_DATA_TypeName: return RALDEVIK_DATA_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_Approver_Constants.RALDEVIK_Approver_TypeName: return RALDEVIK_Approver_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_COMMENTS_Constants.RALDEVIK_COMMENTS_TypeName: return RALDEVIK_COMMENTS_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_LINKED_Constants.RALDEVIK_LINKED_TypeName: return RALDEVIK_LINKED_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_SCAN_Constants.RALDEVIK_SCAN_TypeName: return RALDEVIK_SCAN_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName: return RALDEVIK_MLOG_Constants.GetDefaultViewColumns(culture);
        case RALDEVIK_COLORS_Constants.RALDEVIK_COLORS_TypeName: return RALDEVIK_COLORS_Constants.GetDefaultViewColumns(culture);
      }

      return null;
    }

    /// <summary>
    /// Возвращает список колонок для журнала без SQL-запроса представления
    /// </summary>
    /// <param name="culture"></param>
    /// <returns></returns>
    public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
    {
      // Only the RALDEVIK_INFO view has a column list here; any other view name returns null.
      switch (view_name)
      {
        case RALDEVIK_Constants.viewRALDEVIK_INFO: return RALDEVIK_INFO_Constants.GetViewColumns_viewRALDEVIK_INFO(culture);
      }

      return null;
    }

    public static string GetPartView(string part)
    {
      // Only the RALDEVIK_INFO part is backed by a view; the other seven known parts return null
      // explicitly, just as an unknown name does.
      switch (part)
      {
        case RALDEVIK_INFO_Constants.RALDEVIK_INFO_TypeName: return RALDEVIK_Constants.viewRALDEVIK_INFO;
        case RALDEVIK_DATA_Constants.RALDEVIK_DATA_TypeName: return null;
        case RALDEVIK_Approver_Constants.RALDEVIK_Approver_TypeName: return null;
        case RALDEVIK_COMMENTS_Constants.RALDEVIK_COMMENTS_TypeName: return null;
        case RALDEVIK_LINKED_Constants.RALDEVIK_LINKED_TypeName: return null;
        case RALDEVIK_SCAN_Constants.RALDEVIK_SCAN_TypeName: return null;
        case RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName: return null;
        case RALDEVIK_COLORS_Constants.RALDEVIK_COLORS_TypeName: return null;
      }

      return null;
    }

    /// <summary>
    /// The document as a whole uses the same view as its RALDEVIK_INFO part.
    /// </summary>
    public static string GetDocumentView()
    {
      return RALDEVIK_Constants.viewRALDEVIK_INFO;
    }
  }
}
