/*
 * Plain holder for an object type's name and two boolean flags.
 */
namespace BELLERIA.BLL
{
    public class ObjectTypeSettings
    {
        public string TypeName { get; set; }
        public bool AllowReference { get; set; }
        public bool IsDictionary { get; set; }
    }

}
