/*
 * Declares the FINISH tab for RALDEVIK_MLOG rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_MLOG rows in FINISH mode.
    /// </summary>
    public class RALDEVIK_MLOGControlTab_FINISH : RALDEVIKPieceControlTab
    {
        public RALDEVIK_MLOGControlTab_FINISH() : this(null, null)
        {
        }

        /// <summary>
        /// The key and the page type given to the base here are the same as in the other
        /// RALDEVIK_MLOG tabs.
        /// </summary>
        public RALDEVIK_MLOGControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_MLOG", new RALDEVIK_MLOGControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
