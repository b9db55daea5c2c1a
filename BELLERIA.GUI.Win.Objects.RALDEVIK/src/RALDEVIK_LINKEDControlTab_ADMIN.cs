/*
 * Declares the ADMIN tab for RALDEVIK_LINKED rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows in ADMIN mode.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab_ADMIN : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Chains with two nulls, so the inner RALDEVIK_LINKEDControlOnTab page is also built with
        /// no manager and no document control.
        /// </summary>
        public RALDEVIK_LINKEDControlTab_ADMIN() : this(null, null)
        {
        }

        public RALDEVIK_LINKEDControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
