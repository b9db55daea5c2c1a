/*
 * Holds two string constants, "Object" and "Rows", shared as names.
 */
namespace BELLERIA
{
    static public class OBJECTTYPE
    {
        public const string Object = "Object";
        public const string Rows = "Rows";
    }
}
