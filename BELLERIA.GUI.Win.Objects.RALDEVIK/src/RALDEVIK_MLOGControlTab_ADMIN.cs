/*
 * Declares the ADMIN tab for RALDEVIK_MLOG rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_MLOG rows in ADMIN mode.
    /// </summary>
    public class RALDEVIK_MLOGControlTab_ADMIN : RALDEVIKPieceControlTab
    {
        public RALDEVIK_MLOGControlTab_ADMIN() : this(null, null)
        {
        }

        /// <summary>
        /// Builds a new RALDEVIK_MLOGControlOnTab from the same manager and document control and
        /// hands it to the base with the key RALDEVIK_MLOG.
        /// </summary>
        public RALDEVIK_MLOGControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_MLOG", new RALDEVIK_MLOGControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
