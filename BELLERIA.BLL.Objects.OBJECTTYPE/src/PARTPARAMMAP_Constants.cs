using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using Document = BELLERIA.BLL.Objects.OBJECTTYPE.Document;
using System.Data;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.OBJECTTYPE;
public static class PARTPARAMMAP_Constants 
{
	/// <summary>
	/// Names here must match the field names used in PARTPARAMMAP.
	/// </summary>
	public const string PARTPARAMMAP_TypeName = "PARTPARAMMAP";

    //FieldName - Имя поля
/// <summary>
/// Field
/// </summary>
public const string FieldName = "FieldName";
/// <summary>
/// Field filter name.</br>
/// Filtering all records of document by current value of
/// field FieldName.
/// </summary>
public const string FieldName_Filter = "FieldName";


    //ParamName - Имя параметра
/// <summary>
/// Field
/// </summary>
public const string ParamName = "ParamName";
/// <summary>
/// Field filter name.</br>
/// Filtering all records of document by current value of
/// field ParamName.
/// </summary>
public const string ParamName_Filter = "ParamName";


    //NoEdit - Запретить редактирование параметра
/// <summary>
/// Field
/// </summary>
public const string NoEdit = "NoEdit";
/// <summary>
/// Field filter name.</br>
/// Filtering all records of document by current value of
/// field NoEdit.
/// </summary>
public const string NoEdit_Filter = "NoEdit_ID";


	/// <summary>
	/// Get the localized caption of the document
	/// </summary>
	/// <returns>Caption text</returns>
	/// <param name="Culture">Culture for caption rows</param>

	public static string PARTPARAMMAP_Caption(CultureInfo Culture)
			{
						var rec = Resources.Document.ResourceManager;
			return rec.GetString("Caption", Culture);
					}

	        /// <summary>Default view columns.</summary>
	public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
	{
		IFDJournalParameterColumn column = null;
		// System columns come first; the three columns below are appended in this order, each
		// sorted ascending.
		var columns = Common.RowViewHelper.DefaultSystemRowViewColumns(culture,true,false);
		var rec = Resources.PARTPARAMMAP_DefView.ResourceManager;
		// Captions come from the PARTPARAMMAP_DefView resources, and a missing key yields a null
		// caption.
		column = new FDJournalParameterColumn("FieldName", rec.GetString("FieldName", culture), ColumnSortType.AsString, culture?.Name, false,true,DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
		columns.Add(column);
		column = new FDJournalParameterColumn("ParamName", rec.GetString("ParamName", culture), ColumnSortType.AsString, culture?.Name, false,true,DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
		columns.Add(column);
		column = new FDJournalParameterColumn(PARTPARAMMAP_Constants.NoEdit, rec.GetString(PARTPARAMMAP_Constants.NoEdit, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
		// The column is tied to the Boolean enum so its values show as enum captions rather than
		// raw numbers.
		column.CustomAttributeSet("EnumName", "Boolean");
		columns.Add(column);
				return columns;
	
	}

} //Constants
