/*
 * Declares the RALDEVIK_SCAN tab. Its constructor gives the base the piece key and a new
 * RALDEVIK_SCANControlOnTab built from the same manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_SCAN rows.
    /// </summary>
    public class RALDEVIK_SCANControlTab : RALDEVIKPieceControlTab
    {
        public RALDEVIK_SCANControlTab() : this(null, null)
        {
        }

        public RALDEVIK_SCANControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_SCAN", new RALDEVIK_SCANControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
