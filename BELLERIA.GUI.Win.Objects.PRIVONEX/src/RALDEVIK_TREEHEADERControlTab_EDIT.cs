/*
 * Sets up the EDIT-mode tab for RALDEVIK_TREEHEADER rows by giving the base tab that piece name
 * and a new list control built with the same manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEHEADER rows in the EDIT mode.
    /// </summary>
    public class RALDEVIK_TREEHEADERControlTab_EDIT : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Both nulls also reach the list control.
        /// </summary>
        public RALDEVIK_TREEHEADERControlTab_EDIT() : this(null, null)
        {
        }

        public RALDEVIK_TREEHEADERControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEHEADER", new RALDEVIK_TREEHEADERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
