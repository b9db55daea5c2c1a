using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;

using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.FDTypeList
{
	public static class PartList_Constants
	{
		public const string PartList_TypeName = @"PartList";
		 /// <summary>
		 /// BELLERIA element name "Caption"
		 /// </summary>
		public const string Caption = "Caption";
		 /// <summary>
		 /// BELLERIA Filter element name "Caption_Filter"
		 /// </summary>
		public const string Caption_Filter = "Caption";
		 /// <summary>
		 /// BELLERIA element name "Name"
		 /// </summary>
		public const string Name = "Name";
		 /// <summary>
		 /// BELLERIA Filter element name "Name_Filter"
		 /// </summary>
		public const string Name_Filter = "Name";
		 /// <summary>
		 /// BELLERIA element name "DefView"
		 /// </summary>
		public const string DefView = "DefView";
		 /// <summary>
		 /// BELLERIA Filter element name "DefView_Filter"
		 /// </summary>
		public const string DefView_Filter = "DefView";
		 /// <summary>
		 /// BELLERIA element name "PartType"
		 /// </summary>
		public const string PartType = "PartType";
		 /// <summary>
		 /// BELLERIA Filter element name "PartType_Filter"
		 /// </summary>
		public const string PartType_Filter = "PartType_ID";
		 /// <summary>
		 /// BELLERIA element name "ObjectType"
		 /// </summary>
		public const string ObjectType = "ObjectType";
		 /// <summary>
		 /// BELLERIA Filter element name "ObjectType_Filter"
		 /// </summary>
		public const string ObjectType_Filter = "ObjectType";

		/// <summary>
		/// Looks up the localized caption of the PartList type for the given culture.
		/// </summary>
		public static string PartList_Caption(System.Globalization.CultureInfo Culture)
		{
			ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
			return rm.GetString(@"Caption", Culture);
		}

		/// <summary>
		/// Default journal view columns descriptions
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn jc=null;
			List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
			//Заголовок
			jc = new FDJournalParameterColumn("Caption", rm.GetString("Caption", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, false, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldStringLocalized));
			result.Add(jc);
			jc = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, false, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			result.Add(jc);
			//Представление
			jc = new FDJournalParameterColumn("DefView", rm.GetString("DefView", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, false, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			result.Add(jc);
			//Тип сущности
			jc = new FDJournalParameterColumn(PartType, rm.GetString(PartType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, false, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			jc.CustomAttributeSet(@"EnumName",PartType);
			result.Add(jc);
			//Object type
			jc = new FDJournalParameterColumn("ObjectType", rm.GetString("ObjectType", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, false, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			result.Add(jc);
			return result;
		}
	}
}
