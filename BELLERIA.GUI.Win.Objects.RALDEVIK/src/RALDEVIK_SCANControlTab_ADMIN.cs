/*
 * Declares the ADMIN tab for RALDEVIK_SCAN rows.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows in ADMIN mode.
    /// </summary>
    public class RALDEVIK_SCANControlTab_ADMIN : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Chains with two nulls, so the inner RALDEVIK_SCANControlOnTab page also gets no manager
        /// and no document control.
        /// </summary>
        public RALDEVIK_SCANControlTab_ADMIN() : this(null, null)
        {
        }

        public RALDEVIK_SCANControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
