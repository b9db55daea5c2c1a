/*
 * Two-value flag enum where No is 0 (the default) and Yes is 1.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public enum enumYesNo { No, Yes }
}
