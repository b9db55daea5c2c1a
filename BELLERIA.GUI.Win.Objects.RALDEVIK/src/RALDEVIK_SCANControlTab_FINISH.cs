/*
 * Declares the FINISH tab for RALDEVIK_SCAN rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows in FINISH mode.
    /// </summary>
    public class RALDEVIK_SCANControlTab_FINISH : RALDEVIKPieceControlTab
    {
        public RALDEVIK_SCANControlTab_FINISH() : this(null, null)
        {
        }

        /// <summary>
        /// The manager and document control given here are passed on to both the base and the new
        /// inner page.
        /// </summary>
        public RALDEVIK_SCANControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
