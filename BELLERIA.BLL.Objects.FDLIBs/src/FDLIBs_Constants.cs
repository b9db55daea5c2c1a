/*
 * Holds the string aliases that the FDLIBs journal and form use for their columns and filters, and
 * builds the default journal view from them. GetDefaultViewColumns starts with the system columns
 * from RowViewHelper and appends one column per data field: Sequence, Name, Caption, AssemblyName,
 * ClassName, ClassConfig and LIBTypeRef. Each column header is read from the FDLIBs_DefView
 * resources for the requested culture.
 */
using System;
using System.Data;
using D = BELLERIA.BLL.Document;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System.Reflection;
using System.Resources;
using System.Globalization;

using R = BELLERIA.BLL.Objects.FDLIBs.Resources;

namespace BELLERIA.BLL.Objects.FDLIBs
{ 
	#region class FDLIBs_Constants
	public static class FDLIBs_Constants
	{
    public const string FDLIBs_TypeName = "FDLIBs";
    /// <summary>
    ///  Псевдонимы колонок журнала и формы документа object type 
    /// </summary>
	    #region Column Final string constants
      public const string Sequence = "Sequence";
      /// <summary>
      /// Each filter alias equals its column alias, except LIBTypeRef, whose filter name carries
      /// the "_ID" suffix.
      /// </summary>
      public const string Sequence_Filter = "Sequence";
      public const string Name = "Name";
      public const string Name_Filter = "Name";
      public const string Caption = "Caption";
      public const string Caption_Filter = "Caption";
      public const string AssemblyName = "AssemblyName";
      public const string AssemblyName_Filter = "AssemblyName";
      public const string ClassName = "ClassName";
      public const string ClassName_Filter = "ClassName";
      public const string ClassConfig = "ClassConfig";
      public const string ClassConfig_Filter = "ClassConfig";
      public const string LIBTypeRef = "LIBTypeRef";
      public const string LIBTypeRef_Filter = "LIBTypeRef_ID";
	    #endregion Column Final string constants

	  #region Object Column Methods
    /// <summary>
    /// ResourceManager.GetString with a null culture falls back to the current UI culture, so a
    /// null argument still yields a caption.
    /// </summary>
    public static string FDLIBs_Caption(CultureInfo Culture)
    {
      System.Resources.ResourceManager res_man = R.Document.ResourceManager;
      return res_man.GetString("Caption", Culture);
    }
		
	  #endregion Object Column Methods

    public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
    		IFDJournalParameterColumn ViewColumn = null;
      	// The system columns go first, so the field columns below follow them in the view's order.
      	System.Collections.Generic.List<IFDJournalParameterColumn> result = 
        	RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
    
      // The column aliases double as resource keys, so renaming a constant also needs a matching
      // resource entry, or the header comes back null.
      System.Resources.ResourceManager res_man = R.FDLIBs_DefView.ResourceManager;
		  #region Columns definition
			// Sequence is the only column sorted ascending, so the journal defaults to creation
			// order. A null culture passes a null culture name to each column.
			ViewColumn = new FDJournalParameterColumn(Sequence, res_man.GetString(Sequence, culture), ColumnSortType.Asc, culture!=null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(Name, res_man.GetString(Name, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(Caption, res_man.GetString(Caption, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(AssemblyName, res_man.GetString(AssemblyName, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(ClassName, res_man.GetString(ClassName, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(ClassConfig, res_man.GetString(ClassConfig, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
			result.Add(ViewColumn);
			ViewColumn = new FDJournalParameterColumn(LIBTypeRef, res_man.GetString(LIBTypeRef, culture), ColumnSortType.None, culture!=null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
      // These attributes name the same document type and row type that FDLIBs.initRow gives the
      // LIBTypeRef FieldRow, so the column resolves the referenced rows the same way.
      ViewColumn.CustomAttributeSet("DocumentTypeName", "STDAppSrvRef");
      ViewColumn.CustomAttributeSet("RowTypeName", "STDAppSrvLIBType");
			result.Add(ViewColumn);
 			#endregion Columns definition

      return result;
    }}
	#endregion class FDLIBs_Constants
}
