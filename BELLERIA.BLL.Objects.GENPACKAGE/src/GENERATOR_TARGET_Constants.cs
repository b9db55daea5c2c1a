using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using System.Resources;
using BELLERIA.BLL.Objects.GENPACKAGE.Resources;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	/// <summary>
	/// Row GENERATOR_TARGET, Schema GENPACKAGE
	/// </summary>
    	public static class GENERATOR_TARGET_Constants
	{
		/// <summary>
		/// Type name under which this row is registered; the row class sets the same literal in
		/// every constructor.
		/// </summary>
		public const string GENERATOR_TARGET_TypeName			= "GENERATOR_TARGET";
		/// <summary>
		/// <true>Field "Name", type String, length 255</true>
		/// </summary>
						public const string Name = "Name";
		/// <summary>
		/// <ture>Filter for field "Name", type String, length 255</ture>
		/// </summary>
						public const string Name_Filter = "Name";
		/// <summary>
		/// <true>Field "TargetType", type Enum "TargetType"</true>
		/// </summary>
						public const string TargetType = "TargetType";
		/// <summary>
		/// <ture>Filter for field "TargetType", type Enum "TargetType"</ture>
		/// </summary>
						public const string TargetType_Filter = "TargetType_ID";
		/// <summary>
		/// <true>Field "Очередь", type String, length 255</true>
		/// </summary>
						public const string QueueName = "QueueName";
		/// <summary>
		/// <ture>Filter for field "Очередь", type String, length 255</ture>
		/// </summary>
						public const string QueueName_Filter = "QueueName";
		/// <summary>
		/// <true>Field "COM класс", type String, length 255</true>
		/// </summary>
						public const string GeneratorProgID = "GeneratorProgID";
		/// <summary>
		/// <ture>Filter for field "COM класс", type String, length 255</ture>
		/// </summary>
						public const string GeneratorProgID_Filter = "GeneratorProgID";
		/// <summary>
		/// <true>Field "Вариант", type Enum "GeneratorStyle"</true>
		/// </summary>
						public const string GeneratorStyle = "GeneratorStyle";
		/// <summary>
		/// <ture>Filter for field "Вариант", type Enum "GeneratorStyle"</ture>
		/// </summary>
						public const string GeneratorStyle_Filter = "GeneratorStyle_ID";
		/// <summary>
		/// <true>Field "Среда разработки", type Enum "DevelopmentBase"</true>
		/// </summary>
						public const string TheDevelopmentEnv = "TheDevelopmentEnv";
		/// <summary>
		/// <ture>Filter for field "Среда разработки", type Enum "DevelopmentBase"</ture>
		/// </summary>
						public const string TheDevelopmentEnv_Filter = "TheDevelopmentEnv_ID";

		/// <summary>
		/// Caption comes from this row type's own resources, not from the shared Document
		/// resources. A missing key yields null from ResourceManager.
		/// </summary>
		public static string GENERATOR_TARGET_Caption(System.Globalization.CultureInfo Culture)
		{
			ResourceManager rm = GENERATOR_TARGET_DefView.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Builds the list-view columns: the system columns first, then the six target fields in
		/// declaration order. Reordering the Add calls reorders the grid.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn jourColumn = null;
			// The two false flags are passed through as given. Custom columns are appended after
			// whatever this returns.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = GENERATOR_TARGET_DefView.ResourceManager;
									jourColumn = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(jourColumn);
			// Enum columns are typed as DbType.String with FieldEnum. The "EnumName" attribute
			// tells the column which enumeration supplies its display values.
			jourColumn = new FDJournalParameterColumn(TargetType, rm.GetString(TargetType, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
						jourColumn.CustomAttributeSet("EnumName", TargetType);
			result.Add(jourColumn);
			jourColumn = new FDJournalParameterColumn("QueueName", rm.GetString("QueueName", culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(jourColumn);
			jourColumn = new FDJournalParameterColumn("GeneratorProgID", rm.GetString("GeneratorProgID", culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(jourColumn);
			jourColumn = new FDJournalParameterColumn(GeneratorStyle, rm.GetString(GeneratorStyle, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
						jourColumn.CustomAttributeSet("EnumName", GeneratorStyle);
			result.Add(jourColumn);
			jourColumn = new FDJournalParameterColumn(TheDevelopmentEnv, rm.GetString(TheDevelopmentEnv, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
						// Uses "DevelopmentBase" rather than the field name, matching the enum the
						// row binds for this field.
						jourColumn.CustomAttributeSet("EnumName", "DevelopmentBase");
			result.Add(jourColumn);
			return result;
		}
	}
}
