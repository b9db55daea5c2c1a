/*
 * Declares lookup of an IField by name, which may return null, along with non-generic enumeration
 * and key list and Hashtable views of the fields.
 */
using System.Collections;

namespace BELLERIA.BLL.Document
{
#nullable enable
    public interface IFieldCollection
    {
        IFieldCollection IFieldCollection { get; }
        IField? FieldByName(string Name);
        IEnumerator GetEnumerator();

        ArrayList FieldKeys { get; }

        Hashtable FieldsDictionary { get; }
    }
}
