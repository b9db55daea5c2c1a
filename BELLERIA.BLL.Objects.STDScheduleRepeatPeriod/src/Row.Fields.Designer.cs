using System;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeatPeriod
{
    #region STDScheduleRepeatPeriodMain
	 public static class STDScheduleRepeatPeriodMain_Constants
	 {
        public const string STDScheduleRepeatPeriodMain_TypeName = "STDScheduleRepeatPeriodMain";
        public const string PeriodName = "PeriodName";
        public const string PeriodName_Filter = "PeriodName";
        public const string PeriodSeconds = "PeriodSeconds";
        public const string PeriodSeconds_Filter = "PeriodSeconds";
        public static string STDScheduleRepeatPeriodMain_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture); 

        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            List<IFDJournalParameterColumn> resColumns = GetViewColumns_viewSTDScheduleRepeatPeriodMain(culture);
            return resColumns;
        }

        public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDScheduleRepeatPeriodMain(System.Globalization.CultureInfo culture)
        {
			IFDJournalParameterColumn c = null;
			List<IFDJournalParameterColumn> resColumns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            System.Resources.ResourceManager resources;
			resources = Resources.viewSTDScheduleRepeatPeriodMain.ResourceManager;
			c = new BELLERIA.BLL.Common.FDJournalParameterColumn(PeriodSeconds, resources.GetString(PeriodSeconds, culture), ColumnSortType.AsNumeric, culture!=null?culture.Name:null, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            resColumns.Add(c);
			c = new BELLERIA.BLL.Common.FDJournalParameterColumn(PeriodName, resources.GetString(PeriodName, culture), ColumnSortType.AsString, culture!=null?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            resColumns.Add(c);

            return resColumns;
       }
    }
    #endregion STDScheduleRepeatPeriodMain
}
