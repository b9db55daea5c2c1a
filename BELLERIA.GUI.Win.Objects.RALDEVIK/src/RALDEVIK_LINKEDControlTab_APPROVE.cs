/*
 * Declares the APPROVE tab for RALDEVIK_LINKED rows, built the same way as the other
 * RALDEVIK_LINKED tabs.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows in APPROVE mode.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab_APPROVE : RALDEVIKPieceControlTab
    {
        public RALDEVIK_LINKEDControlTab_APPROVE() : this(null, null)
        {
        }

        /// <summary>
        /// Each call creates a new inner page, so two tab instances never share one
        /// RALDEVIK_LINKEDControlOnTab.
        /// </summary>
        public RALDEVIK_LINKEDControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
