/*
 * Two storage places; DB is zero, so an unset value means DB.
 */
namespace BELLERIA.BLL.Document
{
    public enum StorageTypeEnum
    {
        DB = 0,
        External = 1
    }
}
