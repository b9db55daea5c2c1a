/*
 * Builds the RO-mode tab for RALDEVIK_HEADER_PREV rows, giving the base class the structure name
 * and a list control for it.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_HEADER_PREV rows in the RO mode.
    /// </summary>
    public class RALDEVIK_HEADER_PREVControlTab_RO : PRIVONEXPieceControlTab
    {
        public RALDEVIK_HEADER_PREVControlTab_RO() : this(null, null)
        {
        }

        /// <summary>
        /// The list control gets the same manager and document control as the tab.
        /// </summary>
        public RALDEVIK_HEADER_PREVControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_HEADER_PREV", new RALDEVIK_HEADER_PREVControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
