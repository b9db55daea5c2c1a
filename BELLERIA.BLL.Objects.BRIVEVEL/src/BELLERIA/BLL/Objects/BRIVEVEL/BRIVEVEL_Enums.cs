namespace BELLERIA.BLL.Objects.BRIVEVEL
{
    /// <summary>
    /// Enumeration "IXRIFEN_ROUND_TYPE" (field IXRIFENRound of a checked cell): how exactly a
    /// reported value must match the approved one.
    /// </summary>
    public enum enumIXRIFEN_ROUND_TYPE : int
    {
        /// <summary>
        /// No rounding check.
        /// </summary>
        ixrifen_rt_total = 0,
        /// <summary>
        /// Equal after rounding to 2 decimals.
        /// </summary>
        ixrifen_rt_to_2 = 1,
        /// <summary>
        /// Equal after rounding to 1 decimal.
        /// </summary>
        ixrifen_rt_to_1 = 2,
        /// <summary>
        /// Within 5% of the approved value.
        /// </summary>
        ixrifen_rt_to_05 = 3,
        /// <summary>
        /// Within 10% of the approved value.
        /// </summary>
        ixrifen_rt_to_01 = 4,
        /// <summary>
        /// Equal after rounding to whole numbers.
        /// </summary>
        ixrifen_rt_0050 = 5
    }
}
