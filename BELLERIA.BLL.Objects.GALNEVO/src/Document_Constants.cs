/*
 * Static lookups for this document type that need no document instance: part captions, the
 * document caption from the resource "Caption", default row view columns and part views, each
 * chosen by exact, case-sensitive part name. Unknown parts give null here instead of deferring to
 * a base class, and the status list, named view columns and part views are always empty or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.GALNEVO.Resources;
using System.Globalization;

namespace BELLERIA.BLL.Objects.GALNEVO
{
public static class Document_Constants
{


    #region Свойства

    /// <summary>
    /// Each part name is delegated to its own constants class for a culture-specific caption; for
    /// example "IXRIFEN_EXPORT_ROWS" returns that part's caption, while "ixrifen_export_rows" or
    /// any unknown name returns null.
    /// </summary>
    public static string PartCaption(string part, CultureInfo culture)
    {
      switch (part)
      {
            case "GALNEVO":
                return GALNEVO_Constants.GALNEVO_Caption(culture);
            case "IXRIFEN_EXPORT_REPORTS":
                return IXRIFEN_EXPORT_REPORTS_Constants.IXRIFEN_EXPORT_REPORTS_Caption(culture);
            case "IXRIFEN_EXPORT_TABLES":
                return IXRIFEN_EXPORT_TABLES_Constants.IXRIFEN_EXPORT_TABLES_Caption(culture);
            case "IXRIFEN_EXPORT_ROWS":
                return IXRIFEN_EXPORT_ROWS_Constants.IXRIFEN_EXPORT_ROWS_Caption(culture);
            case "IXRIFEN_EXPORT_SET":
                return IXRIFEN_EXPORT_SET_Constants.IXRIFEN_EXPORT_SET_Caption(culture);
            case "IXRIFEN_EXPORT_SET_REPORTS":
                return IXRIFEN_EXPORT_SET_REPORTS_Constants.IXRIFEN_EXPORT_SET_REPORTS_Caption(culture);

            default:
            return null;
      }
    }
    /// <summary>
    /// Reads the "Caption" entry from the document's resource file for the given culture, with the
    /// lookup and fallback behaviour of the .NET ResourceManager.
    /// </summary>
    public static string Caption(CultureInfo Culture)
    {
      var resManager = global::BELLERIA.BLL.Objects.GALNEVO.Resources.Document.ResourceManager;
      return resManager.GetString("Caption", Culture);
    }

    /// <summary>
    /// No statuses are defined, so the result is always a new empty dictionary, matching
    /// Document.GetStatusesList.
    /// </summary>
    public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
    {
      Dictionary<Guid, string> d = new Dictionary<Guid, string>();

      var resManager = global::BELLERIA.BLL.Objects.GALNEVO.Resources.Document.ResourceManager;
     

      return d;
    }


    #endregion
    #region Методы


    /// <summary>
    /// Uses the same mapping as Document.GetDefaultRowViewColumns, except that an unknown part
    /// returns null here instead of going to a base class.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
    {
            switch (part)
            {
                case "GALNEVO":
                    return GALNEVO_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_REPORTS":
                    return IXRIFEN_EXPORT_REPORTS_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_TABLES":
                    return IXRIFEN_EXPORT_TABLES_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_ROWS":
                    return IXRIFEN_EXPORT_ROWS_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_SET":
                    return IXRIFEN_EXPORT_SET_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_SET_REPORTS":
                    return IXRIFEN_EXPORT_SET_REPORTS_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }


    }

    /// <summary>
    /// No named views exist, so every name returns null.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
    {
            switch (view_name)
            {
                default:
                    return null;
            }


    }

    /// <summary>
    /// Every branch, known or unknown, returns null.
    /// </summary>
    public static string GetPartView(string part)
    {
      switch (part)
      {
            case "GALNEVO":
                return null;
            case "IXRIFEN_EXPORT_REPORTS":
                return null;
            case "IXRIFEN_EXPORT_TABLES":
                return null;
            case "IXRIFEN_EXPORT_ROWS":
                return null;
            case "IXRIFEN_EXPORT_SET":
                return null;
            case "IXRIFEN_EXPORT_SET_REPORTS":
                return null;

            default:
            return null;
      }
    }


    #endregion

}
}
