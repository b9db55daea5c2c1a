using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED
{
    /// <summary>
    /// Контейнер списка фильтров
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// Список фильтров
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            // Never returns null. A missing list is created on first read, so a deserialized
            // object without filters still yields an empty list.
            get
            {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();

                return filterList_;
            }

            set
            {
                filterList_ = value;
            }
        }

        /// <summary>
        /// Накладывать ли на журнал хотя бы один фильтр (true)
        /// или же накладывать фильтр, выбранный в текущий момент (last) из filterList (false)
        /// </summary>
        public bool IsFilterActive
        {
            get
            {
                return isFilterActive_;
            }
            set
            {
                isFilterActive_ = value;
            }
        }

        /// <summary>
        /// Осуществить загрузку параметров из строки
        /// </summary>
        /// <param name="settings">Строка с сериализованными параметрами</param>
        /// <returns>Загруженные параметры или пустое значение</returns>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                // Инициализация хэлпера для сериализации и десериализации
                XmlRootAttribute xRoot = new XmlRootAttribute();
                // The root name must be the same in LoadSettings and GetSettings, or saved strings
                // stop loading.
                xRoot.ElementName = @"CustomRoot";

                XmlSerializer x = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                StringReader sr = new StringReader(settings);

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so the stored XML cannot pull in
                // external entities or files.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;

                XmlReader reader = XmlReader.Create(sr, readerSettings);

                // Any failure returns null, including null or malformed input and XML with a
                // different root. Callers must handle null.
                return (FilterDataContainerList)x.Deserialize(reader);
            }
            catch (Exception)
            {
                // The exception is discarded. Use a null result to detect it.
                return null;
            }
        }

        /// <summary>
        /// Получить раскладку (контейнер сериализован)
        /// </summary>
        /// <returns>Сериализованный контейнер</returns>
        public string GetSettings()
        {
            try
            {
                // Инициализация хэлпера для сериализации и десериализации
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = @"CustomRoot";

                XmlSerializer x = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                // The result is plain XML text that LoadSettings accepts back.
                StringWriter sw = new StringWriter();

                // Сериализации объекта
                x.Serialize(sw, this);

                return sw.ToString();
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
                // Failure yields an empty string, which LoadSettings would turn into null.
                return string.Empty;
            }
        }

        /// <summary>
        /// Удаление фильтра по ключу
        /// </summary>
        /// <param name="Key2Delete">код фильтра для удаления</param>
        public bool DeleteByKey(string Key2Delete)
        {
            bool Result = false;

            // Only the first filter with a matching key is removed, and keys are compared
            // case-sensitively.
            foreach (var filter in FilterList)
            {
                if (filter.Key == Key2Delete)
                {
                    FilterList.Remove(filter);
                    Result = true;
                    // The break is required. Continuing the foreach after Remove would throw,
                    // because the list has been modified during enumeration.
                    break;
                }
            }

            // Returns false when no key matches or the list is empty.
            return Result;
        }

        #region field

        /// <summary>
        /// Список фильтров
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;

        /// <summary>
        /// Накладывать ли на журнал хотя бы один фильтр
        /// </summary>
        private bool isFilterActive_ = false;

        #endregion
    }

    /// <summary>
    /// Контейнер одного фильтра
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        /// <summary>
        /// Код фильтра
        /// </summary>
        public string Key
        {
            get
            {
                return key_;
            }
            set
            {
                key_ = value;
            }
        }

        /// <summary>
        /// Имя фильтра
        /// </summary>
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                name_ = value;
            }
        }

        /// <summary>
        /// Запрет на редактирование фильтра
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly_;
            }
            set
            {
                readOnly_ = value;
            }
        }

        /// <summary>
        /// Признак, активирован ли фильтр
        /// </summary>
        public bool FilterActivated
        {
            get
            {
                return filterActivated_;
            }
            set
            {
                filterActivated_ = value;
            }
        }

        /// <summary>
        /// Поля и их значения для формирования фильтра
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get
            {
                return filterFieldsList_;
            }
            set
            {
                filterFieldsList_ = value;
            }
        }

        /// <summary>
        /// Добавление поля с его значением в фильтр
        /// Если поле уже существует, то значения перезаписываются новыми
        /// </summary>
        /// <param name="Name">Имя поля</param>
        /// <param name="Checked">Признак, использовать ли поле</param>
        /// <param name="XMLData">Значение поля</param>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            // This object is used only when no field with the name exists yet.
            var newField = new FilterDataFieldContainer();
            newField.Checked = Checked;
            newField.FieldName = Name;
            newField.XMLValue = XMLData;

            // Если контейнер еще не создан, создаем
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool bExists = false;

            // Every existing field with the same name is updated, so duplicates loaded from XML
            // all receive the new values. Name matching is case-sensitive.
            foreach (var filterField in filterFieldsList_)
            {
                if (filterField.FieldName == Name)
                {
                    filterField.Checked = Checked;
                    filterField.XMLValue = XMLData;
                    bExists = true;
                }
            }

            if (!bExists)
            {
                filterFieldsList_.Add(newField);
            }
        }

        /// <summary>
        /// Скопировать фильтр
        /// </summary>
        /// <returns>Возвращает копию фильтра</returns>
        public FilterDataContainer Copy()
        {
            var newFilter = new FilterDataContainer();
            // The copy gets a fresh GUID key, so it never collides with the source in DeleteByKey.
            newFilter.key_ = Guid.NewGuid().ToString();
            newFilter.readOnly_ = readOnly_;
            // A suffix marks the copy. For example, "Open" becomes "Open1", and copying that again
            // gives "Open11".
            newFilter.name_ = name_ + "1";
            // A copy always starts inactive, whatever the state of the source.
            newFilter.filterActivated_ = false;
            newFilter.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Если контейнер еще не создан, создаем
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach (var filterField in filterFieldsList_)
            {
                // Each field is copied into a new object, so editing the copy does not change the
                // source's fields.
                var newField = new FilterDataFieldContainer();
                newField.XMLValue = filterField.XMLValue;
                newField.FieldName = filterField.FieldName;
                newField.EnvironmentVariable = filterField.EnvironmentVariable;
                newField.Checked = filterField.Checked;

                newFilter.filterFieldsList_.Add(newField);
            }

            return newFilter;

        }

        #region field

        /// <summary>
        /// Код фильтра
        /// </summary>
        private string key_ = string.Empty;

        /// <summary>
        /// Имя фильтра
        /// </summary>
        private string name_ = string.Empty;

        /// <summary>
        /// Запрет на редактирование фильтра
        /// </summary>
        private bool readOnly_ = false;

        /// <summary>
        /// Признак, активирован ли фильтр
        /// </summary>
        private bool filterActivated_ = false;

        /// <summary>
        /// Поля и их значения для формирования фильтра
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        #endregion
    }

    /// <summary>
    /// Контейнер для поля фильтра: его название и значение
    /// </summary>
    public class FilterDataFieldContainer
    {
        /// <summary>
        /// Имя поля
        /// </summary>
        public string FieldName
        {
            get
            {
                return fieldName_;
            }
            set
            {
                fieldName_ = value;
            }
        }

        /// <summary>
        /// Поле с данными, можно ли использовать его при сортировке (или фильтровании)
        /// </summary>
        public bool Checked
        {
            get
            {
                return checked_;
            }
            set
            {
                checked_ = value;
            }
        }

        /// <summary>
        /// Значение поля, сохраненное в xml-виде
        /// </summary>
        public string XMLValue
        {
            get
            {
                return xmlValue_;
            }
            set
            {
                xmlValue_ = value;
            }
        }

        /// <summary>
        /// Переменная окружения для этого фильтра
        /// </summary>
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get
            {
                return environmentVariable_;
            }
            set
            {
                environmentVariable_ = value;
            }
        }

        /// <summary>
        /// Конструктор с инициализацией
        /// </summary>
        public FilterDataFieldContainer()
        {
            // Defaults to empty strings and no environment variable, so fields missing from loaded
            // XML do not come back null. XmlSerializer needs this public parameterless
            // constructor.
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }

        #region field

        /// <summary>
        /// Имя поля
        /// </summary>
        private string fieldName_;

        /// <summary>
        /// Поле с данными, можно ли использовать его при сортировке (или фильтровании)
        /// </summary>
        private bool checked_;

        /// <summary>
        /// Значение поля, сохраненное в xml-виде
        /// </summary>
        private string xmlValue_;

        /// <summary>
        /// Переменная окружения для этого фильтра
        /// </summary>
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

        #endregion
    }
}
