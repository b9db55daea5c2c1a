namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// List of the FDRolesActivity rows on its tab.
    /// </summary>
    public class FDRolesActivityControlOnTab : FDRolesPieceControlOnTab
    {
        public FDRolesActivityControlOnTab() : this(null, null)
        {
        }

        public FDRolesActivityControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDRolesActivity")
        {
        }
    }
}
