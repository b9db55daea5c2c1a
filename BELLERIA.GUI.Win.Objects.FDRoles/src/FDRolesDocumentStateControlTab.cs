namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// List of the FDRolesDocumentState rows on its tab.
    /// </summary>
    public class FDRolesDocumentStateControlTab : FDRolesPieceControlOnTab
    {
        public FDRolesDocumentStateControlTab() : this(null, null)
        {
        }

        public FDRolesDocumentStateControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDRolesDocumentState")
        {
        }
    }
}
