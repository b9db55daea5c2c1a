namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_MLOG row in ADMIN mode.
    /// </summary>
    public class RALDEVIK_MLOGRowControl_ADMIN : RALDEVIKPieceRowControl
    {
        public RALDEVIK_MLOGRowControl_ADMIN() : this(null)
        {
        }

        public RALDEVIK_MLOGRowControl_ADMIN(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_MLOG", "ADMIN", new string[] { "FLDCreatedDT", "CreatedByRefAcc", "Log" })
        {
        }
    }
}
