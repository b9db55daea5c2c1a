/*
 * Defines lock scopes (none, session, user) and a boolean where Yes is -1.
 */
namespace BELLERIA.BLL.Objects.FDDBSettings
{
    #region BLL.Enums

    public enum enumLockType
    {
        NoLockType=0,
        Session=1,
        User=2
    }

    public enum enumBoolean
    {
        Yes=-1,
        No=0
    }

    #endregion
}
