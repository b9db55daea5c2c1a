/*
 * Declares the EDIT tab for RALDEVIK_SCAN rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows in EDIT mode.
    /// </summary>
    public class RALDEVIK_SCANControlTab_EDIT : RALDEVIKPieceControlTab
    {
        public RALDEVIK_SCANControlTab_EDIT() : this(null, null)
        {
        }

        /// <summary>
        /// No mode is passed here: the base gets the same key and the same page type as every other
        /// RALDEVIK_SCAN tab.
        /// </summary>
        public RALDEVIK_SCANControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
