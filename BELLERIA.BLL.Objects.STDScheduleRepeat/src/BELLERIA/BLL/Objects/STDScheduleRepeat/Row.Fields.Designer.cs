using System;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeat
{
    #region STDScheduleRepeatMain
	 public static class STDScheduleRepeatMain_Constants
	 {
        public const string STDScheduleRepeatMain_TypeName = "STDScheduleRepeatMain";
        public const string RepeatName = "RepeatName";
        public const string RepeatName_Filter = "RepeatName";
        public const string RepeatSeconds = "RepeatSeconds";
        public const string RepeatSeconds_Filter = "RepeatSeconds";
        public static string STDScheduleRepeatMain_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture); 

        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            return GetViewColumns_viewSTDScheduleRepeatMain(culture);
        }

        public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDScheduleRepeatMain(System.Globalization.CultureInfo culture)
        {
			IFDJournalParameterColumn c = null;
			List<IFDJournalParameterColumn> resColumns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            System.Resources.ResourceManager resources;
			resources = Resources.viewSTDScheduleRepeatMain.ResourceManager;
			c = new BELLERIA.BLL.Common.FDJournalParameterColumn(RepeatSeconds, resources.GetString(RepeatSeconds, culture), ColumnSortType.AsNumeric, culture!=null?culture.Name:null, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            resColumns.Add(c);
			c = new BELLERIA.BLL.Common.FDJournalParameterColumn(RepeatName, resources.GetString(RepeatName, culture), ColumnSortType.AsString, culture!=null?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            resColumns.Add(c);

            return resColumns;
       }
    }
    #endregion STDScheduleRepeatMain
}
