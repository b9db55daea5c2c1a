namespace BELLERIA.BLL.Objects.PRIVONEX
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
    /// Enumeration "RaldeVikInterval" (field TheIntervalStyle): the length of the reporting
    /// period, from the shortest to the longest. The values are the ones the report document
    /// (RALDEVIK) stores in its ReportType field.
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
    /// Enumeration "IXRIFEN_RDATATYPE": the kind of value a report cell holds. The values are the
    /// ones the report grid casts a column's DataType to (JCellTag_enum_ValueType of IXRIFEN.ReportPartExtender): Decimal 0,
    /// DateTime 1, Percent 3, String 4, Date 5, Time 6; Integer takes the gap, General follows.
    /// </summary>
    public enum enumIXRIFEN_RDATATYPE : int
    {
        Decimal = 0,
        DateTime = 1,
        Integer = 2,
        Percent = 3,
        String = 4,
        Date = 5,
        Time = 6,
        General = 7
    }

    /// <summary>
    /// Enumeration "IXRIFEN_COLUMN_TYPE" (field HeaderType): the role of a table column. A new
    /// column starts as Normal (0).
    /// </summary>
    public enum enumIXRIFEN_COLUMN_TYPE : int
    {
        Normal = 0,
        RowCode = 1,
        Numeration = 2,
        HeaderComment = 3,
        Calculated = 4,
        Predefined = 5
    }

    /// <summary>
    /// Enumeration "IXRIFEN_THDATA_TYPE" (field THData): which data of the therapeutic districts a
    /// column shows; unset by default.
    /// </summary>
    public enum enumIXRIFEN_THDATA_TYPE : int
    {
        THDATA_TYPE_UNDEFINED = -1
    }

    /// <summary>
    /// Enumeration "IXRIFEN_PRESET_DRAROLIO_DATA" (field PresetDRAROLIOData): which data of the
    /// medical organisation fills an extra cell in advance; unset (-1) by default.
    /// </summary>
    public enum enumIXRIFEN_PRESET_DRAROLIO_DATA : int
    {
        PRESET_DRAROLIO_DATA_UNDEFINED = -1,
        Name = 0,
        FIO = 1,
        DCount = 2,
        THDType = 3
    }

    /// <summary>
    /// Enumeration "IXRIFEN_ROWTYPE" (field RowType of a table row). A new row starts as
    /// Single (0).
    /// </summary>
    public enum enumIXRIFEN_ROWTYPE : int
    {
        Single = 0,
        Header = 1,
        Repeated = 2,
        RepeatedWithSumm = 3,
        RepeatedWithFreeSumm = 4
    }
}
