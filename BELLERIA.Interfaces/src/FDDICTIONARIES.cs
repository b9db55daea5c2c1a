/*
 * Holds one constant, the name string "FDUsers", for callers to share.
 */
namespace BELLERIA
{
    static public class FDDICTIONARIES
    {
        public const string FDUSERS = "FDUsers";
    }
}
