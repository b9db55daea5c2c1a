namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_MLOG row in APPROVE mode.
    /// </summary>
    public class RALDEVIK_MLOGRowControl_APPROVE : RALDEVIKPieceRowControl
    {
        public RALDEVIK_MLOGRowControl_APPROVE() : this(null)
        {
        }

        public RALDEVIK_MLOGRowControl_APPROVE(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_MLOG", "APPROVE", new string[] { "FLDCreatedDT", "CreatedByRefAcc", "Log" })
        {
        }
    }
}
