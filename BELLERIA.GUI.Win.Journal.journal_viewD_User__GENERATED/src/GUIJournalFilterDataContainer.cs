/*
 * Models the filter presets a journal saves. A FilterDataContainerList holds the presets, and each
 * FilterDataContainer holds a key, a display name, a read-only flag, an activated flag and its
 * list of FilterDataFieldContainer fields. The XmlInclude attributes name these types for
 * XmlSerializer, which reads and writes this tree. Both classes are partial: loading, saving,
 * deleting by key, updating fields and copying presets are in the methods file. FilterList is
 * created lazily and never reads as null, while FilterFieldsList reads as null until something
 * fills it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public partial class FilterDataContainerList
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object during
        /// deserialization.
        /// </summary>
        public FilterDataContainerList()
        {

        }

        public List<FilterDataContainer> FilterList
        {
            set
            {
                filterList_ = value;
            }
            get
            {
                // Creating the list on first read means callers such as DeleteByKey can loop over
                // it without a null check. If the setter stores null, the next read replaces it
                // with a new empty list.
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();

                return filterList_;
            }
        }

        #region Attributes

        /// <summary>
        /// This list-level flag is separate from each preset's own FilterActivated.
        /// </summary>
        private Boolean isFilterActive_ = false;
        protected List<FilterDataContainer> filterList_ = null;

        public Boolean IsFilterActive
        {
            set
            {
                isFilterActive_ = value;
            }
            get
            {
                return isFilterActive_;
            }
        }

        #endregion
    }

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public partial class FilterDataContainer
    {
        public FilterDataContainer()
        {

        }

        #region Attributes

        /// <summary>
        /// The key identifies a preset for DeleteByKey. It starts empty, and Copy gives each copy a
        /// new GUID string.
        /// </summary>
        private String key_ = String.Empty;
        private String name_ = String.Empty;
        /// <summary>
        /// Copy keeps this flag, so a copy of a read-only preset is also read-only.
        /// </summary>
        private Boolean readOnly_ = false;
        /// <summary>
        /// Copy always resets this flag to false.
        /// </summary>
        private Boolean filterActivated_ = false;

        /// <summary>
        /// This field starts null. Only AddOrReplaceField and Copy create it when it is missing.
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        public String Key
        {
            set
            {
                key_ = value;
            }
            get
            {
                return key_;
            }
        }

        public String Name
        {
            set
            {
                name_ = value;
            }
            get
            {
                return name_;
            }
        }

        public Boolean ReadOnly
        {
            set
            {
                readOnly_ = value;
            }
            get
            {
                return readOnly_;
            }
        }

        public Boolean FilterActivated
        {
            set
            {
                filterActivated_ = value;
            }
            get
            {
                return filterActivated_;
            }
        }

        public List<FilterDataFieldContainer> FilterFieldsList
        {
            set
            {
                filterFieldsList_ = value;
            }
            // Unlike FilterList, this getter does not create the list. It returns null for a
            // preset that has had no field added and no list assigned, so callers must check for
            // null.
            get
            {
                return filterFieldsList_;
            }
        }

        #endregion
    }
}
