/*
 * Declares the RALDEVIK_MLOG row control. The base receives the piece key, an empty string and the
 * field names FLDCreatedDT, CreatedByRefAcc and Log, in that order.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_MLOG row.
    /// </summary>
    public class RALDEVIK_MLOGRowControl : RALDEVIKPieceRowControl
    {
        public RALDEVIK_MLOGRowControl() : this(null)
        {
        }

        public RALDEVIK_MLOGRowControl(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_MLOG", "", new string[] { "FLDCreatedDT", "CreatedByRefAcc", "Log" })
        {
        }
    }
}
