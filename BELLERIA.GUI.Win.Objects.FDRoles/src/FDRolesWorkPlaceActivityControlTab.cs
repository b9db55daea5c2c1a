namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// List of the FDRolesWorkPlaceActivity rows on its tab.
    /// </summary>
    public class FDRolesWorkPlaceActivityControlTab : FDRolesPieceControlOnTab
    {
        public FDRolesWorkPlaceActivityControlTab() : this(null, null)
        {
        }

        public FDRolesWorkPlaceActivityControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDRolesWorkPlaceActivity")
        {
        }
    }
}
