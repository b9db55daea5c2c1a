using System;
using System.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.BRARELOR;

using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Objects.BRARELOR.Resources;

namespace BELLERIA.BLL.Objects.BRARELOR {
	
	/// <summary>
	/// Field and filter names for BRARELOR_ITEM. The reference and enum fields filter on a
	/// name with an _ID suffix, while the plain fields filter on their own name.
	/// </summary>
	public static class BRARELOR_ITEM_Constants {

		public const string BRARELOR_ITEM_TypeName	= "BRARELOR_ITEM";

		public const string Sequence	= "Sequence";
		public const string Sequence_Filter	= "Sequence";

		public const string Name	= "Name";
		public const string Name_Filter	= "Name";

		public const string TableRef	= "TableRef";
		public const string TableRef_Filter	= "TableRef_ID";

		public const string HeaderRef	= "HeaderRef";
		public const string HeaderRef_Filter	= "HeaderRef_ID";

		public const string RowRef	= "RowRef";
		public const string RowRef_Filter	= "RowRef_ID";

		public const string IsActive	= "IsActive";
		public const string IsActive_Filter	= "IsActive_ID";

		public const string RuleCode	= "RuleCode";
		public const string RuleCode_Filter	= "RuleCode";

		public const string IsSummary	= "IsSummary";
		public const string IsSummary_Filter	= "IsSummary_ID";

		/// <summary>
		/// The caption text comes from the shared Document resources instead of this type's
		/// resources, so a culture missing from the resources gets the resource manager's fallback.
		/// </summary>
		public static string BRARELOR_ITEM_Caption( System.Globalization.CultureInfo Culture) {
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Builds the default column list: the system columns first, then one column for each field
		/// in initRow order; Sequence sorts as a number.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns( System.Globalization.CultureInfo culture) {
			IFDJournalParameterColumn column = null;

			// The system columns are created with both flags false, and every column added below
			// passes false then true.
			System.Collections.Generic.List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager resources = Resources.BRARELOR_ITEM.ResourceManager;

			// FieldInt for TypeName: 'Int' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.Sequence,
				    resources.GetString(BRARELOR_ITEM_Constants.Sequence, culture), 
				    ColumnSortType.AsNumeric,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.Int64, typeof( FieldInt)
				    );
			result.Add(column);

			// FieldString for TypeName: 'String' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.Name,
				    resources.GetString(BRARELOR_ITEM_Constants.Name, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldString)
				    );
			result.Add(column);

			// FieldRow for TypeName: 'RowReference' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.TableRef,
				    resources.GetString(BRARELOR_ITEM_Constants.TableRef, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldRow)
				    );
			// Reference columns carry the document and row type names so the view resolves them to
			// the same PRIVONEX row types that the fields reference.
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE");
			result.Add(column);

			// FieldRow for TypeName: 'RowReference' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.HeaderRef,
				    resources.GetString(BRARELOR_ITEM_Constants.HeaderRef, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldRow)
				    );
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
			result.Add(column);

			// FieldRow for TypeName: 'RowReference' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.RowRef,
				    resources.GetString(BRARELOR_ITEM_Constants.RowRef, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldRow)
				    );
			column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(column);

			// FieldEnum for TypeName: 'Boolean' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.IsActive,
				    resources.GetString(BRARELOR_ITEM_Constants.IsActive, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldEnum)
				    );
			// Enum columns are listed as strings and name the Boolean enum used to show their
			// values.
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);

			// FieldMemo for TypeName: 'Memo' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.RuleCode,
				    resources.GetString(BRARELOR_ITEM_Constants.RuleCode, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldMemo)
				    );
			result.Add(column);

			// FieldEnum for TypeName: 'Boolean' isHidden: False
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					BRARELOR_ITEM_Constants.IsSummary,
				    resources.GetString(BRARELOR_ITEM_Constants.IsSummary, culture), 
				    ColumnSortType.AsString,
				    culture != null ? culture.Name : null,
				    false,
				    true,
				    System.Data.DbType.String, typeof( FieldEnum)
				    );
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);

			return result;
		}
		
	}
}
