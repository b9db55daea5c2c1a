/*
 * Holds one report period: its year, quarter, month, day or week, the report code or template, and
 * the interval, and turns it into labels, keys and date bounds. GetAbstractDate works only from a
 * given basis date and ignores the stored parts, while GetActualDate works from the stored parts
 * and DateOn. IsAbstractCanBeInPeriod and GetFromAbstractRealFirstPossible build on
 * GetAbstractDate to fit a period to a date range and return a filled-in copy made by Copy.
 * CompareTo orders periods through GetActualDate. All fields are public and mutable, with -1 or
 * null marking a part that is not set.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Objects.PRIVONEX;
using System.Globalization;
using BELLERIA.Common;

namespace IXRIFEN.Report.Helper
{
    // Информация о периоде отчета
    public class ReportPeriodInfo : IComparable
    {
        /// <summary>
        /// -1 marks a part of the period that is not set; the checks below compare Year against -1.
        /// </summary>
        public int Year = -1;
        /// <summary>
        /// For a half-year period this holds 1 or 3, the first quarter of the half; GetActualDate
        /// and GetFromAbstractRealFirstPossible read it that way.
        /// </summary>
        public int Quarter = -1;
        /// <summary>
        /// Month number as passed to GetMonthName and the DateTime constructor; the unset value -1
        /// makes both of them throw.
        /// </summary>
        public int Month = -1;
        /// <summary>
        /// When set, GetActualDate returns this for both bounds whatever the interval, and
        /// GetUniqKey adds its date part.
        /// </summary>
        public DateTime? DateOn = null;
        /// <summary>
        /// IsEqual compares this flag and Copy copies it, but GetUniqKey leaves it out, so two
        /// periods that differ only here get the same key.
        /// </summary>
        public bool IsYearSummary = false;
        /// <summary>
        /// Passed with Year to SystemUtils.WeekNumber2Date in ToString and GetActualDate.
        /// </summary>
        public int WeekNumber = -1;
        /// <summary>
        /// When this is not blank, ToString returns it unchanged instead of building a label.
        /// </summary>
        public string Brief;

        /// <summary>
        /// In GetUniqKey a non-blank code replaces TemplateReportID in the key; IsEqual still
        /// compares both.
        /// </summary>
        public string ReportCode = string.Empty;
        public Guid TemplateReportID = Guid.Empty;

        /// <summary>
        /// Chooses the branch in ToString, GetAbstractDate, GetActualDate and
        /// GetFromAbstractRealFirstPossible; a new instance defaults to Day.
        /// </summary>
        public enumRaldeVikInterval ReportInterval = enumRaldeVikInterval.Day; // периодичность отчета

        /// <summary>
        /// Builds a key that tells periods apart. The report code is used if set, otherwise the
        /// template ID. Date parts are joined without padding, so 2021-1-12 and 2021-11-2 both give
        /// "2021112".
        /// </summary>
        public string GetUniqKey()
        {
            // Example: code "F1", Year 2021, Quarter -1, Month 3, DateOn null, WeekNumber -1 and
            // the Month interval give "F1;2021;-1;3;;-1;Month;".
            string val = string.Empty;
            if (!string.IsNullOrWhiteSpace(ReportCode))
            {
                val += ReportCode + ";";
            }
            else
            {
                val += TemplateReportID.ToString() + ";";
            }
            val += Year.ToString() + ";";
            val += Quarter.ToString() + ";";
            val += Month.ToString() + ";";
            if (DateOn != null)
            {
                val += DateOn.Value.Year.ToString() + DateOn.Value.Month.ToString() + DateOn.Value.Day.ToString() + ";";
            }
            else { val += ";"; }
            val += WeekNumber.ToString() + ";";
            // The enum's ToString adds the interval's name, so the same dates with a different
            // interval give a different key.
            val += ReportInterval.ToString() + ";";
            return val;
        }

        /// <summary>
        /// Caller-owned attachment: Copy does not carry it over, IsEqual does not compare it, and
        /// GetUniqKey leaves it out.
        /// </summary>
        public object Tag = null;

        /// <summary>
        /// The copy drops Tag and always clears Brief, so ToString on the copy builds a label from
        /// the fields.
        /// </summary>
        public ReportPeriodInfo Copy()
        {
            ReportPeriodInfo inf = new ReportPeriodInfo();
            inf.Brief = Brief;
            inf.DateOn = DateOn;
            inf.IsYearSummary = IsYearSummary;
            inf.Month = Month;
            inf.Quarter = Quarter;
            inf.ReportCode = ReportCode;
            inf.TemplateReportID = TemplateReportID;
            inf.ReportInterval = ReportInterval;
            // Tag is set to null, so the copy never refers to the source's attachment.
            inf.Tag = null;
            inf.WeekNumber = WeekNumber;
            inf.Year = Year;
            inf.Brief = string.Empty;
            return inf;
        }

        /// <summary>
        /// A set Brief takes priority over the label built from the interval.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(Brief))
                return Brief;
            else
            {
                // With Year unset (-1) the label is empty, even if other parts are set.
                if (Year != -1)
                {
                    switch (ReportInterval)
                    {
                        case enumRaldeVikInterval.Year:
                            {
                                return Year.ToString();
                            }
                        case enumRaldeVikInterval.Quarter:
                        case enumRaldeVikInterval.HalfYear:
                            {
                                // Quarter and semester periods show the quarter number, with 1 or
                                // 3 for a half-year.
                                return Year.ToString() + " " + Quarter.ToString();
                            }
                        case enumRaldeVikInterval.Month:
                            {
                                // The month name comes from the current culture; an unset Month of
                                // -1 makes GetMonthName throw.
                                return Year.ToString() + " " + DateTimeFormatInfo.CurrentInfo.GetMonthName(Month);
                            }
                        case enumRaldeVikInterval.Week:
                            {
                                // A week shows its number and the date that SystemUtils works out
                                // for it.
                                return Year.ToString() + " неделя " + WeekNumber.ToString() + "(" +
                                      SystemUtils.WeekNumber2Date(Year, WeekNumber) + ")";
                            }
                        case enumRaldeVikInterval.Day:
                        case enumRaldeVikInterval.Miday:
                            {
                                // DateOn is printed with the culture-dependent DateTime.ToString,
                                // and "!!!" takes its place when it is missing.
                                string dx = 
                                                    DateOn != null 
                                                    ? DateOn.Value.ToString()
                                                    : "!!!"
                                                    ;
                                return Year.ToString() + " " + dx;
                            }
                        // Any other interval prints only the year.
                        default:
                            return Year.ToString();
                    }
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Compares all key fields except Brief and Tag; check must not be null.
        /// </summary>
        public bool IsEqual(ReportPeriodInfo check)
        {
            if (Year != check.Year) return false;
            if (Quarter != check.Quarter) return false;
            if (Month != check.Month) return false;
            // Nullable comparison: two nulls count as equal, while null against a date counts as
            // unequal.
            if (DateOn != check.DateOn) return false;
            if (IsYearSummary != check.IsYearSummary) return false;
            if (WeekNumber != check.WeekNumber) return false;
            // Ordinal string equality, so codes that differ only in letter case are different.
            if (ReportCode != check.ReportCode) return false;
            if (TemplateReportID != check.TemplateReportID) return false;
            if (ReportInterval != check.ReportInterval) return false;
            return true;
        }


        // Получение абстрактной даты периода по бевзису
        public DateTime GetAbstractDate(DateTime basis, bool max)
        {
            // Example for a Month period: basis 15 May 2021 gives 1 May 2021 for the start and 31
            // May 2021 23:59:59.999 for the end, whatever this period's own Year and Month are.
            DateTime val;
            switch (ReportInterval)
            {
                case enumRaldeVikInterval.Year:
                    {
                        if (max)
                        {
                            // The end bound is the next day's start minus 1 ms, e.g. 31 Dec 2021
                            // gives 31 Dec 2021 23:59:59.999.
                            val = new DateTime(basis.Year, 12, 31);
                            val = val.AddDays(1);
                            return val.AddMilliseconds(-1);
                        }
                        else
                            return new DateTime(basis.Year, 1, 1);
                    }
                case enumRaldeVikInterval.HalfYear:
                    {
                        // The half is chosen from the quarter of basis; the bounds then come from
                        // the quarter helpers for quarters 1 to 2 or 3 to 4.
                        int q = SystemUtils.GetQuarter(basis);
                        // Quarters 3 and 4 form the second half-year and 1 and 2 the first.
                        if (q > 2)
                        {
                            if (max)
                            {
                                val = SystemUtils.GetLastDayOfQuarter(basis.Year, 4);
                                val = val.AddDays(1);
                                return val.AddMilliseconds(-1);
                            }
                            else
                                return SystemUtils.GetFirstDayOfQuarter(basis.Year, 3);
                        }
                        else
                        {
                            if (max)
                            {
                                val = SystemUtils.GetLastDayOfQuarter(basis.Year, 2);
                                val = val.AddDays(1);
                                return val.AddMilliseconds(-1);
                            }
                            else
                                return SystemUtils.GetFirstDayOfQuarter(basis.Year, 1);
                        }
                    }
                case enumRaldeVikInterval.Quarter:
                    {
                        // The bounds of the quarter containing basis; the end is that quarter's
                        // last day, plus one day, minus 1 ms.
                        int q = SystemUtils.GetQuarter(basis);
                        if (max)
                        {
                            val = SystemUtils.GetLastDayOfQuarter(basis.Year, q);
                            val = val.AddDays(1);
                            return val.AddMilliseconds(-1);
                        }
                        else
                            return SystemUtils.GetFirstDayOfQuarter(basis.Year, q);
                    }
                case enumRaldeVikInterval.Month:
                    {
                        if (max)
                        {
                            // Adding a month to the first of the month and taking 1 ms off handles
                            // months of 28 to 31 days without a length table.
                            val = new DateTime(basis.Year, basis.Month, 1);
                            val = val.AddMonths(1);
                            return val.AddMilliseconds(-1);
                        }
                        else
                            return new DateTime(basis.Year, basis.Month, 1);
                    }
                case enumRaldeVikInterval.Week:
                    {
                        if (max)
                        {
                            // Week bounds come from SystemUtils.FirstDayOfWeek and LastDayOfWeek
                            // applied to basis.
                            val = SystemUtils.LastDayOfWeek(basis);
                            val = val.AddDays(1);
                            return val.AddMilliseconds(-1);
                        }
                        else
                            return SystemUtils.FirstDayOfWeek(basis);
                    }
                // Day, Miday and any other interval land here, where basis itself is the start.
                default:
                    {
                        if (max)
                        {
                            // For a daily period the end is the end of basis's own day; this
                            // assumes basis is at midnight.
                            val = basis.AddDays(1);
                            return val.AddMilliseconds(-1);
                        }
                        else return basis;
                    }
            } // switch
        }


        // Получение фактической даты текущего периода
        public DateTime GetActualDate(bool max)
        {
            DateTime tdt = DateTime.MinValue;
            // A set DateOn returns early, so for any interval the start and end bounds are the
            // same instant.
            if (DateOn != null)
            {
                return DateOn.Value;
            }
            else
            {
                // Day and Miday have no case in this switch, so without DateOn they fall through
                // to the open bounds below.
                switch (ReportInterval)
                {
                    case enumRaldeVikInterval.Year:
                        {
                            if (max)
                            {
                                DateTime endOfYear = new DateTime(Year, 12, 31);
                                endOfYear = endOfYear.AddDays(1);
                                return endOfYear.AddMilliseconds(-1);
                            }
                            else
                                return new DateTime(Year, 1, 1);
                        }
                    case enumRaldeVikInterval.HalfYear:
                        {
                            // Quarter above 2 means the second half, which fits the 3 that
                            // GetFromAbstractRealFirstPossible stores.
                            if (Quarter > 2)
                            {
                                if (max)
                                {
                                    DateTime endOfHalfYear = SystemUtils.GetLastDayOfQuarter(Year, 4);
                                    endOfHalfYear = endOfHalfYear.AddDays(1);
                                    return endOfHalfYear.AddMilliseconds(-1);

                                }
                                else
                                    return SystemUtils.GetFirstDayOfQuarter(Year, 3);
                            }
                            else
                            {
                                if (max)
                                {
                                    DateTime endOfHalfYear = SystemUtils.GetLastDayOfQuarter(Year, 2);
                                    endOfHalfYear = endOfHalfYear.AddDays(1);
                                    return endOfHalfYear.AddMilliseconds(-1);
                                }
                                else
                                    return SystemUtils.GetFirstDayOfQuarter(Year, 1);
                            }
                        }
                    case enumRaldeVikInterval.Quarter:
                        {
                            if (max)
                            {
                                // Quarter must hold a real quarter number here; the helper gets it
                                // as stored.
                                DateTime endOfQuarter = SystemUtils.GetLastDayOfQuarter(Year, Quarter);
                                endOfQuarter = endOfQuarter.AddDays(1);
                                return endOfQuarter.AddMilliseconds(-1);
                            }
                            else
                                return SystemUtils.GetFirstDayOfQuarter(Year, Quarter);
                        }
                    case enumRaldeVikInterval.Month:
                        {
                            if (max)
                            {
                                // With Month unset (-1) this constructor throws, so a Month period
                                // needs Month set before calling.
                                DateTime endOfMonth = new DateTime(Year, Month, 1);
                                endOfMonth = endOfMonth.AddMonths(1);
                                return endOfMonth.AddMilliseconds(-1);
                            }
                            else
                                return new DateTime(Year, Month, 1);
                        }
                    case enumRaldeVikInterval.Week:
                        {
                            // A week ends 7 days after its start date, minus 1 ms.
                            DateTime wedt = SystemUtils.WeekNumber2Date(Year, WeekNumber);
                            if (max)
                            {
                                DateTime endOfWeek = wedt.AddDays(7);
                                return endOfWeek.AddMilliseconds(-1);
                            }
                            else
                                return wedt;
                        }
                }
                // An interval with no rule here gives an open bound: MaxValue for the end,
                // MinValue for the start.
                if (max)
                    return DateTime.MaxValue;
                else
                    return DateTime.MinValue;
            }
        }


        // Является абстрактный период указанным в интервале по абстрактному времени
        public bool IsAbstractCanBeInPeriod(DateTime from, DateTime to)
        {
            // Works out the interval bounds around both from and to, then checks whether either
            // input falls inside the widest span they cover.
            bool res = false;
            DateTime actfrom = GetAbstractDate(from, false);
            DateTime acttomax = GetAbstractDate(from, true);
            DateTime actto = GetAbstractDate(to, false);
            DateTime fromtomax = GetAbstractDate(to, true);

            // rmin is the earlier of the two period starts and rmax the later of the two ends, so
            // a from later than to still gives a valid span.
            DateTime rmin = actfrom > actto ? actto : actfrom;
            DateTime rmax = acttomax > fromtomax ? acttomax : fromtomax;

            // Example for a Month period: from 10 Mar and to 5 May give rmin 1 Mar and rmax 31 May
            // 23:59:59.999, and from lies inside, so the result is true.
            if (from >= rmin && from <= rmax)
                res = true;
            else
            {
                if (to >= rmin && to <= rmax)
                    res = true;
            }
            return res;
        }

        // Получение для текущего периода с абстрактной датой первого возможного значения из переданного диапазона
        public ReportPeriodInfo GetFromAbstractRealFirstPossible(DateTime from, DateTime to)
        {
            // Gives null when the range does not fit, or a copy set to the period that contains
            // from.
            if (!IsAbstractCanBeInPeriod(from, to))
                return null;
            // The copy comes from Copy, so Brief is cleared and Tag dropped; any field the branch
            // below does not set keeps this period's value.
            ReportPeriodInfo ret = Copy();
            switch (ReportInterval)
            {
                case enumRaldeVikInterval.Year:
                    {
                        ret.Year = from.Year;
                        break;
                    }
                case enumRaldeVikInterval.HalfYear:
                    {
                        // The half-year is stored as Quarter 3 or 1, the form ToString and
                        // GetActualDate expect.
                        int q = BELLERIA.Common.SystemUtils.GetQuarter(from);
                        if (q > 2)
                        {
                            ret.Year = from.Year;
                            ret.Quarter = 3;
                        }
                        else
                        {
                            ret.Year = from.Year;
                            ret.Quarter = 1;
                        }
                        break;
                    }
                case enumRaldeVikInterval.Quarter:
                    {
                        int q = BELLERIA.Common.SystemUtils.GetQuarter(from);
                        ret.Year = from.Year;
                        ret.Quarter = q;
                        break;
                    }
                case enumRaldeVikInterval.Month:
                    {
                        ret.Year = from.Year;
                        ret.Month = from.Month;
                        break;
                    }
                case enumRaldeVikInterval.Week:
                    {
                        // Month is also set from from, and the week number comes from
                        // SystemUtils.GetWeekNumber.
                        ret.Year = from.Year;
                        ret.Month = from.Month;
                        ret.WeekNumber = SystemUtils.GetWeekNumber(from);
                        // For a week period DateOn is set to the week's first day, so
                        // GetActualDate later returns that date.
                        ret.DateOn = SystemUtils.FirstDayOfWeek(from);
                        break;
                    }
                default:
                    {
                        ret.Year = from.Year;
                        ret.Month = from.Month;
                        // DateOn is cut to midnight, so from 10 Mar 2021 14:30 gives 10 Mar 2021
                        // 00:00.
                        ret.DateOn = new DateTime(from.Year, from.Month, from.Day);
                        break;
                    }
            } // switch
            return ret;
        }

        // Получение следующего возможного значения
        public ReportPeriodInfo GetNextOccurrence()
        {
            // Passes a shift of 1 to StaticHelpers.ShiftPeriodInfo, which holds the rules for
            // moving to the next period.
            return
                StaticHelpers.ShiftPeriodInfo(this, 1);
        }


        /// <summary>
        /// Orders periods by start date; anything not a ReportPeriodInfo, or a period with Year not
        /// above 0, counts as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is ReportPeriodInfo))
                return 0;
            ReportPeriodInfo gr = obj as ReportPeriodInfo;
            // Both periods need a positive Year; if either is unset, they count as equal and keep
            // their relative order only by chance.
            if (Year > 0 && gr.Year > 0)
            {
                // Start bounds are compared, so a period with DateOn set is ordered by that date
                // whatever its interval.
                DateTime dx1 = this.GetActualDate(false);
                DateTime dx2 = gr.GetActualDate(false);
                gr = null;
                return dx1.CompareTo(dx2);
            }
            else return 0;
        }
    }
}
