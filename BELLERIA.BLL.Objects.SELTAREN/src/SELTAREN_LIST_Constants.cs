using System.Collections.Generic;
using System.Text;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SELTAREN.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.SELTAREN
{
  /// <summary>
  /// Type name, field names and journal column setup for the list section.
  /// </summary>
  public static class SELTAREN_LIST_Constants
  {
    #region Metadata_Constants
    public const string SELTAREN_LIST_TypeName = "SELTAREN_LIST";
    public const string DRAROLIORef = "DRAROLIORef";
    /// <summary>
    /// The filter name for DRAROLIORef differs from the field name and uses the "_ID" suffix.
    /// </summary>
    public const string DRAROLIORef_Filter = "DRAROLIORef_ID";

    public static string SELTAREN_LIST_Caption(System.Globalization.CultureInfo Culture)
    {
      // The caption is read from the list's own resources.
      System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.SELTAREN.Resources.SELTAREN_LIST.ResourceManager;
      return rm.GetString("Caption", Culture);
    }

		/// <summary>
    /// Составляем список реквизитов отображаемых в журнале или в окне выбора.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {

			IFDJournalParameterColumn column = null;
      // The system columns come first and the DRAROLIORef column is appended after them.
      List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			#region Поля реквизитов документа, у коллекции "Список МЭИ" выводить
			System.Resources.ResourceManager rfr = BELLERIA.BLL.Objects.SELTAREN.Resources.SELTAREN_LIST.ResourceManager;
			column = new FDJournalParameterColumn(
							DRAROLIORef,
							rfr.GetString(DRAROLIORef, culture),
							ColumnSortType.AsString,
							culture.Name,
							false,
							true,
							System.Data.DbType.AnsiString,
							typeof(Fields.GalbeTec));
			// Marks the column as a document reference of type "QUAVEVIA", the same type the row
			// field uses.
			column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			
			result.Add(column);

			#endregion

			return result;
    }

    #region Константы для локализации виртуальных полей
    #region Доступные поля для фильтра

    #endregion Доступные поля для фильтра

    #endregion
    #endregion
  }
}
