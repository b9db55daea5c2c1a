/*
 * Represents one JSON object (a "row") as named scalar properties plus named child collections,
 * each kept in a list for output order and in a dictionary for lookup by name. ParseJObject fills
 * it from a Newtonsoft JObject, turning arrays into JsonableCollection children and other tokens
 * into properties. FillJSONObject and GetJSON write it back in the same order. Code derives the
 * element's key from the property named CodePropertyName and falls back to a per-instance Guid;
 * setting that key raises OnCodeValueChanged or re-keys the element in its parent's
 * ItemsDictionary. CleanResources tears everything down and leaves the containers null, while
 * ClearAll empties them and recreates fresh ones.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;

namespace BELLERIA.JSON
{
    public  class JsonableElement : JsonableBase , IFDJsonableElement
    {
        /// <summary>
        /// JSON key that carries the element type name; ParseJObject consumes it instead of making
        /// a property, and FillJSONObject writes it first when UseFDTypeName is set.
        /// </summary>
        public const string JSONELEMENTTYPENAME = "FDTypeName";
        #region Privates
        /// <summary>
        /// The list and dictionary pairs must stay in step: every add and remove in this class
        /// touches both, the list giving output order and the dictionary lookup by name.
        /// </summary>
        private  List<IFDJsonableProperty> properties_;
        private  List<IFDJsonableCollection> collections_;
        private  Dictionary<String, IFDJsonableProperty> propertiesDict_;
        private  Dictionary<String, IFDJsonableCollection> collectionsDict_;
        #endregion

        #region privateCode

        /// <summary>
        /// Raised with the old and new code when the code property is first created with a
        /// non-blank value through addProperty, or when Code is assigned.
        /// </summary>
        public event EventHandler<JCodePropertyVhange> OnCodeValueChanged;
        /// <summary>
        /// Быстрый отпис от всех обработчиков события....
        /// </summary>
        internal void UnSubscribe()
        {
            // GetInvocationList returns a snapshot array, so removing handlers inside the loop
            // does not disturb the iteration.
            if (OnCodeValueChanged != null)
            {
                foreach (var d in OnCodeValueChanged.GetInvocationList())
                    OnCodeValueChanged -= d as EventHandler<JCodePropertyVhange>;


            }
        }

        

        #endregion





        #region overrides
        /// <summary>
        /// Handlers are dropped, each property and collection is disposed, and all four containers
        /// are left null. Afterwards, methods that use the containers, such as AddProperty or
        /// ParseJObject, throw NullReferenceException, while Code checks for the null dictionary.
        /// </summary>
        public override void CleanResources()
        {
            UnSubscribe();
            //Чтобы упростить сборку мусора Раньше словарей
            // а потом и самих свойств

            if (propertiesDict_ != null)
            {
                propertiesDict_.Clear();
                propertiesDict_ = null;
            }
            if (collectionsDict_ != null)
            {
                collectionsDict_.Clear();
                collectionsDict_ = null;
            }
            if (properties_ != null)
            {
                foreach (var c in properties_)
                {
                    (c as IDisposable).Dispose();
                }
                properties_.Clear();
                properties_ = null;
            }
            if (collections_ != null)
            {
                foreach (var c in collections_)
                {
                    (c as IDisposable).Dispose();
                }
                collections_.Clear();
                collections_ = null;
            }
            base.CleanResources();
        }
        #endregion
        #region constructors..
        /// <summary>
        /// Every new element starts as a row with empty containers; the parent is only a back
        /// reference used by ParseJObject and the four-argument AddProperty, and the constructor
        /// does not register the element with it.
        /// </summary>
        public   JsonableElement(String typeName, IFDJsonable parent = null)
        {
            typeName_ = typeName;
            jsonableType_ = JsonableElementType.row;
            properties_ = new List<IFDJsonableProperty>();
            collections_ = new List<IFDJsonableCollection>();
            collectionsDict_ = new Dictionary<string, IFDJsonableCollection>();
            propertiesDict_ = new Dictionary<string, IFDJsonableProperty>();
            parent_ = parent;
        }
        #endregion

        #region copy
        /// <summary>
        /// Copy(false) duplicates only properties and clones ICloneable values; Copy(true) also
        /// copies collections but passes property values by reference.
        /// </summary>
        public JsonableElement Copy()
        {
            return Copy(false);
        }
        /// <summary>
        /// The copy shares the parent reference without being added to the parent's containers.
        /// </summary>
        public JsonableElement Copy(bool recursive)
        {
            JsonableElement newJE = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, typeName_);
            newJE.parent_ = this.parent_;
            newJE.CodePropertyName = this.CodePropertyName;
            if (recursive)
            {
                CopyAllTo(newJE);
            }
            else
            {
                CopyPropertiesTo(newJE);
            }
            return newJE;
        }
        /// <summary>
        /// Properties are added through the annotated AddProperty overload with an empty
        /// annotation, so annotations are not copied and no code-key registration or
        /// OnCodeValueChanged happens on the destination. Same-named properties already there are
        /// overwritten, and Tag is shared, not cloned.
        /// </summary>
        public void CopyPropertiesTo(JsonableElement destination)
        {
            foreach (var item in properties_)
            {
                object val = null;
                if (item.Value != null && (item.Value is ICloneable))
                {
                    val = (item.Value as ICloneable).Clone();
                }
                else
                    val = item.Value;
                JsonableProperty p = (JsonableProperty)destination.AddProperty(item.Name, string.Empty, item.DBType, item.ValueType, val);
                p.Tag = item.Tag;
            }
        }
        /// <summary>
        /// Works like CopyPropertiesTo except that values are not cloned, so mutable values are
        /// shared between source and destination. Each collection is then recreated on the
        /// destination and filled by its own CopyAllTo, and a type name already present there makes
        /// AddCollection throw.
        /// </summary>
        public void CopyAllTo(JsonableElement destination)
        {
            destination.CodePropertyName = this.CodePropertyName;
            foreach (var item in properties_)
            {
                JsonableProperty p = (JsonableProperty)destination.AddProperty(item.Name, string.Empty, item.DBType, item.ValueType, item.Value);
                p.Tag = item.Tag;

            }
            //collections создаем на основании их собственоого типа,а не обобщеного 
            //так как нам важен тип упаковщик json Коллекций
            foreach (JsonableCollection item in collections_)
            {
                JsonableCollection c = (JsonableCollection)destination.AddCollection(item.TypeName);
                item.CopyAllTo(c);
            }
        }


        #endregion



        #region Собции производные..
        /// <summary>
        /// Set only by ParseJObject, from a child element's type-name key.
        /// </summary>
        protected string code_ = string.Empty;
        /// <summary>
        /// Fallback code for elements without a code value, and the key under which a parent
        /// collection may hold this element until a code property is added.
        /// </summary>
        private Guid interalID = Guid.NewGuid();
        public string Code
        {
            get
            {
                // Example: with CodePropertyName "ID" and ID = 42 the code is "42"; if ID is
                // missing, null or whitespace, the code is this instance's Guid string, which
                // stays the same across calls.
                if ((propertiesDict_ != null) && propertiesDict_.ContainsKey(CodePropertyName))
                {
                    // A null value falls through to the fallback key, the same as a blank one.
                    string s = propertiesDict_[CodePropertyName].Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(s))
                        return s;
                }
                return interalID.ToString();
            }
            set
            {
                // When the code property exists, the new value goes into that property (raising
                // its OnChange) and the event reports the old property text. Otherwise the value
                // is written to TypeName and the event reports the previous TypeName; a null value
                // in that branch throws at value.ToString().
                if ((propertiesDict_ != null) && propertiesDict_.ContainsKey(CodePropertyName))
                {
                    string oldCode = propertiesDict_[CodePropertyName].Value?.ToString();
                    propertiesDict_[CodePropertyName].Value = value;
                    //Старое значение может быть не равно нынешнему коду коллекции... если в свойство пишеться то что остания от старой коллекции
                    if (OnCodeValueChanged != null)
                    {
                        OnCodeValueChanged(this, new JCodePropertyVhange(oldCode, value));
                    }
                }
                else
                {
                    string oldCode = TypeName;
                    TypeName = value.ToString();
                    if (OnCodeValueChanged != null)
                    {
                        OnCodeValueChanged(this, new JCodePropertyVhange(oldCode, TypeName));
                    }
                }

            }
        }
        /// <summary>
        /// Tears down properties and collections like CleanResources, but leaves handlers and base
        /// state alone and recreates empty containers, so the element stays usable. Disposed
        /// properties still held elsewhere lose their Value and Parent.
        /// </summary>
        public void ClearAll()
        {
            if (propertiesDict_ != null)
            {
                propertiesDict_.Clear();
                propertiesDict_ = null;
            }
            if (collectionsDict_ != null)
            {
                collectionsDict_.Clear();
                collectionsDict_ = null;
            }
            if (properties_ != null)
            {
                foreach (var c in properties_)
                {
                    (c as IDisposable).Dispose();
                }
                properties_.Clear();
                properties_ = null;
            }
            if (collections_ != null)
            {
                foreach (var c in collections_)
                {
                    (c as IDisposable).Dispose();
                }
                collections_.Clear();
                collections_ = null;
            }
            properties_ = new List<IFDJsonableProperty>();
            collections_ = new List<IFDJsonableCollection>();
            collectionsDict_ = new Dictionary<string, IFDJsonableCollection>();
            propertiesDict_ = new Dictionary<string, IFDJsonableProperty>();
        }
        #endregion

        #region Parsing

        /// <summary>
        /// Merges database parameters into properties by name: an existing property just takes the
        /// new value, including DBNull.
        /// </summary>
        public void FDParameterCollection2Properties(FDParameterCollection parameterCollection)
        {
            foreach (FDParameter item in (List<FDParameter>)parameterCollection)
            {
                if (propertiesDict_.ContainsKey(item.ParameterName))
                    propertiesDict_[item.ParameterName].Value = item.Value;
                else
                {
                    // A real value goes through addProperty, so the CLR type is taken from the
                    // value and the code event can fire. A null or DBNull value has nothing to
                    // infer from, so the parameter's DbType and the type looked up for it in
                    // TypeMapper.BackTypeMap are used instead.
                    if ((item.Value != null) && (!item.Value.Equals(DBNull.Value)))
                        addProperty(item.ParameterName, item.Value);
                    else
                    {
                        AddProperty(item.ParameterName, item.DBType, TypeMapper.BackTypeMap[item.DBType], item.Value);

                    }

                }
            }
        }
        /// <summary>
        /// Expects a JObject; anything else leaves jobj null and the loop throws. Parsing into an
        /// element that already has content merges: same-named properties are overwritten, but a
        /// same-named collection makes AddCollection throw.
        /// </summary>
        public override void ParseJObject(object jobject)
        {
            JObject jobj = jobject as JObject;
            foreach (var element in jobj)
            {

                //collection
                if (element.Value.Type == JTokenType.Array)
                {

                    // Arrays are tested before the type-name key, so each array becomes a child
                    // collection that inherits CodePropertyName and parses its own items.
                    JsonableCollection c = (JsonableCollection)AddCollection(element.Key);
                    c.CodePropertyName = this.CodePropertyName;
                    c.ParseJObject(element.Value);
                    

                }
                else
                { //properties
                    // The type-name key never becomes a property, so it is not written twice on
                    // output. A root element takes it as typeName_ only when no name was given; a
                    // child whose declared type differs from its own typeName_ keeps that value in
                    // code_.
                    if (element.Key == JSONELEMENTTYPENAME)
                    {
                        if (parent_==null)
                        {
                            if (string.IsNullOrWhiteSpace(typeName_))
                                this.typeName_ = element.Value.ToString();
                        }
                        else if(typeName_!=element.Value.ToString())
                        {
                            code_ = element.Value.ToString();
                        }                            
                        continue;
                    }
                    // getElementType picks the CLR type for the token and ToObject converts it
                    // before storing; nested objects also take this path because they are not
                    // arrays.
                    Type valueType = getElementType(element.Key, element.Value);
                    addProperty(element.Key, element.Value.ToObject(valueType));


                }

            }

        }
        #endregion

        #region Json

        /// <summary>
        /// JToken.ToString() produces indented JSON text.
        /// </summary>
        public override string GetJSON()
        {
            JObject j = new JObject();
            this.FillJSONObject(j);
            return j.ToString();
        }
        /// <summary>
        /// Stream output is not offered; GetJSON is the way to get serialized text.
        /// </summary>
        public override Stream GetJSONStream()
        {
            throw new NotSupportedException();
        }

        #endregion
        #region Publics
        /// <summary>
        /// These getters return the live lists and dictionaries, not copies.
        /// </summary>
        public IEnumerable<IFDJsonableCollection> Collections
        {
            get
            {
                return collections_;
            }
        }
        public Dictionary<string, IFDJsonableCollection> CollectionsDictionary
        {
            get
            {
                return collectionsDict_;
            }
        }
        public IEnumerable<IFDJsonableProperty> Properties
        {
            get
            {
                return properties_;
            }
            // Replaces all properties: the list and dictionary are rebuilt from value, each
            // JsonableProperty is reparented to this element, and a duplicate Name throws from
            // Dictionary.Add. The old properties are not disposed, and no code event or
            // ItemsDictionary update happens.
            set
            {
                properties_ = null;
                properties_ = new List<IFDJsonableProperty>(value);
                propertiesDict_ = new Dictionary<string, IFDJsonableProperty>();
                foreach (var property in properties_)
                {
                    if (property is JsonableProperty jp)
                        jp.Parent = this;
                    propertiesDict_.Add(property.Name, property);
                }
            }
        }
        public Dictionary<string, IFDJsonableProperty> PropertiesDictionary
        {
            get
            {
                return propertiesDict_;
            }
            // Dictionary keys are taken as given and not checked against property.Name, and list
            // order follows the dictionary's enumeration order.
            set
            {
                properties_ = null;
                properties_ = new List<IFDJsonableProperty>();
                propertiesDict_ = null;
                propertiesDict_ = new Dictionary<string, IFDJsonableProperty>(value);
                foreach (var property in value)
                {
                    if (property.Value is JsonableProperty jp)
                        jp.Parent = this;
                    properties_.Add(property.Value);
                }
            }
        }


        #endregion

        #region Publics methods
        /// <summary>
        /// The new collection gets this element as its parent plus this element's DefaultTypeCast
        /// and CodePropertyName, and it is appended, so output order follows add order. A type name
        /// that is already present makes the dictionary Add throw.
        /// </summary>
        public override IFDJsonableCollection AddCollection(string typeName)
        {
            //добавляем коллекции вниз не создавая ущей сборки dll
            JsonableCollection newCollection = new JsonableCollection(typeName, this);
            newCollection.DefaultTypeCast = this.default_cast_;
            newCollection.CodePropertyName = CodePropertyName;
            collections_.Add(newCollection);
            collectionsDict_.Add(typeName, newCollection);
            return newCollection;
        }

        /// <summary>
        /// The argument must be a JsonableCollection, or the cast throws before anything is added;
        /// a duplicate TypeName also throws before the list is touched. Unlike the other overload,
        /// this one copies neither CodePropertyName nor DefaultTypeCast onto the collection.
        /// </summary>
        public IFDJsonableCollection AddCollection(IFDJsonableCollection collection)
        {
            //добавляем коллекции вниз не создавая ущей сборки dll
            collectionsDict_.Add(collection.TypeName, (JsonableCollection)collection);
            collections_.Add(collection);
            (collection as JsonableCollection).Parent = this;
            return collection;
        }
        /// <summary>
        /// The removed collection is neither disposed nor detached from this parent; false means no
        /// collection had that type name.
        /// </summary>
        public bool RemoveCollection(string TypeCollection)
        {
            bool removed = false;
            if (collectionsDict_.ContainsKey(TypeCollection))
            {
                IFDJsonableCollection col = collectionsDict_[TypeCollection] as IFDJsonableCollection;
                collectionsDict_.Remove(TypeCollection);

                collections_.Remove(col);
                removed = true;
            }
            return removed;
        }
        /// <summary>
        /// Returns null both for a missing property and for one whose value is null.
        /// </summary>
        public object GetPropertyValue(string name)
        {
            if (PropertiesDictionary.ContainsKey(name))
                return PropertiesDictionary[name].Value;
            return null;
        }
        /// <summary>
        /// The dictionary match is by name, while List.Remove uses Equals, which JsonableProperty
        /// does not override, so the list drops the entry only when the same instance is passed.
        /// </summary>
        public bool RemoveProperty(IFDJsonableProperty property)
        {
            if (propertiesDict_.ContainsKey(property.Name))
            {
                propertiesDict_.Remove(property.Name);
                properties_.Remove(property);
                return true;
            }
            return false;

        }

        /// <summary>
        /// The stored instance is fetched by name first, so the list removal hits the object
        /// actually held.
        /// </summary>
        public bool RemoveProperty(string property_name)
        {
            if (propertiesDict_.ContainsKey(property_name))
            {
                IFDJsonableProperty property = propertiesDict_[property_name];
                propertiesDict_.Remove(property_name);
                properties_.Remove(property);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Used by parsing: an existing name only has its Value replaced, with no code event, while
        /// a new property gets DbType.Object and a CLR type taken from the value.
        /// </summary>
        protected IFDJsonableProperty addProperty(string name, object valueIn)
        {

            if (propertiesDict_.ContainsKey(name))//if exist!
            {
                propertiesDict_[name].Value = valueIn;
                return propertiesDict_[name];
            }
            else //create new property in collection
            {
                JsonableProperty tmp = new JsonableProperty(name, this, valueIn);

                // The old code is read before the property is added, while Code still falls back
                // to the Guid. A first value of 7 for the code property therefore raises the event
                // with the Guid string as old and "7" as new; a null or blank value adds the
                // property silently.
                if (name == CodePropertyName)
                {
                    //тут по сути вся магия замены ключей в коллекции
                    string oldCode = this.Code;
                    properties_.Add(tmp);
                    propertiesDict_.Add(name, tmp);
                    if (valueIn != null && !string.IsNullOrWhiteSpace(valueIn.ToString()))
                    {
                        if (OnCodeValueChanged != null)
                        {
                            OnCodeValueChanged(this, new JCodePropertyVhange(oldCode, valueIn.ToString()));
                        }
                    }


                }
                else
                {
                    properties_.Add(tmp);
                    propertiesDict_.Add(name, tmp);

                }


                return tmp;
            }
        }

        /// <summary>
        /// Plain add that stores the annotation and does no code-property handling; the copy
        /// methods use it.
        /// </summary>
        public override IFDJsonableProperty AddProperty(string name, string annotation, DbType DBtype, Type type, object valueIn)
        {
            if (propertiesDict_.ContainsKey(name))//if exist!
            {
                propertiesDict_[name].Value = valueIn;
                return propertiesDict_[name];
            }
            else //create new property in collection
            {
                JsonableProperty tmp = new JsonableProperty(DBtype, name, annotation, this, type, valueIn);
                properties_.Add(tmp);
                propertiesDict_.Add(name, tmp);
                return tmp;
            }
        }
        /// <summary>
        /// An existing name just gets the new Value. When a new property is the code property with
        /// a non-blank value and the parent is a JsonableCollection, the parent's ItemsDictionary
        /// entry moves from the Guid key to the new Code, for example from the Guid string to "5"
        /// when the value is 5.
        /// </summary>
        public override IFDJsonableProperty AddProperty(string name, DbType DBtype, Type type, object valueIn)
        {
            if (propertiesDict_.ContainsKey(name))//if exist!
            {
                propertiesDict_[name].Value = valueIn;
                return propertiesDict_[name];

            }
            else //create new property in collection
            {
                JsonableProperty tmp = new JsonableProperty(DBtype, name, this, type, valueIn);
                
                properties_.Add(tmp);
                propertiesDict_.Add(name, tmp);
                if (name==CodePropertyName)
                {
                    tmp.OnChange += CodeProperty_OnChange;
                    if ((this.parent_!=null)&&((this.parent_ is JsonableCollection))&& ((valueIn != null) && (!string.IsNullOrWhiteSpace(valueIn.ToString()))))
                    {
                        
                        JsonableCollection c = this.parent_ as JsonableCollection;
                        if(c.ItemsDictionary.ContainsKey(interalID.ToString()))
                            c.ItemsDictionary.Remove(interalID.ToString());
                        // Code already returns the new value because the property was added above.
                        // A code already used in the parent makes Add throw: the message goes to
                        // debug output and an Exception with the literal text "this.Code" is
                        // thrown, by which point the property has been added and the Guid-keyed
                        // entry removed.
                        try
                        {
                            c.ItemsDictionary.Add(Code, this);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                            throw new Exception("this.Code");
                            
                        }

                    }

                }
                return tmp;
            }
        }

        private void CodeProperty_OnChange(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Elements hold no rows directly, so this always returns null.
        /// </summary>
        public override IFDJsonableElement AddRow(string typeName) => null;
        #endregion
        /// <summary>
        /// Only collections can be created under an element; any other type yields null.
        /// </summary>
        public override IFDJsonable CreateElement(JsonableElementType jsonableType, string typeName)
        {
            if(jsonableType==JsonableElementType.collection)
            {
                return AddCollection(typeName);
            }
            return null;
        }

        /// <summary>
        /// Writes into the passed object, which must be a JObject: the type-name key first if
        /// UseFDTypeName is set, then properties in insertion order, then each collection filling
        /// the same object. JObject.Add throws on a name that is already present.
        /// </summary>
        public void FillJSONObject(dynamic jobect)
        {
            //Добавляем собственное имя только если атрибут включен
            if (UseFDTypeName)
            {
                
                var TypeFDProperty = new JProperty(JSONELEMENTTYPENAME, typeName_);
                ((JObject)jobect).Add(TypeFDProperty);
            }


            foreach (JsonableProperty item in properties_)
            {
                var property = new JProperty(item.Name, item.Value);
                // Annotations are attached to the token in memory only and do not appear in the
                // JSON text.
                if (!string.IsNullOrWhiteSpace(item.Annotation))
                    property.AddAnnotation(item.Annotation);
                ((JObject)jobect).Add(property);
            }

            foreach (JsonableCollection item in collections_)
            {
                item.FillJSONObject(jobect);
            }

        }

    }
}
