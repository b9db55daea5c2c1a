/*
 * Marks data as plain, Encoded or BIGData; None is zero, the default.
 */
namespace BELLERIA.BLL.Document
{
    public enum SpecialTypeEnum
    {
        None = 0,
        Encoded = 1,
        BIGData = 2,
    }
}
