/*
 * Declares the RO tab for RALDEVIK_SCAN rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows in RO mode.
    /// </summary>
    public class RALDEVIK_SCANControlTab_RO : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Passes null for both arguments, so the new inner page is built without a manager or a
        /// document control.
        /// </summary>
        public RALDEVIK_SCANControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_SCANControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
