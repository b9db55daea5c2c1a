/*
 * Supplies the names and default journal layout for StructFieldMethods rows. The field-name
 * constants match those the row class registers its fields under. The filter names for the
 * reference and enum fields carry an _ID suffix, while Sequence filters under its plain name.
 * GetDefaultViewColumns takes the system columns and appends one column per field, with headers
 * from culture-specific resources.
 */
using BELLERIA.BLL.Objects.FDTypeList.Resources;

using BELLERIA.BLL.Document;
using System.Data;
using System.Globalization;
using System.Collections.Generic;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	public static class StructFieldMethods_Constants
	{
		public const string StructFieldMethods_TypeName = "StructFieldMethods";
		public static string StructFieldMethods_Caption(CultureInfo Culture)
		{
			// The caption comes from the document-level resource set, not from the
			// StructFieldMethods_DefView set used for column headers.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
			// ResourceManager.GetString falls back to parent cultures and returns null when no
			// resource set has the key.
			return rm.GetString("Caption", Culture);
		}

		public const string Sequence = "Sequence";

		/// <summary>
		/// Sequence is filtered by its own name, whereas the reference and enum fields are filtered
		/// through their _ID columns.
		/// </summary>
		public const string Sequence_Filter = "Sequence";

		public const string TheFieldMethod = "TheFieldMethod";

		public const string TheFieldMethod_Filter = "TheFieldMethod_ID";

		public const string AllowIt = "AllowIt";

		public const string AllowIt_Filter = "AllowIt_ID";
		/// <summary>
		/// Default journal columns: the system columns followed by Sequence, which sorts as a
		/// number, then the method reference and the allowed flag.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			var json_col = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			IFDJournalParameterColumn column = null;
			
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.StructFieldMethods_DefView.ResourceManager;

							// Each column header is looked up in the view resources under the same
							// name as the field constant.
							column = new FDJournalParameterColumn(StructFieldMethods_Constants.Sequence
					, rm.GetString(StructFieldMethods_Constants.Sequence, culture)
					, ColumnSortType.AsNumeric, culture.Name, false,true, System.Data.DbType.Int64, typeof(FieldInt));
				json_col.Add(column);
				column = new FDJournalParameterColumn(StructFieldMethods_Constants.TheFieldMethod
					, rm.GetString(StructFieldMethods_Constants.TheFieldMethod, culture)
					
					, ColumnSortType.AsString, culture.Name, false,true, System.Data.DbType.String, typeof(FieldRow));
				// These attributes tell the view which document and row type the reference column
				// points to.
				column.CustomAttributeSet("DocumentTypeName", "FDTypeList");
				column.CustomAttributeSet("RowTypeName", "FieldMethods");
				json_col.Add(column);
				column = new FDJournalParameterColumn(StructFieldMethods_Constants.AllowIt
					, rm.GetString(StructFieldMethods_Constants.AllowIt, culture)
					
					, ColumnSortType.AsString, culture.Name, false,true, System.Data.DbType.String, typeof(FieldEnum));
				// Names the enumeration the column values come from.
				column.CustomAttributeSet("EnumName", "Boolean");
				json_col.Add(column);

			return json_col;
		}
	}
}
