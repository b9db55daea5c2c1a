/*
 * Declares the EDIT tab for RALDEVIK_MLOG rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_MLOG rows in EDIT mode.
    /// </summary>
    public class RALDEVIK_MLOGControlTab_EDIT : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Chains with two nulls, so the inner RALDEVIK_MLOGControlOnTab page is built with no
        /// manager and no document control either.
        /// </summary>
        public RALDEVIK_MLOGControlTab_EDIT() : this(null, null)
        {
        }

        public RALDEVIK_MLOGControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_MLOG", new RALDEVIK_MLOGControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
