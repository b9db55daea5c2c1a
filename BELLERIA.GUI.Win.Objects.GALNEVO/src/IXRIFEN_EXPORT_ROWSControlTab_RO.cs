namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// The rows of IXRIFEN_EXPORT_ROWS in mode RO: the tab of IXRIFEN_EXPORT_ROWSControlTab with the
    /// row editor of that mode.
    /// </summary>
    public class IXRIFEN_EXPORT_ROWSControlTab_RO : IXRIFEN_EXPORT_ROWSControlTab
    {
        public IXRIFEN_EXPORT_ROWSControlTab_RO()
            : this(null, null)
        {
        }

        public IXRIFEN_EXPORT_ROWSControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl)
        {
        }

        protected override BELLERIA.GUI.Win.Common.PieceRowControlBase CreateRowControl()
        {
            return new IXRIFEN_EXPORT_ROWSRowControl_RO(GUIObjectManager);
        }
    }
}
