/*
 * Declares the APPROVE tab for RALDEVIK_SCAN rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows in APPROVE mode.
    /// </summary>
    public class RALDEVIK_SCANControlTab_APPROVE : RALDEVIKPieceControlTab
    {
        public RALDEVIK_SCANControlTab_APPROVE() : this(null, null)
        {
        }

        /// <summary>
        /// Each call creates a new inner page, so two tab instances never share one
        /// RALDEVIK_SCANControlOnTab.
        /// </summary>
        public RALDEVIK_SCANControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
