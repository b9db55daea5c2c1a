/*
 * Declares the RALDEVIK_LINKED row control. The base receives the piece key, an empty string and
 * three field names, in the order ReportRef, DRAROLIORef, IXRIFENSubType.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_LINKED row.
    /// </summary>
    public class RALDEVIK_LINKEDRowControl : RALDEVIKPieceRowControl
    {
        public RALDEVIK_LINKEDRowControl() : this(null)
        {
        }

        public RALDEVIK_LINKEDRowControl(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_LINKED", "", new string[] { "ReportRef", "DRAROLIORef", "IXRIFENSubType" })
        {
        }
    }
}
