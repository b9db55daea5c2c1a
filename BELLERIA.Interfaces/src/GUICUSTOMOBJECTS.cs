/*
 * Holds one string constant, "BigTabsInDocument", shared by callers.
 */
namespace BELLERIA
{
    static public class GUICUSTOMOBJECTS
    {
        public const string BIGDOCUMENTSTABS = "BigTabsInDocument";
    }
}
