using System.IO;

namespace BELLERIA.JSON
{
    /// <summary>
    /// Тип элемента JSON
    /// </summary>
    public enum JsonableElementType
    {
        /// <summary>
        /// Lower-case member names; these names are what ToString returns if the values are written
        /// to text.
        /// </summary>
        row,
        collection
    }

    /// <summary>
    ///     Обьекты Json представляются в видедерева
    /// </summary>
    /// <remarks>
    /// Каждый обьект может быть представлен в виде обьекта или коллекции (Массива).
    /// Каждый обьект (FDJsonableElementObj) - представляет набор свойств и/или коллекций. Свойство представляет собой пару строк: "Имя" : "Значение"
    /// Каждая коллекция (FDJsonableCollection) - представляет набор обьектов (которые могут быть свойство, обьект или коллекция).
    /// </remarks>
    /// <example>
    /// <code>
    /// {
    ///    "property1":"value1",
    ///    "property2":"value2",
    ///    "obj1":{"property1":"value1"},
    ///    "collection1":[{"property1":"value1", "array1"=["string1", "string2", "string3"]}, {"obj1":{"property2":"value2"}}],
    /// }
    /// </code>
    /// </example>
    public interface IFDJsonable
    {
        /// <summary>
        /// A row (element) or a collection.
        /// </summary>
        JsonableElementType JsonableType { get; }
        string TypeName { get; }
        string GetJSON();
        Stream GetJSONStream();
        IFDJsonable Parent { get; }
        /// <summary>
        /// Free slot for caller data; IFDJsonableProperty has the same slot.
        /// </summary>
        object Tag { get; set; }
    }
}
