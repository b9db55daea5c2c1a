namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_LINKED row in ADMIN mode.
    /// </summary>
    public class RALDEVIK_LINKEDRowControl_ADMIN : RALDEVIKPieceRowControl
    {
        public RALDEVIK_LINKEDRowControl_ADMIN() : this(null)
        {
        }

        public RALDEVIK_LINKEDRowControl_ADMIN(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_LINKED", "ADMIN", new string[] { "ReportRef", "DRAROLIORef", "IXRIFENSubType" })
        {
        }
    }
}
