/*
 * Two-value enumeration: No is 0 and Yes is 1, by declaration order.
 */
namespace BELLERIA.BLL.Objects.FDInstall
{
    public enum enumYesNo { No, Yes }
}
