/*
 * Sets up a RALDEVIKPieceControlTab for the RALDEVIK_COMMENTS collection, handing it a new
 * RALDEVIK_COMMENTSControlOnTab built with the same object manager and document control; the
 * parameterless constructor passes nulls.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_COMMENTS rows in RO mode.
    /// </summary>
    public class RALDEVIK_COMMENTSControlTab_RO : RALDEVIKPieceControlTab
    {
        public RALDEVIK_COMMENTSControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_COMMENTSControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_COMMENTS", new RALDEVIK_COMMENTSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
