/*
 * Name constants and column lists for the schedule-stop row type, used when views of its rows are
 * built. Each column list starts from the default system columns and then adds the stop-name and
 * seconds columns. Column headers are looked up for the requested culture in a resource manager
 * specific to each view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System.Globalization;
using STDScheduleStopMain_DefView = BELLERIA.BLL.Objects.STDScheduleStop.Resources.STDScheduleStopMain_DefView;
using viewSTDScheduleStopMain = BELLERIA.BLL.Objects.STDScheduleStop.Resources.viewSTDScheduleStopMain;

namespace BELLERIA.BLL.Objects.STDScheduleStop
{
	public static class STDScheduleStopMain_Constants
	{
		public const string STDScheduleStopMain_TypeName = "STDScheduleStopMain";
        
		public const string StopName = "StopName";
        /// <summary>
        /// The filter names are identical to the field names.
        /// </summary>
        public const string StopName_Filter = "StopName";
        
		public const string StopSeconds = "StopSeconds";
        public const string StopSeconds_Filter = "StopSeconds";

        //##################################################
        //##################################################
        //# Расширенная информация по динамическим частям
        //##################################################
        //##################################################

        //Динамическая часть: Расписание - остановки (STDScheduleStopMain)
        public static string STDScheduleStopMain_Caption(CultureInfo Culture)
		{
            var rManager = Resources.Document.ResourceManager;
			return rManager.GetString("Caption", Culture);
		}

        //##################################################
        //##################################################
        //# Расширенная информация по строкам
        //##################################################
        //##################################################

        //Строка: Расписание - остановки (STDScheduleStopMain)
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// System columns come first and the row's own columns are appended after them.
			var result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);

            var manager = STDScheduleStopMain_DefView.ResourceManager;

			// The culture name is passed when a culture is given, and null otherwise. The name
			// column sorts as a string and is typed as FieldStringLocalized.
			column = new FDJournalParameterColumn(StopName, manager.GetString("StopName", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			
			// The seconds column sorts numerically and is declared as DbType.Int64, with FieldInt
			// as its field type.
			column = new FDJournalParameterColumn(StopSeconds, manager.GetString("StopSeconds", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(column);
			
			return result;
		}

		public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDScheduleStopMain(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
			var result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);

            // This view reads its headers from the viewSTDScheduleStopMain resources and lists
            // StopSeconds before StopName, the reverse of GetDefaultViewColumns.
            var manager = viewSTDScheduleStopMain.ResourceManager;
			
			column = new FDJournalParameterColumn(StopSeconds, manager.GetString("StopSeconds", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(column);
			
			column = new FDJournalParameterColumn(StopName, manager.GetString("StopName", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			
            return result;
        }
	}
}
