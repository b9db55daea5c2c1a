/*
 * Three modes; None is zero, the enum's default value.
 */
namespace BELLERIA.BLL.Document
{
    public enum PartialTypeEnum
    {
        None = 0,
        Byte = 1,
        UnicodeString = 2,
    }
}
