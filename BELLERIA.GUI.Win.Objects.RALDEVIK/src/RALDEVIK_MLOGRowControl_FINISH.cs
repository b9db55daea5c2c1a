namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_MLOG row in FINISH mode.
    /// </summary>
    public class RALDEVIK_MLOGRowControl_FINISH : RALDEVIKPieceRowControl
    {
        public RALDEVIK_MLOGRowControl_FINISH() : this(null)
        {
        }

        public RALDEVIK_MLOGRowControl_FINISH(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_MLOG", "FINISH", new string[] { "FLDCreatedDT", "CreatedByRefAcc", "Log" })
        {
        }
    }
}
