/*
 * Names the row type and its fields and builds the default journal view columns. The field-name
 * constants equal the F_N_ names in METHODRESTRICTION, and each _Filter variant appends _ID.
 * GetDefaultViewColumns starts from the system row columns and appends one column per field.
 * Headers are localized from the view resource, keyed by field name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
	public static class METHODRESTRICTION_Constants {

		public const string METHODRESTRICTION_TypeName = "METHODRESTRICTION";
		public const string Part = "Part";
        public const string Part_Filter = "Part_ID";
		public const string Method = "Method";
        public const string Method_Filter = "Method_ID";
		public const string IsRestricted = "IsRestricted";
        public const string IsRestricted_Filter = "IsRestricted_ID";

		public static string METHODRESTRICTION_Caption(CultureInfo Culture) {
			// Looks up the Caption key in the Document resource for the given culture;
			// ResourceManager.GetString returns null when the key is missing.
			return BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}
		
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) {
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.METHODRESTRICTION_DefView.ResourceManager;
			
			// Every column sorts as a string with DbType.String. The reference columns carry the
			// same DocumentTypeName and RowTypeName that initRow uses for Part and Method.
			column = new FDJournalParameterColumn(Part, rm.GetString(Part, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet(@"DocumentTypeName", @"OBJECTTYPE");
			column.CustomAttributeSet(@"RowTypeName", @"PART");
            result.Add(column);
			column = new FDJournalParameterColumn(Method, rm.GetString(Method, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet(@"DocumentTypeName", @"OBJECTTYPE");
			column.CustomAttributeSet(@"RowTypeName", @"TYPEMENU");
            result.Add(column);
			column = new FDJournalParameterColumn(IsRestricted, rm.GetString(IsRestricted, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			// The enum column carries EnumName Boolean, matching the enumerator the row loads for
			// IsRestricted.
			column.CustomAttributeSet(@"EnumName", @"Boolean");
            result.Add(column);
            return result;
		}

	}
}
