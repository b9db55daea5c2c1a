/*
 * Names save actions: Normal is 0 and FromXML is 2, while 1 is unassigned.
 */
namespace BELLERIA.BLL
{
#nullable enable
    public enum SaveActionType
    {
        Normal = 0,
        FromXML = 2
    }
}
