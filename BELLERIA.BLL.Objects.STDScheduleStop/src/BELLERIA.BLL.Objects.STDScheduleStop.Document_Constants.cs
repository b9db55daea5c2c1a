/*
 * Static lookups give captions, view column lists and view names for this document type without
 * needing a Document instance. The branches mirror the matching Document overrides, but an unknown
 * part or view returns null instead of falling back to a base class. Captions are read from
 * resource managers for the given culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Common;
using System.Globalization;
using STDScheduleStopMain_DefView = BELLERIA.BLL.Objects.STDScheduleStop.Resources.STDScheduleStopMain_DefView;
using viewSTDScheduleStopMain = BELLERIA.BLL.Objects.STDScheduleStop.Resources.viewSTDScheduleStopMain;

namespace BELLERIA.BLL.Objects.STDScheduleStop
{
    public static class Document_Constants
    {
		//##################################################
        //##################################################
        //# Расширенная информация по динамическим частям
        //##################################################
        //##################################################

        //Динамическая часть: Расписание - остановки чередУ не менять с малой буквы!!!
        public static string PartCaption(string part, CultureInfo culture)
        {
            // Matching is exact and case-sensitive on the mixed-case part key; every other value,
            // null included, returns null.
            switch (part)
            {
                case "STDScheduleStopMain":
                    return STDScheduleStopMain_Constants.STDScheduleStopMain_Caption(culture);
                default:
                    return null;
            }
        }


        //##################################################
        //##################################################
        //# Общая расширенная информация по документу
        //##################################################
        //##################################################

        //Заголовок документа чередУ не менять с малой буквы!
        public static string Caption(CultureInfo Culture)
        {
            // Reads the "Caption" entry of Resources.Document.
            // STDScheduleStopMain_Constants.STDScheduleStopMain_Caption reads the same entry, so
            // the part caption and the document caption are the same text.
            var rManager = Resources.Document.ResourceManager;
			return rManager.GetString("Caption", Culture);
        }

        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            // As in Document.GetStatusesList, no statuses exist, so a new empty dictionary is
            // returned.
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            return result;
        }
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
				case "STDScheduleStopMain":
					return STDScheduleStopMain_Constants.GetDefaultViewColumns(culture);
				default:
					return null;
            }
        }

        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
				case "viewSTDScheduleStopMain":
					return STDScheduleStopMain_Constants.GetViewColumns_viewSTDScheduleStopMain(culture);
				default:
					return null;
            }
        }

        public static string GetPartView(string part)
        {
            switch (part)
            {
				case "STDScheduleStopMain":
					return "viewSTDScheduleStopMain";
				default:
					return null;
            }
        }

        public static string GetDocumentView()
		{
			return "viewSTDScheduleStopMain";
		}

    }
}
