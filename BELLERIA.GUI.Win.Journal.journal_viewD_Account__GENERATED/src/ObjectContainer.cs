/*
 * Keeps journal filter states in a form that XmlSerializer can turn into a string and back. A
 * FilterDataContainerList holds named FilterDataContainer states plus an active flag. Each state
 * holds a list of FilterDataFieldContainer entries, and each entry carries a field name, a check
 * mark, an XML-encoded value and an environment variable type. LoadSettings and GetSettings share
 * one static serializer that uses the root element CustomRoot. Load failures come back as null,
 * and save failures come back as an empty string. States are edited by key or by field name, and
 * Copy makes an independent state with a fresh key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;


namespace BELLERIA.GUI.Win.Journal.journal_viewD_Account__GENERATED
{
    /// <summary>
    /// Container to serialize Filter states 
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {   // ***********************************************************************************
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        #region Properties 
        /// <summary>
        /// List of Filter data states (if asked)
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
          get
          {
              // The list is created on demand, so this getter never returns null, even after null
              // has been assigned through the setter.
              if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
              return filterList_;
          }
          set { filterList_ = value; }
        }
        // -----------------------------------------------------------------
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }
        #endregion Properties

        #region Fields
        protected List<FilterDataContainer> filterList_ = null;

        // ------------------------------------------------------------------------------
        private bool isFilterActive_ = false;
        #endregion Fields

        #region Methods
        /// <summary>
        /// Any failure, such as null input, an empty string or XML with a different root, is caught
        /// and returns null, so callers must test for null.
        /// </summary>
        public static FilterDataContainerList LoadSettings(String settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                // The root name must match the one GetSettings writes, or text saved there cannot
                // be read back here.
                xRoot.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringReader reader = new StringReader(settings);
                return (FilterDataContainerList)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                // The exception is dropped without logging, unlike GetSettings.
                return null;
            }
        }
        // ------------------------------------------------------------
        public String GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                // The serializer is created by whichever of the two methods runs first and is
                // reused by the other.
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringWriter writer = new StringWriter();
                serializer.Serialize(writer, this);
                // The whole list, including IsFilterActive and every state's fields, becomes one
                // XML string under CustomRoot.
                return writer.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // An empty string is returned on failure, and passing it to LoadSettings yields
                // null.
                return String.Empty;
            }
        }
        // ------------------------------------------------------------
        #endregion Methods
        public bool DeleteByKey(String Key2Delete)
        {
            // Returns false when no state has the key; a null key matches only states whose Key is
            // null.
            bool result = false;
            foreach (FilterDataContainer container in FilterList)
            {
                if (container.Key == Key2Delete)
                {
                    // Only the first match is removed; leaving the loop right away matters because
                    // the foreach would throw once the list it walks has changed.
                    FilterList.Remove(container);
                    result = true;
                    break;
                }
            }
            return result;
        }
    }
    // *************************************************************************
    /// <summary>
    /// One separate filter state (for Journal FilterUserControl)
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {   // *******************************************************************
        #region Properties
        /// <summary>
        /// Key
        /// </summary>
        public String Key
        {
            get { return key_; }
            set { key_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// User name
        /// </summary>
        public String Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// Is permanet
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly_; }
            set { readOnly_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// Is current filter activate - if true Journal's call will be active
        /// </summary>
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// List of filter's fiealds values
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get
            {
                // Unlike FilterList, this can return null until a field is added, Copy runs or a
                // list is assigned.
                return filterFieldsList_;
            }
            set 
            {
                filterFieldsList_ = value;
            }
        }
        #endregion Properties

        #region Fields
        private String key_ = String.Empty;
        private String name_ = String.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;

        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        #endregion Fields

        #region methods
        public void AddOrReplaceField(String Name, bool Checked, String XMLData) 
        {
            // This entry is prepared up front but used only when no existing field has the name.
            FilterDataFieldContainer container = new FilterDataFieldContainer();
            container.Checked = Checked;
            container.FieldName = Name;
            container.XMLValue = XMLData;
            // ---------------------------------------
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            // ---------------------------------------  
            bool replaced = false;
            // There is no break, so if duplicates exist every entry with the name is updated; the
            // ordinal, case-sensitive == decides the match.
            foreach (FilterDataFieldContainer cont in filterFieldsList_)
            {
                if (cont.FieldName == Name)
                {
                    // A replaced entry keeps its EnvironmentVariable, while a newly added one
                    // starts with None from the constructor.
                    cont.Checked = Checked;
                    cont.XMLValue = XMLData;
                    replaced = true;
                }
            }
            // ---------------------------------------  
            if (!replaced)
            {
                filterFieldsList_.Add(container);
            }
        }
        // ------------------------------------------------------------
        public FilterDataContainer Copy()
        {
            FilterDataContainer result = new FilterDataContainer();
            // A new GUID gives the copy its own key, so DeleteByKey on the copy never removes the
            // source state.
            result.key_ = Guid.NewGuid().ToString();
            result.readOnly_ = readOnly_;
            // The name only gains a suffix, so "Mine" becomes "Mine1" and a second copy of that
            // becomes "Mine11".
            result.name_ = name_ + "1";
            // The copy always starts inactive, while ReadOnly is carried over from the source.
            result.filterActivated_ = false;
            // ---------------------------------------
            result.filterFieldsList_ = new List<FilterDataFieldContainer>();
            // A null field list on the source is replaced with an empty one here, so copying also
            // changes the source in that case.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer cont in filterFieldsList_)
            {
                // Each entry is rebuilt field by field, so later edits to the copy's entries do
                // not reach the source's entries.
                FilterDataFieldContainer cont2 = new FilterDataFieldContainer();
                cont2.XMLValue = cont.XMLValue;
                cont2.FieldName = cont.FieldName;
                cont2.EnvironmentVariable = cont.EnvironmentVariable;
                cont2.Checked = cont.Checked;
                result.filterFieldsList_.Add(cont2);
            }
            return result;
        }
        #endregion methods
    }
    // ***********************************************************************************
    /// <summary>
    /// One separate filter's field state 
    /// </summary>
    public class FilterDataFieldContainer
    {   // *******************************************************************
        #region Properties
        /// <summary>
        /// Field Name
        /// </summary>
        public String FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// Is current detail check
        /// </summary>
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// Filter data (serialized to XML)
        /// </summary>
        public String XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// Environment Variable
        /// </summary>
        public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }
        #endregion Properties

        #region Fields
        private String fieldName_;
        private bool checked_;
        private String xmlValue_;
        private EnvironmentHelper.EnvironmentVariableType environmentVariable_;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, and elements missing from the
        /// XML keep these defaults: empty strings, unchecked and None.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = String.Empty;
            checked_ = false;
            xmlValue_ = String.Empty;
            environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }
        #endregion Constructors
    }
}
