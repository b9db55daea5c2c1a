namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// List of the FDRoleDocuments rows on its tab.
    /// </summary>
    public class FDRoleDocumentsControlOnTab : FDRolesPieceControlOnTab
    {
        public FDRoleDocumentsControlOnTab() : this(null, null)
        {
        }

        public FDRoleDocumentsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDRoleDocuments")
        {
        }
    }
}
