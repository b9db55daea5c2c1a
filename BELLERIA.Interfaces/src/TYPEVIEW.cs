/*
 * Column names read from a type listing: its name, default view and two flags.
 */
namespace BELLERIA
{
    public static class TYPEVIEW
    {
        public const string TYPEVIEW_NAME = "Name";
        public const string TYPEVIEW_DEFAULTVIEW = "DefView";
        public const string TYPEVIEW_ALLOWREFERENCE = "AllowRefToObject";
        public const string TYPEVIEW_ISDICTIONARY = "IsDictionary";
    }
}
