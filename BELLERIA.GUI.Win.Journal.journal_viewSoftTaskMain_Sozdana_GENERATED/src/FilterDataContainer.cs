/*
 * Holds one named set of filter settings as a list of per-field entries, each with a field name,
 * an on/off flag, the field's filter data as an XML string and an environment variable kind. The
 * XmlInclude attributes let XmlSerializer handle both types when a list of these sets is
 * serialized by FilterDataContainerList. AddOrReplaceField updates entries by field name or
 * appends a new one. Copy builds a detached duplicate with a fresh key, a derived name and its
 * filter switched off.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED
{
    ///=====================================================================================
	/// <summary>
	/// Узел хранения настроек текущего набора фильтров
	/// </summary>
    ///=====================================================================================
    
    [XmlInclude( typeof( FilterDataFieldContainer ) )]
    [XmlInclude( typeof( FilterDataContainer ) )]
	public class FilterDataContainer
	{
		/// <summary>
		/// Identifies the set inside a FilterDataContainerList; DeleteByKey matches on it, and Copy
		/// gives each copy a new GUID string here so copies never share the original's key.
		/// </summary>
		private string key_ = string.Empty;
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

		private string name_ = string.Empty;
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
		/// Carried over unchanged by Copy.
		/// </summary>
		private bool readOnly_ = false;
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
		/// Copy always resets this to false on the new set, whatever the source holds.
		/// </summary>
		private bool filterActivated_ = false;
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
		/// Stays null until AddOrReplaceField or Copy creates the list or the setter assigns one,
		/// so readers of FilterFieldsList must handle null.
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;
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
		//-------------------------------------------------
		// Добавляет или заменяет текущее значение
		public void AddOrReplaceField(
                                        string Name,
                                        bool Checked,
                                        string XMLData
                                     )
		{
			// The new entry is built before the search but is only added when no entry has the
			// same name; otherwise it is discarded. Its EnvironmentVariable stays at the
			// constructor default None.
			FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
		    //
		    fdfc.Checked = Checked;
		    fdfc.FieldName = Name;
		    fdfc.XMLValue = XMLData;
		    //
		    if( filterFieldsList_ == null ) filterFieldsList_ = new List<FilterDataFieldContainer>();
		    bool isFound = false;
		    // The loop does not stop at the first match, so if the list already holds several
		    // entries with this name, as the setter or deserialization could bring in, every one
		    // of them is updated. EnvironmentVariable of an existing entry is left as it was.
		    foreach( FilterDataFieldContainer curField in filterFieldsList_ ) // если уже есть - заменить
		    {             
                // C# string equality is ordinal and case-sensitive: "Name" and "name" count as
                // different fields.
                if( curField.FieldName == Name )
		        {
		            curField.Checked = Checked;
		            curField.XMLValue = XMLData;
		            isFound = true;
		        }
		    }
		    if( !isFound ) // если нет - добавить
		    {
		        filterFieldsList_.Add( fdfc );
		    }
		}
		//-------------------------------------------------
		// Создает копию данного FilterDataContainer
		public FilterDataContainer Copy()
		{
		    FilterDataContainer newContainer = new FilterDataContainer();
		    // A fresh key keeps DeleteByKey from removing the original when the copy is deleted.
		    newContainer.key_ = Guid.NewGuid().ToString();
		    newContainer.readOnly_ = readOnly_;
		    // Appends "1" to the name: copying "Tasks" gives "Tasks1", and copying that copy gives
		    // "Tasks11".
		    newContainer.name_ = name_ + "1";
		    newContainer.filterActivated_ = false;
		    newContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();
		    // Side effect: a source with a null list is given an empty one, so after Copy both
		    // containers hold non-null lists.
		    if( filterFieldsList_ == null ) filterFieldsList_ = new List<FilterDataFieldContainer>();
		    foreach( FilterDataFieldContainer field in filterFieldsList_ )
		    {
		        // Each entry is copied into a new object, so editing the copy's fields does not
		        // change the original's entries.
		        FilterDataFieldContainer newField = new FilterDataFieldContainer();
		        newField.XMLValue = field.XMLValue;
		        newField.FieldName = field.FieldName;
		        newField.EnvironmentVariable = field.EnvironmentVariable;
		        newField.Checked = field.Checked;
		        newContainer.filterFieldsList_.Add( newField );
		    }
			return newContainer;
		}
	}

    /// <summary>
    /// Контейнер для хранения параметров фильтра поля.
    /// </summary>
    public class FilterDataFieldContainer
    {
        /// <summary>
        /// Used as the match key by AddOrReplaceField.
        /// </summary>
        private string fieldName_;
        /// <summary>
        /// Поле включено в фильтр или нет.
        /// </summary>
        private bool checked_;
        /// <summary>
        /// Данные поля фильтра, сериализованные в формат XML.
        /// </summary>
        private string xmlValue_;
        /// <summary>
        /// Not set by AddOrReplaceField; only Copy, the property setter or deserialization change
        /// it from None.
        /// </summary>
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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
        /// Поле включено в фильтр или нет.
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
        /// Данные поля фильтра, сериализованные в формат XML.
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
        /// Конструктор.
        /// </summary>
        public FilterDataFieldContainer()
        {
            // XmlSerializer builds objects through this parameterless constructor, so members that
            // a serialized document omits keep these empty-string and None defaults instead of
            // null.
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
    }

}
