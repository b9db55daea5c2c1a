namespace BELLERIA.BLL.Objects.BRARELOR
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
    /// Enumeration "IXRIFEN_CALCULATE_TYPE" (field CalculateType): how a rule combines the values
    /// it collects.
    /// </summary>
    public enum enumIXRIFEN_CALCULATE_TYPE : int
    {
        DONOT = 0,
        SUM = 1,
        AVERAGE = 2,
        CONCAT = 3,
        MEANDEV = 4
    }

    /// <summary>
    /// Enumeration "IXRIFEN_CONTROLES_TYPE" (field ControleType): the level a control belongs to.
    /// A new control is a normal one (2).
    /// </summary>
    public enum enumIXRIFEN_CONTROLES_TYPE : int
    {
        Federal = 0,
        Regional = 1,
        NORMAL_CONTROLES = 2,
        CALCULATE_CONTROLES = 3
    }

    /// <summary>
    /// Enumeration "Comparison_Operator" (field ComparsionOp): how a control compares its two
    /// sides. A new control compares for equality (4).
    /// </summary>
    public enum enumComparison_Operator : int
    {
        Less = 0,
        LessOrEqual = 1,
        Greater = 2,
        GreaterOrEqual = 3,
        Equal = 4,
        NotEqual = 5,
        AND = 6,
        OR = 7,
        XOR = 8
    }
}
