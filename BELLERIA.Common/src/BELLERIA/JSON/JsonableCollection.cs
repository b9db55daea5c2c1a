using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace BELLERIA.JSON
{
    /// <summary>
    /// Array node: an ordered list of elements (output order) plus ItemsDictionary, which keys every
    /// element by its Code (the value of CodePropertyName, or the element's own Guid while it has
    /// none). Elements report code changes through OnCodeValueChanged and are re-keyed here.
    /// </summary>
    public class JsonableCollection : JsonableBase, IFDJsonableCollection
    {
        private List<IFDJsonableElement> items_ = new List<IFDJsonableElement>();
        private Dictionary<string, JsonableElement> itemsDict_ = new Dictionary<string, JsonableElement>();

        #region constructors
        public JsonableCollection(string typeName) : this(typeName, null)
        {
        }

        /// <summary>
        /// The parent is only recorded; the collection is not added to the parent's collections.
        /// </summary>
        public JsonableCollection(string typeName, IFDJsonable parent)
        {
            typeName_ = typeName;
            parent_ = parent;
            jsonableType_ = JsonableElementType.collection;
        }

        public JsonableCollection(string typeName, IFDJsonable parent, string codePropertyName) : this(typeName, parent)
        {
            CodePropertyName = codePropertyName;
        }
        #endregion

        #region Publics
        public IEnumerable<IFDJsonableElement> Items
        {
            get { return items_; }
        }

        /// <summary>
        /// Elements by Code. A later element with the same code replaces the earlier one here; Items
        /// keeps both.
        /// </summary>
        public Dictionary<string, JsonableElement> ItemsDictionary
        {
            get { return itemsDict_; }
        }

        public JsonableElement this[int index]
        {
            get { return items_[index] as JsonableElement; }
        }
        #endregion

        #region rows
        /// <summary>
        /// Appends a new element of the given type; it takes this collection's code property name.
        /// </summary>
        public override IFDJsonableElement AddRow(string typeName)
        {
            return AddRow(typeName, CodePropertyName);
        }

        public IFDJsonableElement AddRow(string typeName, string codePropertyName)
        {
            JsonableElement row = new JsonableElement(typeName, this);
            row.CodePropertyName = codePropertyName;
            row.DefaultTypeCast = default_cast_;
            return AddRow(row);
        }

        /// <summary>
        /// Appends an existing element and makes this collection its parent. It is not removed from
        /// a collection that already holds it.
        /// </summary>
        public JsonableElement AddRow(JsonableElement row)
        {
            return AddRow(row, items_.Count);
        }

        /// <summary>
        /// Inserts an existing element at the given position of Items.
        /// </summary>
        public JsonableElement AddRow(JsonableElement row, int index)
        {
            row.Parent = this;
            items_.Insert(index, row);
            itemsDict_[row.Code] = row;
            row.OnCodeValueChanged += Row_OnCodeValueChanged;
            return row;
        }

        public override IFDJsonable CreateElement(JsonableElementType jsonableType, string typeName)
        {
            // Only rows can be created beneath a collection; every other kind returns null.
            if (jsonableType == JsonableElementType.row)
            {
                return AddRow(typeName);
            }
            return null;
        }

        public bool RemoveItem(JsonableElement row)
        {
            if (row == null || !items_.Remove(row))
                return false;
            removeKey(row, row.Code);
            row.OnCodeValueChanged -= Row_OnCodeValueChanged;
            return true;
        }

        public bool RemoveItem(string code)
        {
            JsonableElement row;
            if (code != null && itemsDict_.TryGetValue(code, out row))
                return RemoveItem(row);
            return false;
        }

        /// <summary>
        /// Empties the collection; the removed elements are not disposed.
        /// </summary>
        public void RemoveAll()
        {
            foreach (var item in items_)
            {
                if (item is JsonableElement row)
                    row.OnCodeValueChanged -= Row_OnCodeValueChanged;
            }
            items_.Clear();
            itemsDict_.Clear();
        }

        /// <summary>
        /// Adds to destination a deep copy of every element of this collection.
        /// </summary>
        public void CopyAllTo(JsonableCollection destination)
        {
            destination.CodePropertyName = this.CodePropertyName;
            foreach (JsonableElement item in items_)
            {
                JsonableElement row = new JsonableElement(item.TypeName, destination);
                item.CopyAllTo(row);
                destination.AddRow(row);
            }
        }

        private void Row_OnCodeValueChanged(object sender, JCodePropertyVhange e)
        {
            JsonableElement row = sender as JsonableElement;
            if (row == null)
                return;
            removeKey(row, e.OldCode);
            itemsDict_[row.Code] = row;
        }

        /// <summary>
        /// Drops the dictionary entry that holds row: under key if it is there, else wherever it is.
        /// </summary>
        private void removeKey(JsonableElement row, string key)
        {
            JsonableElement held;
            if (key != null && itemsDict_.TryGetValue(key, out held) && ReferenceEquals(held, row))
            {
                itemsDict_.Remove(key);
                return;
            }
            foreach (var pair in itemsDict_)
            {
                if (ReferenceEquals(pair.Value, row))
                {
                    itemsDict_.Remove(pair.Key);
                    return;
                }
            }
        }
        #endregion

        #region Json
        /// <summary>
        /// Reads a JArray: every JSON object in it becomes an element named after this collection.
        /// Items that are not objects are skipped, as Items holds elements only.
        /// </summary>
        public override void ParseJObject(object jobject)
        {
            JArray array = (JArray)jobject;
            foreach (JToken token in array)
            {
                if (token.Type != JTokenType.Object)
                    continue;
                JsonableElement row = (JsonableElement)AddRow(typeName_);
                row.ParseJObject(token);
            }
        }

        /// <summary>
        /// Writes this collection into the parent's JSON object as an array under its type name.
        /// </summary>
        public void FillJSONObject(dynamic jobect)
        {
            ((JObject)jobect).Add(new JProperty(typeName_, toJArray()));
        }

        public override string GetJSON()
        {
            return toJArray().ToString();
        }

        public override Stream GetJSONStream()
        {
            throw new NotSupportedException();
        }

        private JArray toJArray()
        {
            JArray array = new JArray();
            // Assumes every item is a JsonableElement, as in JsonableElement.FillJSONObject.
            foreach (JsonableElement item in items_)
            {
                JObject jobj = new JObject();
                item.FillJSONObject(jobj);
                array.Add(jobj);
            }
            return array;
        }
        #endregion

        #region Disposable
        public override void CleanResources()
        {
            foreach (var item in items_)
            {
                if (item is JsonableElement row)
                    row.OnCodeValueChanged -= Row_OnCodeValueChanged;
                (item as IDisposable)?.Dispose();
            }
            items_.Clear();
            itemsDict_.Clear();
            base.CleanResources();
        }
        #endregion
    }
}
