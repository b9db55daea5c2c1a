/*
 * Declares the FINISH tab for RALDEVIK_LINKED rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows in FINISH mode.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab_FINISH : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Passes null for both arguments, so the new inner page is built without a manager or a
        /// document control.
        /// </summary>
        public RALDEVIK_LINKEDControlTab_FINISH() : this(null, null)
        {
        }

        public RALDEVIK_LINKEDControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
