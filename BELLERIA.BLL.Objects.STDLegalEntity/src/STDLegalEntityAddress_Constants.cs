/*
 * Name constants and default journal columns for STDLegalEntityAddress rows. Filter names match
 * field names except IsDefault, whose filter adds "_ID". The caption reads the shared document
 * resource, and GetDefaultViewColumns appends four field columns after the system columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.STDLegalEntity.Resources;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
	public static class STDLegalEntityAddress_Constants
	{
		/// <summary>
		/// Type name of the address row.
		/// </summary>
		public const string STDLegalEntityAddress_TypeName = "STDLegalEntityAddress";
		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string IsDefault = "IsDefault";
		/// <summary>
		/// The yes/no field filters on its "_ID" column.
		/// </summary>
		public const string IsDefault_Filter = "IsDefault_ID";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string Address = "Address";
		public const string Address_Filter = "Address";

		      /// <summary>
        /// Локализованный заголовок типа строки
        /// </summary>
        public static string STDLegalEntityAddress_Caption(CultureInfo Culture)
        {
           // Same "Caption" key and document resource set as the leadership constants.
           System.Resources.ResourceManager Resource = BELLERIA.BLL.Objects.STDLegalEntity.Resources.Document.ResourceManager;
           return Resource.GetString("Caption",Culture);
        }

                /// <summary>
        /// Возвращает представление колонок, которые должны быть в журнале по умолчанию
        /// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
            // Reused for each column; every instance is added before being replaced.
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> ret = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
        	System.Resources.ResourceManager DefResource = BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityAddress_DefView.ResourceManager;
			// Sequence sorts descending as Int64; the headers come from the
			// STDLegalEntityAddress_DefView resources.
			column = new FDJournalParameterColumn("Sequence", DefResource.GetString("Sequence", culture), ColumnSortType.Desc, culture == null ? null: culture.Name, false, true, System.Data.DbType.Int64, typeof(FieldInt));
			ret.Add(column);
			// The enum column is declared as String and tagged with EnumName "YesNo".
			column = new FDJournalParameterColumn(STDLegalEntityAddress_Constants.IsDefault, DefResource.GetString(STDLegalEntityAddress_Constants.IsDefault, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			ret.Add(column);
			column = new FDJournalParameterColumn("Name", DefResource.GetString("Name", culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			column = new FDJournalParameterColumn(STDLegalEntityAddress_Constants.Address, DefResource.GetString(STDLegalEntityAddress_Constants.Address, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			// The result holds the system columns followed by Sequence, IsDefault, Name and
			// Address.
			return ret;
		}
	}
}
