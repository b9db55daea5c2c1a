/*
 * Creates missing periodic reports for the auto-created, active PRIVONEX rows that the manager
 * returns. ProcessReports loads each such document and the QUAVEVIA documents its rule rows point
 * to, then picks a period checker by interval style (year, month, half year, quarter or week);
 * each checker compares the stored last-parsed date, floored at MinStartDate, with LastParsed and
 * yields the next period. For each period, CheckReports4UniversalDRAROLIO asks StaticHelpers
 * whether a report exists for each QUAVEVIA document and calls CreateReport, which builds, logs
 * and mails it. The loaded documents sit in fields that are closed before the next row loads and
 * by CleanResources on early exits.
 */
using System;
using System.Collections.Generic;
using BELLERIA;
using BELLERIA.BLL;
using System.Data;
using BELLERIA.BLL.Common;
using System.Diagnostics;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.QUAVEVIA;
using IXRIFEN.Report.JSON;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.RALDEVIK;
using IXRIFEN.Resources.IXRIFEN.Report.Helper;
using enumRaldeVikInterval = BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Info, Warning, Error, Rise_OnOk and Rise_OnCancel are called here without being defined, so
    /// they come from FDSimpleEventableBase. Callers may set the public fields before
    /// ProcessReports: MinStartDate floors the stored date in every checker, LastParsed (defaulting
    /// to creation time) bounds period starts and is written back to each processed row, and
    /// ForceLastParsed, unless left at DateTime.MinValue, replaces each row's stored date before
    /// its periods are checked.
    /// </summary>
    public class AutoReportCreator : BELLERIA.BLL.Common.FDSimpleEventableBase
    {
        /// <summary>
        /// Every view, load and close in this class goes through this manager, stored by the
        /// constructor as given.
        /// </summary>
        private IDocumentManager manager_ = null;
        /// <summary>
        /// Ограничим дату отчетов датой, установленной MinStartDate
        /// </summary>
        public DateTime MinStartDate = new DateTime(2016, 11, 01);
        /// <summary>
        /// Дата, до которой должны быть созданы отчеты
        /// </summary>
        public DateTime LastParsed = DateTime.Now;

        /// <summary>
        /// Если задана, заменяет дату последнего создания отчетов
        /// </summary>
        public DateTime ForceLastParsed = DateTime.MinValue;

        /// <summary>
        /// Holds the PRIVONEX rows that ProcessReports walks; it is replaced on each call.
        /// </summary>
        private DataView dv_stat_reports = null;
        /// <summary>
        /// QUAVEVIA documents loaded for the current PRIVONEX row; the row loop closes and empties
        /// them before loading the next row's set.
        /// </summary>
        private List<BELLERIA.BLL.Objects.QUAVEVIA.Document> active_drarolio = null;
        /// <summary>
        /// PRIVONEX document being processed; it is closed before the next row loads and by
        /// CleanResources.
        /// </summary>
        private BELLERIA.BLL.Objects.PRIVONEX.Document stat_report = null;

        public AutoReportCreator(IDocumentManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Создание отчетов в зависимости от автоматической установки отчета на учреждение,
        /// так же и для годового отчета устанавливается признак автоматического создания
        /// </summary>
        public bool ProcessReports()
        {
            // Stays true unless an exception reaches the catch block; the early exits below return
            // false directly.
            bool IsOk = true;
            try
            {
                // Times the whole run so the final ARC_DONE message can show the elapsed time.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                //Найдем список статотчетов для которых нужно выпускать отчет - теперь в этом списке находятся и
                // годовые отчеты, для которых определен код типа отчета 0 - вначале году
                IFDFilter filter = FilterHelper.CreateSimpleFilter("AutoCreate_ID", FDFilter_operand.equal, -1);
                // Both conditions must hold: a row is picked only when AutoCreate_ID and
                // IsActive_ID both equal -1.
                filter.AddFilter("IsActive_ID", FDFilter_operand.equal, -1);//only active reports
                dv_stat_reports = manager_.RowDefView("PRIVONEX",
                    filter);
                (filter as IFDDisposable).ForceDispose();
                filter = null;

                //Если вернули NULL, то значит был обрыв связи с сервером, в этом случае
                //программу нужно закрыть, так как заново переподключиться не получится
                if (dv_stat_reports == null)
                {
                    // On a failed query the error is logged, OnCancel raised and any open
                    // documents closed; nothing is saved.
                    Error(Resource.ARC_FAILED_GET_SREPORTS);
                    Rise_OnCancel();
                    CleanResources();
                    return false;
                }

                if (dv_stat_reports.Count == 0)
                {
                    Warning(Resource.ARC_NO_SREPORTS);
                    // An empty result is only a warning: OnOk is raised, yet the method still
                    // returns false.
                    Rise_OnOk();
                    CleanResources();
                    return false;
                }

                foreach (DataRowView row in dv_stat_reports)
                {
                    // The same document info feeds both the log line and the load below.
                    var info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(row);
                    Info(string.Format(Resource.ARC_GET_REPORT_INFO, info.Brief));

                    // Closes the document left from the previous row, or from an earlier call,
                    // before the field is overwritten; when the field is null nothing happens.
                    ReleaseStatReport(stat_report);

                    stat_report = (BELLERIA.BLL.Objects.PRIVONEX.Document)manager_.DocumentById(info, false);
                    // A PRIVONEX document that can't be loaded skips only this row; the remaining
                    // rows are still processed.
                    if (stat_report == null)
                    {
                        Warning(string.Format(Resource.ARC_WARNING_CANNOT_GET_REPORT, info.Brief));
                        continue;
                    }

                    // Closing the previous set and starting a new list ensures each row is checked
                    // only against its own rule rows.
                    ReleaseDRAROLIOList(active_drarolio);
                    active_drarolio = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                    // UnfilteredRows is walked, so every rule row of the document is considered;
                    // an empty reference only logs a warning.
                    foreach (PRIVONEX_DRAROLIO rule in stat_report.PRIVONEX_DRAROLIOCollection.UnfilteredRows)
                    {
                        var rule_drarolio = rule.FIELD_DRAROLIORef;
                        if (!rule_drarolio.IsEmpty)
                        {
                            BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio_doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)manager_.DocumentById(rule_drarolio.DocumentInfo, false);
                            // Unlike a missing PRIVONEX document, a QUAVEVIA document that fails
                            // to load ends the whole run: resources are closed and false is
                            // returned without raising OnOk or OnCancel, and later rows are not
                            // processed.
                            if (drarolio_doc == null)
                            {
                                CleanResources();
                                return false;
                            }

                            // Only loaded documents enter the list, so a rule row with an empty
                            // reference produces no report.
                            active_drarolio.Add(drarolio_doc);
                            Info(string.Format(Resource.ARC_LOADED_DRAROLIO, drarolio_doc.Summary));
                        }
                        else
                        {
                            Warning(string.Format(Resource.ARC_WARNING_EMPTY_REF, info.Brief));
                        }
                    }

                    // Period bookkeeping (LastParsed, TheIntervalStyle, IsYearSummary) is read
                    // from this first PRIVONEX row, and the loops below advance its LastParsed.
                    PRIVONEX stat_report_info = stat_report.PRIVONEXCollection[0, true];
                    // The override changes the stored date in memory only; it is persisted by Save
                    // at the end of the matching case, and for an interval style the switch
                    // doesn't list it is never saved.
                    if (ForceLastParsed != DateTime.MinValue)
                    {
                        stat_report_info.LastParsed = ForceLastParsed;
                    }

                    // Each case follows one pattern: the checker yields the next period, reports
                    // are created for it, and the stored date moves to that period's start so the
                    // next check yields the following period. The loop ends when the checker
                    // returns false or the start passes LastParsed; then the stored date becomes
                    // LastParsed and the row is saved.
                    switch (stat_report_info.TheIntervalStyle)
                    {
                        case enumRaldeVikInterval.Year:
                            //Для типа отчета в течение года, создадим свой отчет
                            {
                                int Year = -1;
                                DateTime DateOnLastStart = DateTime.MinValue;
                                // Example: stored date in year Y, LastParsed in Y+2: the checker
                                // yields Y+1 with a start one year after the stored date, then
                                // Y+2, whose start may lie past LastParsed and so ends the loop
                                // after that year's reports are made.
                                while (CheckReports4Year(stat_report,
                                    stat_report_info,
                                    out Year,
                                    out DateOnLastStart))
                                {
                                    //Создадим обычные отчеты
                                    CheckReports4UniversalDRAROLIO(
                                        stat_report,
                                        stat_report_info,
                                        active_drarolio,
                                        false,
                                        Year);

                                    // This test comes after report creation, so a year whose start
                                    // lies beyond LastParsed still gets its reports once before
                                    // the loop stops.
                                    if (DateOnLastStart > LastParsed) break;
                                    // Advancing the stored date is what moves the checker on;
                                    // without it the same year would be yielded again and again.
                                    stat_report_info.LastParsed = DateOnLastStart;
                                }
                                //Ok пройшли по всем интервалам - поставим дату парсинга в соотв с настройками и выйдем
                                stat_report_info.LastParsed = LastParsed;
                                // The row is saved once, after all its periods, with LastParsed as
                                // its new stored date.
                                stat_report_info.Save();
                            }
                            break;
                        case enumRaldeVikInterval.Month:
                            //Для типа отчета в течение года, создадим свой отчет
                            {
                                int Year = -1;
                                int Month = -1;
                                DateTime DateOnLastStart = DateTime.MinValue;
                                // Example: stored date the 10th of January, LastParsed the 15th of
                                // March of that year: the checker yields February (start the 10th
                                // of February), then March (start the 10th of March), then returns
                                // false because the months now match.
                                while (CheckReports4Month(stat_report,
                                    stat_report_info,
                                    out Year,
                                    out Month,
                                    out DateOnLastStart))
                                {

                                    //Создадим обычные отчеты
                                    CheckReports4UniversalDRAROLIO(
                                        stat_report,
                                        stat_report_info,
                                        active_drarolio,
                                        false,
                                        Year,
                                        -1,
                                        Month);

                                    //Так как год кончается, то создадим еще отчет с признаком "Конец года"
                                    if (Month == 12)
                                    {
                                        // December also gets a year-summary report, with the same
                                        // year and month but IsYearSummary true, only when the row
                                        // asks for it.
                                        if (stat_report_info.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes)
                                        {
                                            //Создадим обычные отчеты
                                            CheckReports4UniversalDRAROLIO(
                                                stat_report,
                                                stat_report_info,
                                                active_drarolio,
                                                true,
                                                Year,
                                                -1,
                                                Month);
                                        }
                                    }

                                    // The month checker compares only years and months, so a start
                                    // day later than LastParsed's day in the same month still gets
                                    // its reports before the loop stops here.
                                    if (DateOnLastStart > LastParsed) break;
                                    // Moving the stored date to the yielded start makes the next
                                    // check look one month further.
                                    stat_report_info.LastParsed = DateOnLastStart;
                                }
                                //Ok пройшли по всем интервалам - поставим дату парсинга в соотв с настройками и выйдем
                                stat_report_info.LastParsed = LastParsed;
                                stat_report_info.Save();
                            }
                            break;
                            //Данные вида 6: интервал отчетности – полугодие
                        case enumRaldeVikInterval.HalfYear:
                            //Для типа отчета в течение года, создадим свой отчет
                            {
                                int Year = -1;
                                int Quarter = -1;
                                DateTime DateOnLastStart = DateTime.MinValue;
                                // Half-year starts cycle through December 1, March 1 of the next
                                // year, July 1, then December 1 again; the Quarter passed on is
                                // that of the start, not of the stored date.
                                while (CheckReports4HalfYear(stat_report,
                                    stat_report_info,
                                    out Year,
                                    out Quarter,
                                    out DateOnLastStart))
                                {
                                    //Создадим обычные отчеты
                                    CheckReports4UniversalDRAROLIO(
                                        stat_report,
                                        stat_report_info,
                                        active_drarolio,
                                        false,
                                        Year,
                                        Quarter);

                                    // Quarter 4 here comes only from a December 1 start, so the
                                    // year summary is tied to the half year starting in December.
                                    if (Quarter == 4)
                                    {
                                        if (stat_report_info.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes)
                                        {
                                            CheckReports4UniversalDRAROLIO(
                                                stat_report,
                                                stat_report_info,
                                                active_drarolio,
                                                true,
                                                Year,
                                                Quarter);
                                        }
                                    }

                                    // The half-year checker already requires LastParsed to be
                                    // later than this start, so the loop ends through the checker
                                    // returning false rather than through this test.
                                    if (DateOnLastStart > LastParsed) break;
                                    stat_report_info.LastParsed = DateOnLastStart;
                                }
                                //Ok пройшли по всем интервалам - поставим дату парсинга в соотв с настройками и выйдем
                                stat_report_info.LastParsed = LastParsed;
                                stat_report_info.Save();
                            }
                            break;
                        //Данные вида 1: интервал отчетности – квартал	
                        case enumRaldeVikInterval.Quarter:
                            //Для типа отчета в течение года, создадим свой отчет
                            {
                                int Year = -1;
                                int Quarter = -1;
                                DateTime DateOnLastStart = DateTime.MinValue;
                                // Example: stored date in May gives a start of July 1 and Quarter
                                // 3; a stored date in quarter 4 gives January 1 of the following
                                // year.
                                while (CheckReports4Quarter(stat_report,
                                    stat_report_info,
                                    out Year,
                                    out Quarter,
                                    out DateOnLastStart))
                                {
                                    //Создадим обычные отчеты
                                    CheckReports4UniversalDRAROLIO(
                                        stat_report,
                                        stat_report_info,
                                        active_drarolio,
                                        false,
                                        Year,
                                        Quarter);

                                    // The year summary is tied to the period starting October 1,
                                    // the only one whose start falls in quarter 4.
                                    if (Quarter == 4)
                                    {
                                        if (stat_report_info.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes)
                                        {
                                            CheckReports4UniversalDRAROLIO(
                                                stat_report,
                                                stat_report_info,
                                                active_drarolio,
                                                true,
                                                Year,
                                                Quarter);
                                        }
                                    }

                                    // As with half years, the checker's strict comparison means
                                    // this test doesn't end the loop; the checker returning false
                                    // does.
                                    if (DateOnLastStart > LastParsed) break;
                                    stat_report_info.LastParsed = DateOnLastStart;
                                }
                                //Ok пройшли по всем интервалам - поставим дату парсинга в соотв с настройками и выйдем
                                stat_report_info.LastParsed = LastParsed;
                                stat_report_info.Save();
                            }
                            break;
                        //Данные вида 5: интервал отчетности – неделя
                        case enumRaldeVikInterval.Week:
                            //Для типа отчета в течение года, создадим свой отчет
                            {
                                int Year = -1;
                                int Quarter = -1;
                                int Month = -1;
                                DateTime DateOnLastStart = DateTime.MinValue;
                                // Week periods pass their start as DateOn, which the existence
                                // check and report builder also receive, while Year, Quarter and
                                // Month come from that start.
                                while (CheckReports4Week(stat_report,
                                    stat_report_info,
                                    out Year,
                                    out Quarter,
                                    out Month,
                                    out DateOnLastStart))
                                {
                                    //Создадим обычные отчеты
                                    CheckReports4UniversalDRAROLIO(
                                        stat_report,
                                        stat_report_info,
                                        active_drarolio,
                                        false,
                                        DateOnLastStart,
                                        Year,
                                        Quarter,
                                        Month);

                                    // Every week whose start falls in quarter 4 also gets a
                                    // year-summary check, each with its own DateOn.
                                    if (Quarter == 4)
                                    {
                                        if (stat_report_info.IsYearSummary == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes)
                                        {
                                            CheckReports4UniversalDRAROLIO(
                                                stat_report,
                                                stat_report_info,
                                                active_drarolio,
                                                true,
                                                DateOnLastStart,
                                                Year,
                                                Quarter,
                                                Month);
                                        }
                                    }

                                    // The week checker also requires LastParsed to be later than
                                    // the start, so the loop ends when the checker returns false.
                                    if (DateOnLastStart > LastParsed) break;
                                    stat_report_info.LastParsed = DateOnLastStart;
                                }
                                //Ok пройшли по всем интервалам - поставим дату парсинга в соотв с настройками и выйдем
                                stat_report_info.LastParsed = LastParsed;
                                stat_report_info.Save();
                            }
                            break;
                    }
                }

                stopWatch.Stop();
                TimeSpan ts = stopWatch.Elapsed;
                // The elapsed time is shown as hours, minutes and seconds taken from the TimeSpan
                // parts.
                Info(string.Format(Resource.ARC_DONE,
                    String.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds)));
            }
            catch (Exception e)
            {
                // Any exception from loading, checking, creating or mailing ends the run here;
                // rows saved earlier stay saved, while the current row's advanced date is not
                // saved by this method.
                Error(e.Message);
                Rise_OnCancel();
                IsOk = false;
            }

            // OnOk is raised here only when no exception occurred.
            if (IsOk) Rise_OnOk();
            return IsOk;
        }

        #region Полугодовая отчетность     
        /// <summary>
        /// Проверяем необходимость создания полугодовых отчетов и создаем нужные отчеты
        /// </summary>
        private bool CheckReports4HalfYear(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            out int Year,
            out int Quarter,
            out DateTime DateOnLastStart)
        {
            bool IsOk = false;

            Year = -1;
            Quarter = -1;

            DateTime lastParsed = LastParsed;

            // Flooring at MinStartDate means a row with an earlier or unset stored date starts
            // from MinStartDate instead of producing periods back to its own date.
            DateTime realLastStartDate = stat_report_info.LastParsed;
            if (realLastStartDate <= MinStartDate) realLastStartDate = MinStartDate;

            //Следующая дата начала периода в зависимости от текущей даты
            DateTime nextDateOnStart =
                GetStartDateNextHalfYear(realLastStartDate);

            // DateOnLastStart is set even when false is returned; the caller reads it only inside
            // its loop.
            DateOnLastStart = nextDateOnStart;
            // Strictly later: a LastParsed equal to the start does not yet yield that period.
            if (lastParsed > nextDateOnStart)
            {
                Year = nextDateOnStart.Year;
                // Quarter comes from the next start: 3 for July 1, 4 for December 1 and 1 for
                // March 1.
                Quarter = SystemUtils.GetQuarter(nextDateOnStart);
                IsOk = true;
            }


            return IsOk;
        }

        /// <summary>
        /// Получение даты для следующего периода
        /// </summary>
        /// <param name="check_date">Дата на которую нужно создавать отчет</param>
        /// <returns>Дата для следующего периода</returns>
        private DateTime GetStartDateNextHalfYear(DateTime check_date)
        {
            // res_date, the day before check_date, is returned only if GetQuarter gives a value
            // outside 1 to 4.
            DateTime res_date = check_date.AddDays(-1);
            int Quarter = SystemUtils.GetQuarter(check_date);
            int Year = check_date.Year;
            int Month = check_date.Month;
            int Day = check_date.Day;

            // Quarters 1 and 2 both map to July 1 of the same year.
            if (Quarter == 1)
            {
                return new DateTime(Year, 7, 1);
            }
            else if (Quarter == 2)
            {
                return new DateTime(Year, 7, 1);
            }
            else if (Quarter == 3)
            {
                // Quarter 3 maps to December 1 of the same year.
                return new DateTime(Year, 12, 1);
            }
            else if (Quarter == 4)
            {
                // In quarter 4, October and November map to December 1 of the same year, and
                // December maps to March 1 of the next year.
                if (Month < 12)
                    return new DateTime(Year, 12, 1);
                else
                    return new DateTime(Year + 1, 3, 1);
            }

            return res_date;
        }
        #endregion

        #region Еженедельная отчетность     
        /// <summary>
        /// Проверяем необходимость создания Еежнедельных отчетов и создаем нужные отчеты
        /// </summary>
        private bool CheckReports4Week(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            out int Year,
            out int Quarter,
            out int Month,
            out DateTime DateOn)
        {
            bool IsOk = false;

            Year = -1;
            Quarter = -1;
            Month = -1;

            DateTime lastParsed = LastParsed;

            DateTime realLastStartDate = stat_report_info.LastParsed;
            if (realLastStartDate <= MinStartDate) realLastStartDate = MinStartDate;

            // Adds seven days to the start of the stored date's week as SystemUtils computes it;
            // feeding that start back in yields the week after.
            DateTime nextDateOnStart = SystemUtils.FirstDayOfWeek(realLastStartDate).AddDays(7);
            DateOn = nextDateOnStart;
            // Quarter and Month are those of the week's start, so a week crossing a month or
            // quarter boundary counts in the one it starts in.
            if (lastParsed > nextDateOnStart)
            {
                Year = nextDateOnStart.Year;
                Quarter = SystemUtils.GetQuarter(nextDateOnStart);
                Month = nextDateOnStart.Month;

                IsOk = true;
            }

            return IsOk;
        }
        #endregion

        #region Квартальная отчетность     
        /// <summary>
        /// Проверяем необходимость создания Квартальных отчетов и создаем нужные отчеты
        /// </summary>
        private bool CheckReports4Quarter(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            out int Year,
            out int Quarter,
            out DateTime DateOnLastStart)
        {
            bool IsOk = false;

            Year = -1;
            Quarter = -1;

            DateTime lastParsed = LastParsed;

            DateTime realLastStartDate = stat_report_info.LastParsed;
            if (realLastStartDate <= MinStartDate) realLastStartDate = MinStartDate;

            //Следующая дата начала квартала - задается в зависимости от текущей даты
            DateTime nextDateOnStart =
                GetStartDateNextQuarter(realLastStartDate);

            DateOnLastStart = nextDateOnStart;
            // The strict comparison means a quarter is yielded only once LastParsed is past its
            // first day.
            if (lastParsed > nextDateOnStart)
            {
                Year = nextDateOnStart.Year;
                Quarter = SystemUtils.GetQuarter(nextDateOnStart);

                IsOk = true;
            }

            return IsOk;
        }

        /// <summary>
        /// Получение даты для следующего периода
        /// </summary>
        /// <param name="check_date">Дата на которую нужно создавать отчет</param>
        /// <returns>Дата для следующего периода</returns>
        private DateTime GetStartDateNextQuarter(DateTime check_date)
        {
            DateTime res_date;

            int Quarter = SystemUtils.GetQuarter(check_date);
            int Year = check_date.Year;
            // First month of the next quarter: quarter 2 gives 7 (July), while quarter 4 gives 13,
            // which wraps below to January of the next year.
            int Month = Quarter * 3 + 1;

            if (Month > 12)
            {
                Month = 1;
                Year++;
            }

            // The result is always the first day of a quarter's first month, so feeding it back in
            // advances exactly one quarter.
            res_date = new DateTime(Year, Month, 1);

            return res_date;
        }
        #endregion

        #region Обобщенное создание отчета по настроенным МЦФ      
        /// <summary>
        /// Создание отчетов по созданным на статотчет МЦФ
        /// </summary>
        /// <param name="stat_report">Откывается статотчет</param>
        /// <param name="stat_report_info">Информация статотчетом уже содержащая на какую дату создавался последний отчет</param>
        /// <param name="active_drarolio">Список созданных на статотчет МЦФ</param>
        private bool CheckReports4UniversalDRAROLIO(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            List<BELLERIA.BLL.Objects.QUAVEVIA.Document> active_drarolio,
            bool IsYearSummary,
            int Year,
            int Quarter = -1,
            int Month = -1)
        {
            // Callers other than the week case pass DateTime.MinValue as DateOn, so their
            // existence check and built report get that value instead of a real date.
            return CheckReports4UniversalDRAROLIO(stat_report,
            stat_report_info,
            active_drarolio,
            IsYearSummary,
            DateTime.MinValue,
            Year,
            Quarter,
            Month);
        }

        /// <summary>
        /// Создание отчетов по созданным на статотчет МЦФ
        /// </summary>
        /// <param name="stat_report">Откывается статотчет</param>
        /// <param name="stat_report_info">Информация статотчетом уже содержащая на какую дату создавался последний отчет</param>
        /// <param name="active_drarolio">Список созданных на статотчет МЦФ</param>
        private bool CheckReports4UniversalDRAROLIO(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            List<BELLERIA.BLL.Objects.QUAVEVIA.Document> active_drarolio,
            bool IsYearSummary,
            DateTime DateOn,
            int Year,
            int Quarter = -1,
            int Month = -1)
        {
            // IsOk is never changed, so the result is true in every case.
            bool IsOk = true;
            // Each QUAVEVIA document is checked on its own; an existing report for one doesn't
            // stop creation for the others.
            foreach (BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio in active_drarolio)
            {
                // The existence check uses DateOn as well, so week periods are checked by their
                // date and not only by year, quarter and month.
                bool IsExists = StaticHelpers.IsReportExists(
                        manager_,
                        stat_report_info.TheIntervalStyle,
                        drarolio.DocumentID,
                        stat_report.DocumentID,
                        Year,
                        Quarter,
                        Month,
                        DateOn,
                        false,
                        IsYearSummary,
                        false);


                // Reports are created only when missing, so rerunning over periods already
                // covered, for example after ForceLastParsed moves the stored date back, logs them
                // as present instead of duplicating them.
                if (!IsExists)
                {
                    Info(string.Format(Resource.ARC_REPORT4DRAROLIO_CREATE, drarolio.Summary, stat_report.Summary));

                    //Нужно создавать отчет
                    CreateReport(stat_report, stat_report_info, drarolio, IsYearSummary,
                        Year, Quarter, Month, DateOn);
                }
                else
                {
                    Info(string.Format(Resource.ARC_REPORT4DRAROLIO_PERSISTS, drarolio.Summary, stat_report.Summary));
                }
            }

            return IsOk;
        }
        #endregion

        #region Месячная отчетность
        /// <summary>
        /// Проверяем необходимость создания Месячных отчетов и создаем нужные отчеты
        /// </summary>
        private bool CheckReports4Month(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            out int Year,
            out int Month,
            out DateTime DateOnLastStart)
        {
            bool IsOk = false;

            Year = -1;
            Month = -1;

            DateOnLastStart = DateTime.MinValue;

            DateTime lastParsed = LastParsed;

            DateTime realLastStartDate = stat_report_info.LastParsed;

            if (realLastStartDate <= MinStartDate) realLastStartDate = MinStartDate;

            // Any later year yields the next month: stored date in November, LastParsed in
            // February of the next year yields December, then January, then February.
            if (lastParsed.Year > realLastStartDate.Year)
            {
                Info(string.Format(Resource.ARC_REPORT_NEEDED, stat_report.Summary));
                // AddMonths keeps the day but clamps it to the month's length, so the 31st of
                // January becomes the 28th or 29th of February and stays at that lower day from
                // then on.
                DateOnLastStart = realLastStartDate.AddMonths(1);
                Year = realLastStartDate.AddMonths(1).Year;
                Month = realLastStartDate.AddMonths(1).Month;
                IsOk = true;
            }
            else if (lastParsed.Year == realLastStartDate.Year && lastParsed.Month > realLastStartDate.Month)
            {
                Info(string.Format(Resource.ARC_REPORT_NEEDED, stat_report.Summary));
                DateOnLastStart = realLastStartDate.AddMonths(1);
                Year = realLastStartDate.AddMonths(1).Year;
                Month = realLastStartDate.AddMonths(1).Month;
                IsOk = true;
            }
            else
            {
                // The same year and month, or a stored date after LastParsed, yields nothing and
                // ends the caller's loop.
                Info(string.Format(Resource.ARC_REPORT_NOT_NEEDED, stat_report.Summary));
            }

            return IsOk;
        }
        #endregion

        #region Создание отчета
        /// <summary>
        /// Создание отчета
        /// </summary>
        private void CreateReport(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio,
            bool IsYearSummary,
            int Year,
            int Quarter,
            int Month,
            DateTime? DateOn)
        {
            // Looks up active BRARELOR rows whose ReportTemplate_ID is this PRIVONEX document's
            // ID; only the first row found is used.
            IFDFilter filter = FilterHelper.CreateSimpleFilter("ReportTemplate_ID",
                FDFilter_operand.equal,
                stat_report.DocumentID);
            filter.AddFilter("IsActive_ID", FDFilter_operand.equal, -1);//only active reports
            var sourceOfRules_Dv = manager_.RowDefView("BRARELOR", filter);

            BELLERIA.BLL.Objects.BRARELOR.Document brarelor = null;
            // With no match, brarelor stays null and is passed to the builder as null.
            if (sourceOfRules_Dv.Count > 0)
            {
                var info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(sourceOfRules_Dv[0]);
                brarelor = (BELLERIA.BLL.Objects.BRARELOR.Document)manager_.DocumentById(info, true);
            }

            // The builder gets the period as the checker produced it: unused parts keep -1 for
            // Quarter and Month, and DateOn is MinValue outside the week case.
            var cr = new JSONReportBuilder();
            cr.Manager = manager_;
            cr.Year = Year;
            cr.Quarter = Quarter;
            cr.Month = Month;
            cr.DateOn = DateOn;
            cr.IsYearSummary = IsYearSummary;
            var raldevik = (BELLERIA.BLL.Objects.RALDEVIK.Document)cr.CreateReport(
                stat_report,
                drarolio,
                brarelor);

            // A log row stamped with the current time is added to the new report and saved.
            RALDEVIK_MLOG row = raldevik.RALDEVIK_MLOGCollection.NewRow();
            row.Log = string.Format(Resource.ARC_REPORT_LOG_CREATE, DateTime.Now.ToString());
            row.Save();

            //Отправка почты
            if (MailHelper.MailCreatedReport(raldevik, drarolio, MailHelper.MailCreatedReportType.AutoCreated))
            {
                // Logged only when MailCreatedReport returns true; a false result is silent and
                // doesn't stop the run.
                Info(string.Format(Resource.ARC_SEND_MAIL, drarolio.Name, stat_report.Summary));
            }
        }
        #endregion

        #region Годовая отчетность     

        /// <summary>
        /// Проверяем необходимость создания Годовых отчетов
        /// </summary>
        private bool CheckReports4Year(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report,
            PRIVONEX stat_report_info,
            out int Year,
            out DateTime DateOnLastStart)
        {
            bool IsOk = false;

            Year = -1;
            DateOnLastStart = DateTime.MinValue;

            DateTime lastParsed = LastParsed;

            DateTime realLastStartDate = stat_report_info.LastParsed;
            if (realLastStartDate <= MinStartDate) realLastStartDate = MinStartDate;

            // The yielded year is one after Year_3, the year of the floored stored date.
            int Year_1 = lastParsed.Year;
            int Year_3 = realLastStartDate.Year;

            // Only years are compared: with a stored date in year Y, any LastParsed in Y+1 or
            // later yields Y+1, whatever the month.
            if (lastParsed.Year > realLastStartDate.Year)
            {
                Info(string.Format(Resource.ARC_REPORT_NEEDED, stat_report.Summary));
                Year = Year_3 + 1;

                // The new start keeps month and day, so repeated calls step one year at a time
                // from the same point in the year.
                DateOnLastStart = realLastStartDate.AddYears(1);
                IsOk = true;
            }
            else
            {
                Info(string.Format(Resource.ARC_REPORT_NOT_NEEDED, stat_report.Summary));
            }

            return IsOk;
        }
        #endregion

        private void ReleaseDRAROLIOList(List<BELLERIA.BLL.Objects.QUAVEVIA.Document> active_drarolio_in)
        {
            // A null or empty list is left as it is; otherwise each document is closed through the
            // manager and the list emptied, so the list object remains but holds nothing.
            if (active_drarolio_in != null && active_drarolio_in.Count > 0)
            {
                foreach (BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio in active_drarolio_in)
                {
                    manager_.DocumentClose(drarolio);
                }
                active_drarolio_in.Clear();
                active_drarolio_in = null;
            }
        }

        /// <summary>
        /// Used on early exits so documents opened for the current row are closed before returning.
        /// </summary>
        private void CleanResources()
        {
            // The active_drarolio field keeps pointing at the now empty list.
            ReleaseDRAROLIOList(active_drarolio);
            ReleaseStatReport(stat_report);
            // The field is nulled here because ReleaseStatReport only clears its own parameter.
            stat_report = null;
        }

        private void ReleaseStatReport(BELLERIA.BLL.Objects.PRIVONEX.Document stat_report_in)
        {
            // Null does nothing, so this can run before any document has been loaded.
            if (stat_report_in != null)
            {
                manager_.DocumentClose(stat_report_in);
                stat_report_in = null;
            }
        }
    }
}
