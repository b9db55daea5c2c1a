using System;
using System.Data;
using BELLERIA;
using BELLERIA.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary> 
    /// Константы строки ModeStructField, описывают мету таблицы ModeStructField
    /// </summary>
    public static class ModeStructField_Constants
    {
        /// <summary>
        /// Название типа строки ModeStructField
        /// </summary>
        public const string ModeStructField_TypeName = "ModeStructField";

        /// <summary>
        /// Получить название типа языковое
        /// </summary>
        public static string ModeStructField_Caption(CultureInfo Culture)
        {
            ResourceManager resmgr = Resources.ModeStructField_DefView.ResourceManager;
			return resmgr.GetString("Caption", Culture);
        }


        /// <summary>
        /// Перечень колонок с наименованиями полей (колонок таблицы БД)
        /// </summary>
        /// <remarks>
        /// Порядок ввода полей. В процессе выполнения пересчитывается Порядок
        /// </remarks>
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string TheField = "TheField";
        public const string TheField_Filter = "TheField_ID";
        public const string AllowRead = "AllowRead";
        public const string AllowRead_Filter = "AllowRead_ID";
        public const string AllowModify = "AllowModify";
        public const string AllowModify_Filter = "AllowModify_ID";
    

        /// <summary>
        /// Returns the base system columns, then Sequence (sorted as a number), TheField, AllowRead
        /// and AllowModify, in that order. A null culture gives a null culture name and the default
        /// resource lookup.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> defViewColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager resmgr = Resources.ModeStructField_DefView.ResourceManager;

			// Sequence is an int field, but it is shown as an Int64 column.
			column = new FDJournalParameterColumn("Sequence", resmgr.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));

				defViewColumns.Add(column);	
			
			column = new FDJournalParameterColumn("TheField", resmgr.GetString("TheField", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			// These attributes tell the column which document and row type TheField points to,
			// matching the PartListField target set in the row.
			column.CustomAttributeSet("DocumentTypeName", "FDTypeList");
			column.CustomAttributeSet("RowTypeName", "PartListField");

				defViewColumns.Add(column);	
			
			column = new FDJournalParameterColumn("AllowRead", resmgr.GetString("AllowRead", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");

				defViewColumns.Add(column);	
			
			column = new FDJournalParameterColumn("AllowModify", resmgr.GetString("AllowModify", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");

				defViewColumns.Add(column);	
			
			return defViewColumns;
		}
    }




}
