/*
 * Tab for QUAVEVIA_RPTC_CELL rows; it gives the base tab the struct name and a
 * QUAVEVIA_RPTC_CELLControlOnTab built with the same object manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// Tab of the QUAVEVIA_RPTC_CELL rows.
    /// </summary>
    public class QUAVEVIA_RPTC_CELLControlTab : BRIVEVELPieceControlTab
    {
        public QUAVEVIA_RPTC_CELLControlTab() : this(null, null)
        {
        }

        public QUAVEVIA_RPTC_CELLControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "QUAVEVIA_RPTC_CELL", new QUAVEVIA_RPTC_CELLControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
