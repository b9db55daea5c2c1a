/*
 * Supplies the IXRIFEN_EXPORT_TABLES row type's names as constants: the type name, each field name
 * and the key used to filter on it. It also provides a localized caption lookup and the default
 * list columns. Reference and enum fields filter on the field name with an _ID suffix, while
 * Sequence and MCode filter on their plain names. Both methods read the type's ResourceManager, so
 * captions and column headers follow the culture passed in.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;

using static BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES_Constants;

using Array = System.Array;

using DataColumn = System.Data.DataColumn;
using DataMemberAttribute = System.Runtime.Serialization.DataMemberAttribute;
using DataRow = System.Data.DataRow;
using Delegate = System.Delegate;
using Debug = System.Diagnostics.Debug;
using Debugger = System.Diagnostics.Debugger;
using DataRelation = System.Data.DataRelation;
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;
using DbType = System.Data.DbType;
using Exception = System.Exception;
using Enum = System.Enum;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using MethodInfo = System.Reflection.MethodInfo;
using SqlDbType = System.Data.SqlDbType;
using SynchronizationContext = System.Threading.SynchronizationContext;

namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// Column names and filter keys for IXRIFEN_EXPORT_TABLES, plus its caption and default list
    /// columns.
    /// </summary>
    public static class IXRIFEN_EXPORT_TABLES_Constants
    {

            


            public const String IXRIFEN_EXPORT_TABLES_TypeName = "IXRIFEN_EXPORT_TABLES";

			




			
			public const String Sequence = "Sequence";

			public const String Sequence_Filter = "Sequence";

			public const String MCode = "MCode";

			public const String MCode_Filter = "MCode";

			public const String TableRef = "TableRef";

			public const String TableRef_Filter = "TableRef_ID";

			public const String IsColumnsShifted = "IsColumnsShifted";

			public const String IsColumnsShifted_Filter = "IsColumnsShifted_ID";

			public const String IsAllColumns = "IsAllColumns";

			public const String IsAllColumns_Filter = "IsAllColumns_ID";

			public const String IsActive = "IsActive";

			public const String IsActive_Filter = "IsActive_ID";

			public const String IsRowsAsOnecolumn = "IsRowsAsOnecolumn";

			public const String IsRowsAsOnecolumn_Filter = "IsRowsAsOnecolumn_ID";

			


            /// <summary>
            /// ResourceManager.GetString uses the current UI culture when Culture is null, and
            /// returns null when no Caption entry exists.
            /// </summary>
            public static String IXRIFEN_EXPORT_TABLES_Caption(CultureInfo Culture)
            {
                ResourceManager res_man = BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_TABLES.ResourceManager;
			    return res_man.GetString("Caption", Culture);
            }

			/// <summary>
			/// Adds this type's columns after the default system columns; Sequence sorts
			/// as a number, the rest by their data type.
			/// </summary>
			public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
			{
				IFDJournalParameterColumn column = null;
				// The seven field columns are appended in the same order in which initRow creates
				// the fields, so the list order matches the row's field order.
				List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
				ResourceManager resManager =
				    BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_TABLES.ResourceManager;

				// Each header comes from the resource entry named after its column. A null culture
				// leaves the column's culture name null and makes the header lookup use the
				// current UI culture.
				column = new FDJournalParameterColumn("Sequence",
					 	resManager.GetString("Sequence", culture),
						ColumnSortType.AsNumeric,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.Int64, typeof(FieldInt));
				columns.Add(column);
				column = new FDJournalParameterColumn("MCode",
					 	resManager.GetString("MCode", culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldString));
				columns.Add(column);

				column = new FDJournalParameterColumn(TableRef,
					 	resManager.GetString(TableRef, culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldRow));
				// These two attributes carry the same document type and row type that initRow
				// gives the TableRef FieldRow, so the column names the same target as the field.
				column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
				column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE");
				columns.Add(column);

				column = new FDJournalParameterColumn(IsColumnsShifted,
					 	resManager.GetString(IsColumnsShifted, culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldEnum));
				// EnumName matches the "Boolean" enumerator that initRow loads into each flag
				// field's DataTable; the three flag columns that follow repeat this setup.
				column.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(column);

				column = new FDJournalParameterColumn(IsAllColumns,
					 	resManager.GetString(IsAllColumns, culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(column);

				column = new FDJournalParameterColumn(IsActive,
					 	resManager.GetString(IsActive, culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(column);

				column = new FDJournalParameterColumn(IsRowsAsOnecolumn,
					 	resManager.GetString(IsRowsAsOnecolumn, culture),
						ColumnSortType.AsString,
						culture == null ? null : culture.Name,
						false,
						true,
						DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(column);

				return columns;
			}
    }
}
