namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_MLOG row in RO mode.
    /// </summary>
    public class RALDEVIK_MLOGRowControl_RO : RALDEVIKPieceRowControl
    {
        public RALDEVIK_MLOGRowControl_RO() : this(null)
        {
        }

        public RALDEVIK_MLOGRowControl_RO(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_MLOG", "RO", new string[] { "FLDCreatedDT", "CreatedByRefAcc", "Log" })
        {
        }
    }
}
