
/*
 * Gives Yes the value -1 and No the value 0.
 */
namespace BELLERIA.BLL.Objects.STDAccountGroup
{
    public enum enumBoolean
    {
        Yes = -1,
        No = 0
    }
}
