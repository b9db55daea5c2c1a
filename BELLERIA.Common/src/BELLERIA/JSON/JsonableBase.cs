using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace BELLERIA.JSON
{
    /// <summary>
    /// State shared by elements and collections: type name, kind, parent, tag, and the per-key
    /// types used when JSON values are read back.
    /// </summary>
    public abstract class JsonableBase : JsonableConstructor, IFDJsonable, IDisposable
    {
        protected string typeName_ = string.Empty;
        protected JsonableElementType jsonableType_ = JsonableElementType.row;
        protected IFDJsonable parent_ = null;
        protected object tag_ = null;

        /// <summary>
        /// Property name -> CLR type to read that property's JSON value as; null or a missing name
        /// means the type follows the JSON token.
        /// </summary>
        protected Dictionary<string, Type> default_cast_ = null;

        public JsonableElementType JsonableType
        {
            get { return jsonableType_; }
        }

        public string TypeName
        {
            get { return typeName_; }
            set { typeName_ = value; }
        }

        public IFDJsonable Parent
        {
            get { return parent_; }
            set { parent_ = value; }
        }

        public virtual object Tag
        {
            get { return tag_; }
            set { tag_ = value; }
        }

        /// <summary>
        /// When set, an element writes its type name into its JSON object under
        /// JsonableElement.JSONELEMENTTYPENAME.
        /// </summary>
        public bool UseFDTypeName { get; set; } = false;

        public Dictionary<string, Type> DefaultTypeCast
        {
            get { return default_cast_; }
            set { default_cast_ = value; }
        }

        public abstract string GetJSON();

        public abstract Stream GetJSONStream();

        /// <summary>
        /// Fills this node from a parsed token (a JObject for an element, a JArray for a collection).
        /// </summary>
        public abstract void ParseJObject(object jobject);

        /// <summary>
        /// CLR type for a JSON value: the type registered for the key in DefaultTypeCast, else the
        /// type the token holds (long, double, string, bool, DateTime, Guid...), else object.
        /// </summary>
        protected Type getElementType(string key, JToken value)
        {
            Type type;
            if (default_cast_ != null && key != null && default_cast_.TryGetValue(key, out type) && type != null)
                return type;

            JValue jvalue = value as JValue;
            // A whole number in the int range comes out as int, the type its readers unbox.
            if (jvalue != null && jvalue.Value is long l && l >= int.MinValue && l <= int.MaxValue)
                return typeof(int);
            if (jvalue != null && jvalue.Value != null)
                return jvalue.Value.GetType();

            return typeof(object);
        }

        public virtual void CleanResources()
        {
            parent_ = null;
            tag_ = null;
        }

        public void Dispose()
        {
            CleanResources();
        }
    }
}
