namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// The rows of IXRIFEN_EXPORT_ROWS in mode EDIT: the tab of IXRIFEN_EXPORT_ROWSControlTab with the
    /// row editor of that mode.
    /// </summary>
    public class IXRIFEN_EXPORT_ROWSControlTab_EDIT : IXRIFEN_EXPORT_ROWSControlTab
    {
        public IXRIFEN_EXPORT_ROWSControlTab_EDIT()
            : this(null, null)
        {
        }

        public IXRIFEN_EXPORT_ROWSControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl)
        {
        }

        protected override BELLERIA.GUI.Win.Common.PieceRowControlBase CreateRowControl()
        {
            return new IXRIFEN_EXPORT_ROWSRowControl_EDIT(GUIObjectManager);
        }
    }
}
