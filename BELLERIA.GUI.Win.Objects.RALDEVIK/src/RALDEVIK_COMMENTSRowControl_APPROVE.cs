namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_COMMENTS row in APPROVE mode.
    /// </summary>
    public class RALDEVIK_COMMENTSRowControl_APPROVE : RALDEVIKPieceRowControl
    {
        public RALDEVIK_COMMENTSRowControl_APPROVE() : this(null)
        {
        }

        public RALDEVIK_COMMENTSRowControl_APPROVE(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_COMMENTS", "APPROVE", new string[] { "Sequence", "CreatedDT", "CreatedBY", "TheComment", "AditionalNote" })
        {
        }
    }
}
