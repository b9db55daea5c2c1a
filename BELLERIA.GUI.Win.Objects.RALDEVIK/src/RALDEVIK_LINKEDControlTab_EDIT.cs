/*
 * Declares the EDIT tab for RALDEVIK_LINKED rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows in EDIT mode.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab_EDIT : RALDEVIKPieceControlTab
    {
        public RALDEVIK_LINKEDControlTab_EDIT() : this(null, null)
        {
        }

        /// <summary>
        /// No mode is passed here: the base receives the same key and the same page type as in
        /// every other RALDEVIK_LINKED tab.
        /// </summary>
        public RALDEVIK_LINKEDControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
