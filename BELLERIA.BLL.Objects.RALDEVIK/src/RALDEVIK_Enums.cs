namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// Enumeration "Boolean". Yes is stored as -1, not 1.
    /// </summary>
    public enum enumBoolean : int
    {
        /// <summary>
        /// Да
        /// </summary>
        Yes = -1,
        /// <summary>
        /// Нет
        /// </summary>
        No = 0
    }

    /// <summary>
    /// Enumeration "Quarter" (field Quarter): the quarter number of the reporting period.
    /// </summary>
    public enum enumQuarter : int
    {
        Q1 = 1,
        Q2 = 2,
        Q3 = 3,
        Q4 = 4
    }

    /// <summary>
    /// Enumeration "Month" (field Month): the month number of the reporting period.
    /// </summary>
    public enum enumMonths : int
    {
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
    }

    /// <summary>
    /// Enumeration "RaldeVikInterval" (field ReportType): the length of the reporting period,
    /// from the shortest to the longest. A new report starts with Month (3).
    /// </summary>
    public enum enumRaldeVikInterval : int
    {
        /// <summary>
        /// Part of a day; its reports are looked up by date like daily ones.
        /// </summary>
        Miday = 0,
        Day = 1,
        Week = 2,
        Month = 3,
        Quarter = 4,
        HalfYear = 5,
        Year = 6
    }

    /// <summary>
    /// Enumeration "MRI_LNK_TYPE" (field IXRIFENSubType of RALDEVIK_LINKED): how a linked report
    /// relates to this one. A new link starts with Report (0).
    /// </summary>
    public enum enumMRI_LNK_TYPE : int
    {
        Report = 0,
        SubReport = 1,
        SUMMARY = 2,
        SUBSUMMARY = 3,
        ReportWithoutTables = 4
    }
}
