/*
 * Keeps named, keyed sets of per-field filter settings and turns the whole set into an XML string
 * and back. FilterDataContainerList holds FilterDataContainer entries, and each entry holds
 * FilterDataFieldContainer items matched by field name. LoadSettings and GetSettings share one
 * static XmlSerializer that is built on first use. Errors are caught in both directions: a failed
 * load returns null and a failed save returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Fail_GENERATED
{
    /// <summary>
    /// Контейнер для списка фильтров
    /// </summary>
    /// 
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        /// <summary>
        /// Left null here and created by the FilterList getter when first read, so that getter
        /// never returns null, even after null is assigned.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;

        /// <summary>
        /// Built once with the root attribute of whichever call comes first; later root arguments
        /// are ignored, so both callers must keep passing the same "CustomRoot" name.
        /// </summary>
        private static XmlSerializer cachedSerializer_ = null;
        private static readonly object serializerLock_ = new object();

        private static XmlSerializer GetSerializer(XmlRootAttribute xRoot)
        {
            // The lock stops two threads that call at the same time from each building a
            // serializer.
            lock (serializerLock_)
            {
                if (cachedSerializer_ == null)
                    cachedSerializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot);
                return cachedSerializer_;
            }
        }


        /// <summary>
        /// Список фильтров
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get { if (filterList_ == null) filterList_ = new List<FilterDataContainer>(); return filterList_; }
            set { filterList_ = value; }
        }

        /// <summary>
        /// Активен ли фильтр
        /// </summary>
        private bool isFilterActive_ = false;
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        /// <summary>
        /// Загрузка фильтров из переданной строки
        /// </summary>
        /// <param name="settings">Строка с настройками</param>
        /// <returns>Контейнер фильтров</returns>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            // Any exception, including malformed XML or a null settings string, which StringReader
            // rejects, ends in null rather than reaching the caller.
            try
            {

                XmlRootAttribute xRoot = new XmlRootAttribute();
                // Must match the root name in GetSettings, or text written by one cannot be read
                // by the other.
                xRoot.ElementName = "CustomRoot";

                XmlSerializer serializer = GetSerializer(xRoot);
                StringReader reader = new StringReader(settings);
                return (FilterDataContainerList)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Получение настроек
        /// </summary>
        /// <returns>Сериализованная строка с настройками</returns>
        public string GetSettings()
        {
            // Errors are written only to debug output; an empty string is the only failure signal
            // the caller gets.
            try
            {

                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                XmlSerializer serializer = GetSerializer(xRoot);
                StringWriter writer = new StringWriter();
                serializer.Serialize(writer, this);
                string result = writer.ToString();
                return result;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }


        /// <summary>
        /// Удалить по ключу
        /// </summary>
        /// <param name="Key2Delete"></param>
        /// <returns></returns>
        public bool DeleteByKey(string Key2Delete)
        {
            bool result = false;
            // Removes only the first entry whose key matches. For keys "a", "b", "a", deleting "a"
            // returns true and the second "a" stays.
            foreach (FilterDataContainer fdc in FilterList)
            {
                // String equality here is ordinal and case-sensitive.
                if (fdc.Key == Key2Delete)
                {
                    // The break right after Remove is required, because a foreach over a List that
                    // was just changed throws InvalidOperationException on its next step.
                    FilterList.Remove(fdc);
                    result = true;
                    break;
                }
            }

            return result;
        }
    }



    /// <summary>
    /// Контейнер для фильтра
    /// </summary>
    /// 
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        /// <summary>
        /// Unlike FilterDataContainerList, this list is not created by its getter, so
        /// FilterFieldsList can return null; AddOrReplaceField and Copy create it when they need
        /// it.
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        /// <summary>
        /// Ключ
        /// </summary>
        public string Key
        {
            get { return key_; }
            set { key_ = value; }
        }

        /// <summary>
        /// Имя фильтра
        /// </summary>
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }

        /// <summary>
        /// Контейнер только для чтения?
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly_; }
            set { readOnly_ = value; }
        }


        /// <summary>
        /// Включен фильтр?
        /// </summary>
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }

        /// <summary>
        /// Список контейнеров фильтров
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }


        /// <summary>
        /// Добавление или замена фильтра поля
        /// </summary>
        /// <param name="Name">Имя</param>
        /// <param name="Checked">Включен</param>
        /// <param name="XMLData">Xml данные</param>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            // This new item is built before the search but added only when no field with the same
            // name is found.
            FilterDataFieldContainer tmpFDFC = new FilterDataFieldContainer();
            tmpFDFC.Checked = Checked;
            tmpFDFC.FieldName = Name;
            tmpFDFC.XMLValue = XMLData;

            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool bFound = false;

            // The loop does not break, so every entry with a matching name is updated.
            // EnvironmentVariable on existing entries is kept, while a newly added entry gets None
            // from the constructor.
            foreach (FilterDataFieldContainer fdcs in filterFieldsList_)
            {
                if (fdcs.FieldName == Name)
                {
                    fdcs.Checked = Checked;
                    fdcs.XMLValue = XMLData;
                    bFound = true;
                }
            }

            if (!bFound)
            {
                filterFieldsList_.Add(tmpFDFC);
            }



        }

        /// <summary>
        /// Копирует данные фильтра
        /// </summary>
        /// <returns>Копия фильтра</returns>
        public FilterDataContainer Copy()
        {
            FilterDataContainer fdc = new FilterDataContainer();
            // A fresh Guid gives the copy a key that differs from the original's, so DeleteByKey
            // can tell the two apart.
            fdc.key_ = Guid.NewGuid().ToString();
            fdc.readOnly_ = this.readOnly_;
            // The name gets "1" added, so "Open" becomes "Open1" and a copy of that copy becomes
            // "Open11".
            fdc.name_ = this.name_ + "1";
            // A copy always starts switched off, whatever the state of the source.
            fdc.filterActivated_ = false;
            fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // When the source has no list, this gives it an empty one, so calling Copy can change
            // the source as well.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>(); ;

            foreach (FilterDataFieldContainer fdfcs in filterFieldsList_)
            {
                // Each field item is copied into a new object, so later edits to the copy's fields
                // leave the original's fields unchanged.
                FilterDataFieldContainer fdfc = new FilterDataFieldContainer();

                fdfc.XMLValue = fdfcs.XMLValue;
                fdfc.FieldName = fdfcs.FieldName;
                fdfc.EnvironmentVariable = fdfcs.EnvironmentVariable;
                fdfc.Checked = fdfcs.Checked;

                fdc.filterFieldsList_.Add(fdfc);
            }


            return fdc;
        }

    }



    /// <summary>
    /// Контейнер фильтра поля
    /// </summary>
    public class FilterDataFieldContainer
    {
        //Имя поля
        private string fieldName_;
        //Включен/nе включен фильтр
        private bool checked_;
        //Xml-данные фильтра
        private string xmlValue_;
        //Флаг среды 
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;


        /// <summary>
        /// Имя поля
        /// </summary>
        public string FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }


        /// <summary>
        /// Включен/нe включен фильтр
        /// </summary>
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }


        /// <summary>
        /// Xml-данные фильтра
        /// </summary>
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }


        /// <summary>
        /// Флаг переменной среды
        /// </summary>
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }


        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public FilterDataFieldContainer()
        {
            // XmlSerializer needs this parameterless constructor. Elements missing from loaded XML
            // keep these values: empty strings, unchecked, and None.
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
    }
}
