/*
 * Declares the RALDEVIK_LINKED tab. Its constructor gives the base the piece key and a new
 * RALDEVIK_LINKEDControlOnTab page built from the same manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_LINKED rows.
    /// </summary>
    public class RALDEVIK_LINKEDControlTab : RALDEVIKPieceControlTab
    {
        public RALDEVIK_LINKEDControlTab() : this(null, null)
        {
        }

        public RALDEVIK_LINKEDControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_LINKED", new RALDEVIK_LINKEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
