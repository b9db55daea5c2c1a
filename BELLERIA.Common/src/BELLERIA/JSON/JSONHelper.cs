using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json;

namespace BELLERIA.JSON
{
    /// <summary>
    /// Класс-помошник для работы с сериализованными объектами
    /// </summary>
    public static class JSONHelper
    {
        /// <summary>
        /// Создает объект JSON заданного типа с заданным именем 
        /// и именем свойства-идентификатора его элементов.
        /// </summary>
        /// <param name="jsonableType">Тип объекта JSON</param>
        /// <param name="typeName">Имя объекта JSON (только для первого уровня)</param>
        /// <param name="IDPropertyName">Имя свойства-идентификатора его элементов</param>
        /// <returns>Новый объект JSON</returns>
        public static IFDJsonable CreateRootElement(JsonableElementType jsonableType, string typeName, string IDPropertyName)
        {
            // Any value other than row produces a collection.
            if (jsonableType == JsonableElementType.row)
            {
                JsonableElement lje = new JsonableElement(typeName);
                // The identifier property name is set on the root only. The collection form can
                // use it to index its items by that property, as the one-level search does with
                // ItemsDictionary.
                lje.CodePropertyName = IDPropertyName;                
                return lje;
            }
            else
            {
                JsonableCollection ljc = new JsonableCollection(typeName);
                ljc.CodePropertyName = IDPropertyName;
                return ljc;
            }
        }

        /// <summary>
        /// Создает объект JSON заданного типа с заданным именем.
        /// </summary>
        /// <param name="jsonableType">Тип объекта JSON</param>
        /// <param name="typeName">Имя объекта JSON (только для первого уровня)</param>
        /// <returns>Новый объект JSON</returns>
        public static IFDJsonable CreateRootElement(JsonableElementType jsonableType, string typeName)
        {
            // Creates the root without an identifier property name, so lookups on it fall back to
            // scanning items.
            if (jsonableType == JsonableElementType.row)
                return new JsonableElement(typeName);
            else
                return new JsonableCollection(typeName);
        }

        /// <summary>
        /// Разбор строки JSON в объект-элемент или объект-коллекцию JSON
        /// </summary>
        /// <param name="data">Строка JSON</param>
        /// <returns>Объект JSON</returns>
        public static IFDJsonable ParseJSON(string data)
        {
            // A new constructor is made for each call, so parsing settings never carry over
            // between calls.
            JsonableConstructor jc = new JsonableConstructor();
            return jc.ParseJSON(data);
        }

        /// <summary>
        /// Разбор строки JSON в объект-элемент или объект-коллекцию JSON с именованным ключом элементов
        /// </summary>
        /// <param name="data">Строка JSON</param>
        /// <param name="IDPropertyName">Имя свойства-ключа элементов</param>
        /// <returns>Объект JSON</returns>
        public static IFDJsonable ParseJSON(string data, string IDPropertyName)
        {
            JsonableConstructor jc = new JsonableConstructor();
            // The key name must be set before ParseJSON runs, because it is applied while the tree
            // is being built.
            jc.CodePropertyName = IDPropertyName; 
            return jc.ParseJSON(data);
        }

        /// <summary>
        /// Разбор строки JSON в объект-элемент или объект-коллекцию JSON с именованным ключом элементов 
        /// при наличии линейных элементов без имени
        /// </summary>
        /// <param name="data">Строка JSON</param>
        /// <param name="IDPropertyName">Имя свойства-идентификатора объектов-элементов (необязательное для JsonableElement)</param>
        /// <param name="FirstElementTypeName">Имя для элементов, которые не имеют имени</param>
        /// <returns>Объект JSON</returns>
        public static IFDJsonable ParseJSON(string data, string IDPropertyName, string FirstElementTypeName)
        {
            JsonableConstructor jc = new JsonableConstructor();
            jc.CodePropertyName = IDPropertyName;
            // Elements that have no name in the text take this type name, which lets FindElement
            // filter them by typeName.
            jc.FirstElementTypeName = FirstElementTypeName;
            return jc.ParseJSON(data);
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значением заданного свойства рекурсивно
        /// по всем вложенным уровням.
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имя свойства элемента для поиска</param>
        /// <param name="Value">Значение свойства элемента для поиска</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElement(IFDJsonable root_object, string typeName, string Key, string Value)
        {
            return FindElement(root_object, typeName, Key, Value,false);
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значением заданного свойства рекурсивно
        /// по всем вложенным уровням с приоритетом элементов нижнего уровня.
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имя свойства элемента для поиска</param>
        /// <param name="Value">Значение свойства элемента для поиска</param>
        /// <param name="nestingLast">Приоритет поиска на уровне вложенности</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElement(IFDJsonable root_object, string typeName, string Key, string Value, bool nestingLast)
        {
            // Stays null when nothing matches, including an empty collection, so callers get null
            // rather than an exception.
            IFDJsonableElement je = null;

            // With nestingLast, every direct item of a collection is tested before any of them is
            // descended into. Matches that sit closer to the top win over deeper ones. For items
            // [A, B] where B matches and A holds a deeper match, this branch returns B and the
            // other branch returns the match inside A.
            if (nestingLast)
            {
                if (root_object.JsonableType == JsonableElementType.collection)
                {
                    foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items)
                    {
                        if (jt.TypeName == typeName)
                            if (checkPropertyinElem(jt as JsonableElement, Key, Value))
                                return jt;
                    }
                    // Second pass: descend into each item only after the whole level has been
                    // tested without a match.
                    foreach (var jt in (root_object as IFDJsonableCollection).Items)
                    {
                        je = FindElement(jt, typeName, Key, Value, nestingLast);
                        if (je != null)
                            return je;
                    }
                }
                else
                {
                    // An element of the requested type is a leaf for the search. If its properties
                    // do not match, null is returned and its nested collections are not searched.
                    if ((root_object as JsonableElement).TypeName == typeName)
                    {
                        if (checkPropertyinElem(root_object as JsonableElement, Key, Value))
                            return root_object as IFDJsonableElement;
                    }
                    else
                    {
                        foreach (var jc in (root_object as IFDJsonableElement).Collections)
                        {
                            je = FindElement(jc, typeName, Key, Value, nestingLast);
                            if (je != null)
                                return je;
                        }
                    }
                }
            }
            else
            {
                if (root_object.JsonableType == JsonableElementType.collection)
                {
                    // Depth-first order: each item is tested and then descended into before the
                    // next sibling is looked at, so a match inside an earlier item wins over a
                    // later sibling.
                    foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items)
                    {
                        if (jt.TypeName == typeName)
                            if (checkPropertyinElem(jt as JsonableElement, Key, Value))
                                return jt;

                        je = FindElement(jt, typeName, Key, Value, nestingLast);
                        if (je != null)
                            return je;
                    }
                }
                else
                {
                    if ((root_object as JsonableElement).TypeName == typeName)
                    {
                        if (checkPropertyinElem(root_object as JsonableElement, Key, Value))
                            return root_object as IFDJsonableElement;
                    }
                    else
                    {
                        foreach (var jc in (root_object as IFDJsonableElement).Collections)
                        {
                            je = FindElement(jc, typeName, Key, Value, nestingLast);
                            if (je != null)
                                return je;
                        }
                    }
                }
            }

            return je;
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значениями заданных свойств с совпадением по условиям И
        /// рекурсивно по всем вложенным уровням.
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имена свойств элемента для поиска</param>
        /// <param name="Value">Значения свойств элемента для поиска</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElementEx(IFDJsonable root_object, string typeName, string[] Key, string[] Value)
        {
            // Same as the overload below, with nestingLast set to false (depth-first order).
            return FindElementEx(root_object, typeName, Key, Value, false);
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значениями заданных свойств с совпадением по условиям И
        /// рекурсивно по всем вложенным уровням с приоритетом элементов нижнего уровня.
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имена свойств элемента для поиска</param>
        /// <param name="Value">Значения свойств элемента для поиска</param>
        /// <param name="nestingLast">Приоритет поиска на уровне вложенности</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElementEx(IFDJsonable root_object, string typeName, string[] Key, string[] Value, bool nestingLast)
        {
            IFDJsonableElement je = null;

            // Same traversal rules as FindElement, but each candidate must satisfy every key/value
            // pair.
            if (nestingLast)
            {
                if (root_object.JsonableType == JsonableElementType.collection)
                {
                    foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items)
                    {
                        if (jt.TypeName == typeName)
                            if (checkPropertyinElemEx(jt as JsonableElement, Key, Value))
                                return jt;
                    }
                    foreach (var jt in (root_object as IFDJsonableCollection).Items)
                    {
                        je = FindElementEx(jt, typeName, Key, Value, nestingLast);
                        if (je != null)
                            return je;
                    }
                }
                else
                {
                    if ((root_object as JsonableElement).TypeName == typeName)
                    {
                        if (checkPropertyinElemEx(root_object as JsonableElement, Key, Value))
                            return root_object as IFDJsonableElement;
                    }
                    else
                    {
                        foreach (var jc in (root_object as IFDJsonableElement).Collections)
                        {
                            je = FindElementEx(jc, typeName, Key, Value, nestingLast);
                            if (je != null)
                                return je;
                        }
                    }
                }
            }
            else
            {
                if (root_object.JsonableType == JsonableElementType.collection)
                {
                    foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items)
                    {
                        if (jt.TypeName == typeName)
                            if (checkPropertyinElemEx(jt as JsonableElement, Key, Value))
                                return jt;

                        je = FindElementEx(jt, typeName, Key, Value, nestingLast);
                        if (je != null)
                            return je;
                    }
                }
                else
                {
                    if ((root_object as JsonableElement).TypeName == typeName)
                    {
                        if (checkPropertyinElemEx(root_object as JsonableElement, Key, Value))
                            return root_object as IFDJsonableElement;
                    }
                    else
                    {
                        foreach (var jc in (root_object as IFDJsonableElement).Collections)
                        {
                            je = FindElementEx(jc, typeName, Key, Value, nestingLast);
                            if (je != null)
                                return je;
                        }
                    }
                }
            }

            return je;
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значением заданного свойства на первом же уровне
        /// без захода внутрь вложенных объектов
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имя свойства элемента для поиска</param>
        /// <param name="Value">Значение свойства элемента для поиска</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElementOneLevel(IFDJsonable root_object, string typeName, string Key, string Value)
        {
            // no_step_in is false, so an element root may step into its direct collections once.
            return findElementOneLevel(root_object, typeName, Key, Value, false);
        }

        /// <summary>
        /// Поиск первого элемента с заданным типом и значением заданного свойства на первом же уровне
        /// без захода внутрь вложенных объектов, в обратном порядке.
        /// </summary>
        /// <param name="root_object">Объект JSON с первого уровня</param>
        /// <param name="typeName">Тип элемента для фильтрации искомых данных</param>
        /// <param name="Key">Имя свойства элемента для поиска</param>
        /// <param name="Value">Значение свойства элемента для поиска</param>
        /// <returns>Найденный элемент</returns>
        public static IFDJsonableElement FindElementOneLevelRevers(IFDJsonable root_object, string typeName, string Key, string Value)
        {
            // Same as FindElementOneLevel, but items are scanned from last to first.
            return findElementOneLevel(root_object, typeName, Key, Value, false, true);
        }

        /// <summary>
        /// Searches only one level down. An element root either matches itself or, if its type
        /// differs, has its direct collections searched once. no_step_in is passed as true there,
        /// so those collections' items are tested but not descended into.
        /// </summary>
        private static IFDJsonableElement findElementOneLevel(IFDJsonable root_object, string typeName, string Key, string Value, bool no_step_in,bool revers = false)
        {
            IFDJsonableElement je = null;

            if (root_object.JsonableType == JsonableElementType.collection)
            {
                // When Key is the collection's identifier property, the lookup goes through
                // ItemsDictionary and typeName is not checked. A missing id returns null at once,
                // with no scan of Items.
                if (Key==(root_object as JsonableCollection).CodePropertyName)
                {
                    if ((root_object as JsonableCollection).ItemsDictionary.ContainsKey(Value))
                        return ((JsonableCollection)root_object).ItemsDictionary[Value];
                }
                else
                {                    
                    if (revers)
                    {
                        // The reverse scan returns the last matching item in the collection
                        // instead of the first.
                        foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items.Reverse())
                        {                            
                            if (jt.TypeName == typeName)
                                if (checkPropertyinElem(jt as JsonableElement, Key, Value))
                                    return jt;
                        }
                    }
                    else
                    {
                        foreach (IFDJsonableElement jt in (root_object as IFDJsonableCollection).Items)
                        {
                            if (jt.TypeName == typeName)
                                if (checkPropertyinElem(jt as JsonableElement, Key, Value))
                                    return jt;
                        }
                    }
                }
            }
            else
            {
                // An element of the requested type that fails the property test returns null here;
                // its own collections are not searched.
                if ((root_object as JsonableElement).TypeName == typeName)
                {
                    if (checkPropertyinElem(root_object as JsonableElement, Key, Value))
                        return root_object as IFDJsonableElement;
                }
                else if (!no_step_in)
                {
                    foreach (var jc in (root_object as IFDJsonableElement).Collections)
                    {
                        // Passing true stops any deeper descent: the items of these collections
                        // are the last level examined.
                        je = findElementOneLevel(jc, typeName, Key, Value, true,revers);
                        if (je != null)
                            return je;
                    }
                }
            }
            return je;
        }

        /// <summary>
        /// Returns true when the element has property Key whose value matches Value. A property
        /// that is present but null never matches ordinary text. A missing property is false unless
        /// Key is "Code".
        /// </summary>
        private static bool checkPropertyinElem(JsonableElement elem, string Key, string Value)
        {
            if (elem.PropertiesDictionary.ContainsKey(Key))
            {
                if (elem.PropertiesDictionary[Key].Value == null)
                {
                    // A stored null matches only the marker text "%null%", so callers search for
                    // null properties by passing that marker as Value.
                    if (Value == "%null%" && elem.PropertiesDictionary[Key].Value == null)
                        return true;
                    else
                        return false;
                }
                // The comparison is on the ToString() form of the stored value and is exact and
                // case-sensitive, so numbers and dates must be passed in the same text form that
                // ToString() produces for them.
                if (elem.PropertiesDictionary[Key].Value.ToString() == Value)
                    return true;
            }
            else
            {
                // The name "Code" falls back to the element's own Code member only when there is
                // no property of that name; a real property named "Code" always takes precedence.
                if (Key == "Code")
                {
                    if (elem.Code.ToString() == Value)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// All pairs must match (logical AND). Value is read by Key's index, so it must hold at
        /// least as many entries as Key. An empty Key array matches any element.
        /// </summary>
        private static bool checkPropertyinElemEx(JsonableElement elem, string[] Key, string[] Value)
        {
            bool ret = true;
            for (int i = 0; i < Key.Length; i++)
            {
                ret = ret && checkPropertyinElem(elem, Key[i], Value[i]);
                // Stops at the first mismatch, so later pairs are never checked.
                if (!ret)
                    return ret;

            }
            return ret;
        }

    }

    public static class TypeMapper
    {
        /// <summary>
        /// Public mutable fields: anything that edits these dictionaries changes the mapping for
        /// every caller in the process.
        /// </summary>
        public static Dictionary<Type, DbType> TypeMap;
        public static Dictionary<DbType, Type> BackTypeMap;

        static TypeMapper()
        {
            // Each nullable type maps to the same DbType as its underlying type, so the mapping
            // cannot be reversed one-to-one. char maps to StringFixedLength. A type not listed
            // here throws KeyNotFoundException on indexer access.
            TypeMap = new Dictionary<Type, DbType>
            {
                [typeof(byte)] = DbType.Byte,
                [typeof(sbyte)] = DbType.SByte,
                [typeof(short)] = DbType.Int16,
                [typeof(ushort)] = DbType.UInt16,
                [typeof(int)] = DbType.Int32,
                [typeof(uint)] = DbType.UInt32,
                [typeof(long)] = DbType.Int64,
                [typeof(ulong)] = DbType.UInt64,
                [typeof(float)] = DbType.Single,
                [typeof(double)] = DbType.Double,
                [typeof(decimal)] = DbType.Decimal,
                [typeof(bool)] = DbType.Boolean,
                [typeof(string)] = DbType.String,
                [typeof(char)] = DbType.StringFixedLength,
                [typeof(Guid)] = DbType.Guid,
                [typeof(DateTime)] = DbType.DateTime,
                [typeof(DateTimeOffset)] = DbType.DateTimeOffset,
                [typeof(TimeSpan)] = DbType.Time,
                [typeof(byte[])] = DbType.Binary,
                [typeof(Nullable<byte>)] = DbType.Byte,
                [typeof(Nullable<sbyte>)] = DbType.SByte,
                [typeof(Nullable<short>)] = DbType.Int16,
                [typeof(Nullable<ushort>)] = DbType.UInt16,
                [typeof(Nullable<int>)] = DbType.Int32,
                [typeof(Nullable<uint>)] = DbType.UInt32,
                [typeof(Nullable<long>)] = DbType.Int64,
                [typeof(Nullable<ulong>)] = DbType.UInt64,
                [typeof(Nullable<float>)] = DbType.Single,
                [typeof(Nullable<double>)] = DbType.Double,
                [typeof(Nullable<decimal>)] = DbType.Decimal,
                [typeof(Nullable<bool>)] = DbType.Boolean,
                [typeof(Nullable<char>)] = DbType.StringFixedLength,
                [typeof(Nullable<Guid>)] = DbType.Guid,
                [typeof(Nullable<DateTime>)] = DbType.DateTime,
                [typeof(Nullable<DateTimeOffset>)] = DbType.DateTimeOffset,
                [typeof(Nullable<TimeSpan>)] = DbType.Time,
                [typeof(Object)] = DbType.Object
            };

            // In this initializer a repeated key overwrites the earlier entry. Byte, SByte and
            // Int16 therefore end up mapped to their Nullable types, while the other DbTypes map
            // to the plain value types.
            BackTypeMap = new Dictionary<DbType, Type>
            {
                [DbType.Byte] = typeof(byte),
                [DbType.SByte] = typeof(sbyte),
                [DbType.Int16] = typeof(short),
                [DbType.UInt16] = typeof(ushort),
                [DbType.Int32] = typeof(int),
                [DbType.UInt32] = typeof(uint),
                [DbType.Int64] = typeof(long),
                [DbType.UInt64] = typeof(ulong),
                [DbType.Single] = typeof(float),
                [DbType.Double] = typeof(double),
                [DbType.Decimal] = typeof(decimal),
                [DbType.Boolean] = typeof(bool),
                [DbType.String] = typeof(string),
                [DbType.StringFixedLength] = typeof(char),
                [DbType.Guid] = typeof(Guid),
                [DbType.DateTime] = typeof(DateTime),
                [DbType.DateTimeOffset] = typeof(DateTimeOffset),
                [DbType.Time] = typeof(TimeSpan),
                [DbType.Binary] = typeof(byte[]),
                [DbType.Byte] = typeof(Nullable<byte>),
                [DbType.SByte] = typeof(Nullable<sbyte>),
                [DbType.Int16] = typeof(Nullable<short>),
                [DbType.Object] = typeof(Object)
            };
        }
    }


}
