/*
 * Holds the JournalSrc type name, its field names and their filter column names, and builds the
 * default journal view for that row type. Reference and enum fields filter on a name with an "_ID"
 * suffix, while string fields filter on their own name. GetDefaultViewColumns starts from the
 * system columns and appends one column per field, in field order. Captions come from resources
 * for the given culture, and custom attributes name the referenced types, matching the arguments
 * used in JournalSrc.initRow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;


namespace BELLERIA.BLL.Objects.FDJournal
{
public static class JournalSrc_Constants
{
public const string JournalSrc_TypeName="JournalSrc";
public const string PartView="PartView";
/// <summary>
/// Reference and enum fields filter on the "_ID" column; OpenMode and ViewAlias filter on
/// themselves.
/// </summary>
public const string PartView_Filter="PartView_ID";
public const string OnRun="OnRun";
public const string OnRun_Filter="OnRun_ID";
public const string OpenMode="OpenMode";
public const string OpenMode_Filter="OpenMode";
public const string ViewAlias="ViewAlias";
public const string ViewAlias_Filter="ViewAlias";
public const string TheDefaultFilter="TheDefaultFilter";
public const string TheDefaultFilter_Filter="TheDefaultFilter_ID";
public const string DocumentState="DocumentState";
public const string DocumentState_Filter="DocumentState_ID";


	
	/// <summary>The name of native type for view in a language defined by parameter </summary>>
	public static string JournalSrc_Caption( System.Globalization.CultureInfo Culture)
	{
		// Reads the "Caption" entry of the Document resources; a null culture makes
		// ResourceManager use the current UI culture.
		System.Resources.ResourceManager resourceManager = global::BELLERIA.BLL.Objects.FDJournal.Resources.Document.ResourceManager;

		return resourceManager.GetString("Caption", Culture);
	}
	/// <summary>
	/// Columns collection as List
	/// </summary>
	/// <param name="culture">define view language</param>
	public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
	{
		
		IFDJournalParameterColumn newIFDJournalParameterColumn=null;

		// The six field columns below are appended after the system columns from RowViewHelper.
		List<IFDJournalParameterColumn> ifdjournalparametercolumns= BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false);

		System.Resources.ResourceManager resourceManager = global::BELLERIA.BLL.Objects.FDJournal.Resources.JournalSrc_DefView.ResourceManager;

		
			// Each column takes the field name, a localized caption (null if the resource has no
			// entry), string sorting, the culture name or null, DbType.String and the field class.
			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  PartView,  resourceManager.GetString(PartView,culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldRow));
			// These match the FieldRow arguments for PartView in initRow: document type OBJECTTYPE
			// and row type PARTVIEW.
			newIFDJournalParameterColumn.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			newIFDJournalParameterColumn.CustomAttributeSet("RowTypeName", "PARTVIEW");

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  OnRun,  resourceManager.GetString(OnRun,culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
			// Names the same enumeration that initRow loads for OnRun.
			newIFDJournalParameterColumn.CustomAttributeSet("EnumName", "OnJournalRowClick");

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			// The literal equals the OpenMode constant; string columns carry no custom attributes.
			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  "OpenMode",  resourceManager.GetString("OpenMode",culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldString));
			

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  "ViewAlias",  resourceManager.GetString("ViewAlias",culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldString));
			

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  TheDefaultFilter,  resourceManager.GetString(TheDefaultFilter,culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.GalbeTec));
			// A document reference carries only DocumentTypeName, the FDFilter type given to
			// GalbeTec in initRow.
			newIFDJournalParameterColumn.CustomAttributeSet("DocumentTypeName", "FDFilter");

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			newIFDJournalParameterColumn = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(  DocumentState,  resourceManager.GetString(DocumentState,culture), global::BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldRow));
			// Both attributes are FDSTATUS, as in the DocumentState FieldRow in initRow.
			newIFDJournalParameterColumn.CustomAttributeSet("DocumentTypeName", "FDSTATUS");
			newIFDJournalParameterColumn.CustomAttributeSet("RowTypeName", "FDSTATUS");

			ifdjournalparametercolumns.Add(newIFDJournalParameterColumn);

			// Returns the list from DefaultSystemRowViewColumns with the six field columns added.
			return ifdjournalparametercolumns;

	}
}

}
