using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using BELLERIA.BLL.Common;

#region Пространство имен DocumentJournalFilterDataTypes

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED
{
    /// <summary>
    /// Контейнер, описывающий один фильтр
    /// Используется при serlialize/deserialize для сохранения информации об установленном фильтре для журнала на форме фильтра журнала
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        #region Поля

        /// <summary>
        /// Список фильтров
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;

        #region Регион свойств (Properties)

        /// <summary>
        /// Список фильтров
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get
            {
                // Never returns null: a missing list, including one left null by deserialization
                // or the setter, is replaced by an empty one on first read.
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();
                return filterList_;
            }

            set { filterList_ = value; }
        }

        /// <summary>
        /// Активен ли фильт?
        /// </summary>
        private bool isFilterActive_ = false;
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }
        #endregion

        #endregion

        #region Регион методов

        /// <summary>
        /// Метод восстановления настроек из СТРОКОВОГО представления
        /// </summary>
        /// <param name="settings"> Строковое представление настроек</param>
        /// <returns></returns>
        public static FilterDataContainerList LoadSettings(string settings)
        {

            try
            {
                // The root name must match the one used by GetSettings, or saved settings will not
                // load back.
                XmlRootAttribute root = new XmlRootAttribute();
                root.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), root));
                // A null, empty or malformed string makes Deserialize throw, so the method returns
                // null; callers must check for it.
                StringReader stringReader = new StringReader(settings);
                return (FilterDataContainerList)serializer.Deserialize(stringReader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Метод получения представления объекта в виде СТРОКОВОГО представления
        /// </summary>
        /// <returns> Строковое представление объекта</returns>
        public string GetSettings()
        {
            // On any serialization error the message goes to debug output and an empty string is
            // returned rather than an exception.
            try
            {
                XmlRootAttribute root = new XmlRootAttribute();
                root.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), root));
                StringWriter stringWriter = new StringWriter();
                serializer.Serialize(stringWriter, this);
                string retString = stringWriter.ToString();
                return retString;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Метод удаления фильтра по ключу
        /// </summary>
        /// <param name="Key2Delete"> Ключ для удаляемого фильтра</param>
        /// <returns> Флаг успешного удаления</returns>
        public bool DeleteByKey(string Key2Delete)
        {
            bool isDeleted = false;
            // Removes only the first filter with a matching key; the loop breaks right after
            // Remove, which keeps the enumerator from being used on the changed list.
            foreach (FilterDataContainer fdc in FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    FilterList.Remove(fdc);
                    isDeleted = true;
                    break;
                }
            }
            return isDeleted;
        }

        #endregion

        #region Регион конструкторов

        public FilterDataContainerList()
        {
        }

        #endregion
    }

    /// <summary>
    /// Контейнер, описывающий один фильтр
    /// Используется при serlialize/deserialize для сохранения информации об установленном фильтре для журнала на форме фильтра журнала
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        #region Поля

        /// <summary>
        /// Ключ для идентификации фильтра
        /// </summary>
        private string key_ = string.Empty;

        /// <summary>
        /// Строка отображения в списке доступных фильтров
        /// </summary>
        private string name_ = string.Empty;

        /// <summary>
        /// Флаг, обозначающий, что фильтр в режиме ReadOnly
        /// </summary>
        private bool readOnly_ = false;

        /// <summary>
        /// Флаг, обозначающий, что фильтр активен
        /// </summary>
        private bool filterActivated_ = false;

        /// <summary>
        /// Список полей, входящих в состав фильтра
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        #region Регион свойств (Properties)

        /// <summary>
        /// Ключ для идентификации фильтра
        /// </summary>
        public string Key
        {
            set { key_ = value; }
            get { return key_; }
        }

        /// <summary>
        /// Строка отображения в списке доступных фильтров
        /// </summary>
        public string Name
        {
            set { name_ = value; }
            get { return name_; }
        }

        /// <summary>
        /// Флаг, обозначающий, что фильтр в режиме ReadOnly
        /// </summary>
        public bool ReadOnly
        {
            set { readOnly_ = value; }
            get { return readOnly_; }
        }

        /// <summary>
        /// Флаг, обозначающий, что фильтр активен
        /// </summary>
        public bool FilterActivated
        {
            set { filterActivated_ = value; }
            get { return filterActivated_; }
        }

        /// <summary>
        /// Список полей, входящих в состав фильтра
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }

        #endregion

        #endregion

        #region Регион методов

        /// <summary>
        /// Метод добавления значение фильтра для конкретного поля картотечного объекта
        /// </summary>
        /// <param name="Name"> Название поля</param>
        /// <param name="Checked"> Значение checked</param>
        /// <param name="XMLData"> Значение, представленное в виде Xml </param>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fdc = new FilterDataFieldContainer();
            fdc.Checked = Checked;
            fdc.FieldName = Name;
            fdc.XMLValue = XMLData;

            // Creates the field list on first use; the property itself can return null until then.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool find = false;

            // Every entry with the same field name is updated, so duplicates already in the list
            // stay in step; a new entry is added only if none matched.
            foreach (FilterDataFieldContainer item in filterFieldsList_)
            {
                if (item.FieldName == Name)
                {
                    item.Checked = Checked;
                    item.XMLValue = XMLData;
                    find = true;
                }
            }

            if (!find)
            {
                filterFieldsList_.Add(fdc);
            }
        }

        /// <summary>
        /// Создает копию объекта
        /// </summary>
        /// <returns> Копия объекта</returns>
        public FilterDataContainer Copy()
        {
            // The copy gets a fresh GUID key and the name with "1" appended, and starts inactive,
            // so it never collides with the source in DeleteByKey. Example: "Mine" becomes
            // "Mine1".
            FilterDataContainer newFdc = new FilterDataContainer();

            newFdc.key_ = Guid.NewGuid().ToString();
            newFdc.readOnly_ = readOnly_;
            newFdc.name_ = name_ + "1";
            newFdc.filterActivated_ = false;
            newFdc.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Also fills in an empty list on the source object when it was null.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Field entries are copied one by one so later edits to the copy do not change the
            // original.
            foreach (FilterDataFieldContainer fdfc in filterFieldsList_)
            {
                FilterDataFieldContainer newFdfc = new FilterDataFieldContainer();

                newFdfc.XMLValue = fdfc.XMLValue;
                newFdfc.FieldName = fdfc.FieldName;
                newFdfc.EnvironmentVariable = fdfc.EnvironmentVariable;
                newFdfc.Checked = fdfc.Checked;

                newFdc.filterFieldsList_.Add(newFdfc);
            }

            return newFdc;
        }

        #endregion

        #region Регион конструкторов

        public FilterDataContainer()
        {
        }

        #endregion
    }

    /// <summary>
    /// Контейнер, описывающий одно поле в фильтре
    /// </summary>
    public class FilterDataFieldContainer
    {
        #region Поля
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;
        private BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

        #region Регион свойств (Properties)

        /// <summary>
        /// Идентификатор поля картотечного объекта
        /// </summary>
        public string FieldName
        {
            set { fieldName_ = value; }
            get { return fieldName_; }
        }

        /// <summary>
        /// Значение checked
        /// </summary>
        public bool Checked
        {
            set { checked_ = value; }
            get { return checked_; }
        }

        /// <summary>
        /// Сериализованый в виде xml объект BLL.Common.FilterDataProvider
        /// </summary>
        public string XMLValue
        {
            set { xmlValue_ = value; }
            get { return xmlValue_; }
        }

        public BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            set { environmentVariable_ = value; }
            get { return environmentVariable_; }
        }
        #endregion

        #endregion
        #region Регион конструкторов
        /// <summary>
        /// Defaults give empty strings and an Unknown environment variable instead of nulls.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }
        #endregion
    }

}

#endregion
