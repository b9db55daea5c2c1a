namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Kind of an extra cell in the report structure JSON (its ECType property): a fixed text, or
    /// a meta cell filled from the organisation data.
    /// </summary>
    public enum enumECType
    {
        Text = 0,
        Meta = 1
    }
}
