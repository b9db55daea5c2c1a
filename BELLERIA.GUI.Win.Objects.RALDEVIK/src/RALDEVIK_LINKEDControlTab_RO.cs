/*
 * Declares the RO tab for RALDEVIK_LINKED rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows in RO mode.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab_RO : RALDEVIKPieceControlTab
    {
        public RALDEVIK_LINKEDControlTab_RO() : this(null, null)
        {
        }

        /// <summary>
        /// The manager and document control given here are handed on to both the base and the new
        /// inner page.
        /// </summary>
        public RALDEVIK_LINKEDControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
