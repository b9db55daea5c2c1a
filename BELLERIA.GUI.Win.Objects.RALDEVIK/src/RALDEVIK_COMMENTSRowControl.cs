/*
 * Shows a RALDEVIK_COMMENTS row as five stacked editors, Sequence, CreatedDT, CreatedBY,
 * TheComment and AditionalNote, in that order, with an empty document type mode.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_COMMENTS row.
    /// </summary>
    public class RALDEVIK_COMMENTSRowControl : RALDEVIKPieceRowControl
    {
        public RALDEVIK_COMMENTSRowControl() : this(null)
        {
        }

        public RALDEVIK_COMMENTSRowControl(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_COMMENTS", "", new string[] { "Sequence", "CreatedDT", "CreatedBY", "TheComment", "AditionalNote" })
        {
        }
    }
}
