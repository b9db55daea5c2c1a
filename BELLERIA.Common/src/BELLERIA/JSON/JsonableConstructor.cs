using System;
using System.Data;
using Newtonsoft.Json.Linq;

namespace BELLERIA.JSON
{
    /// <summary>
    /// Builds JSON trees: as a standalone object it parses JSON text into a JsonableElement (for a
    /// JSON object) or a JsonableCollection (for a JSON array). Elements and collections derive from
    /// it and override the Add* methods that apply to them; the others return null here.
    /// </summary>
    public class JsonableConstructor : IFDJsonableConstructor
    {
        private string codePropertyName_ = string.Empty;

        /// <summary>
        /// Name of the property whose value keys an element inside its collection
        /// (JsonableCollection.ItemsDictionary); empty when elements have no code property.
        /// </summary>
        public string CodePropertyName
        {
            get { return codePropertyName_; }
            set { codePropertyName_ = value ?? string.Empty; }
        }

        /// <summary>
        /// Type name given by ParseJSON to the nameless root (and, for a root array, to its items).
        /// </summary>
        public string FirstElementTypeName { get; set; } = string.Empty;

        /// <summary>
        /// Creates a root element or collection with this constructor's code property name.
        /// </summary>
        public virtual IFDJsonable CreateElement(JsonableElementType jsonableType, string typeName)
        {
            return JSONHelper.CreateRootElement(jsonableType, typeName, CodePropertyName);
        }

        /// <summary>
        /// Only elements hold properties; anything else returns null.
        /// </summary>
        public virtual IFDJsonableProperty AddProperty(string name, DbType DBtype, Type type, object valueIn)
        {
            return null;
        }

        public virtual IFDJsonableProperty AddProperty(string name, string annotation, DbType DBtype, Type type, object valueIn)
        {
            return null;
        }

        /// <summary>
        /// Only elements hold collections; anything else returns null.
        /// </summary>
        public virtual IFDJsonableCollection AddCollection(string typeName)
        {
            return null;
        }

        /// <summary>
        /// Only collections hold rows; anything else returns null.
        /// </summary>
        public virtual IFDJsonableElement AddRow(string typeName)
        {
            return null;
        }

        /// <summary>
        /// Parses JSON text. An object becomes a JsonableElement, an array a JsonableCollection whose
        /// items are its objects. Blank text (a JSON not built yet) gives null; invalid JSON throws
        /// Newtonsoft's JsonReaderException.
        /// </summary>
        public virtual IFDJsonable ParseJSON(string data)
        {
            if (string.IsNullOrWhiteSpace(data)) return null;
            JToken token = JToken.Parse(data);
            JsonableBase root;
            if (token.Type == JTokenType.Array)
            {
                root = new JsonableCollection(FirstElementTypeName, null, CodePropertyName);
            }
            else
            {
                JsonableElement element = new JsonableElement(FirstElementTypeName);
                element.CodePropertyName = CodePropertyName;
                root = element;
            }
            root.ParseJObject(token);
            return root;
        }
    }
}
