using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Idea__GENERATED
{
	/// <summary>
	/// container used to agregate a group of entitys with filter informations
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		/// <summary>
		/// List
		/// </summary>
		protected List<FilterDataContainer> filterList_ = null;

		/// <summary>
		/// Property for FilterList
		/// </summary>
		public List<FilterDataContainer> FilterList
		{
			// Created on first read, so callers and the XML serializer always get a list to add
			// to.
			get
			{
				if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			set
			{
				filterList_ = value;
			}
		}

		/// <summary>
		/// Private variable
		/// </summary>
		private bool isFilterActive_ = false;

		/// <summary>
		/// Property for IsFilterActive
		/// </summary>
		public bool IsFilterActive
		{
			get { return isFilterActive_; }
			set { isFilterActive_ = value; }
		}

		/// <summary>
		/// Load filter information from string
		/// </summary>
		/// <param name="settings"></param>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				// The root name "CustomRoot" must be the same here and in GetSettings, or saved
				// text will not load back.
				XmlRootAttribute xmlRoot = new XmlRootAttribute();
				xmlRoot.ElementName = "CustomRoot";

				XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));

				StringReader stringReader = new StringReader(settings);
				return (FilterDataContainerList)ser.Deserialize(stringReader);
			}
			catch (Exception)
			{
				// Null, empty or malformed text all end up here, so callers must handle a null
				// result.
				return null;
			}
		}

		/// <summary>
		/// Get settings as string for this object
		/// </summary>
		/// <returns></returns>
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xmlRoot = new XmlRootAttribute();
				xmlRoot.ElementName = "CustomRoot";

				XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));

				StringWriter stringWriter = new StringWriter();

				ser.Serialize(stringWriter, this);

				return stringWriter.ToString();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.Message);
				// An empty result cannot be loaded again, because LoadSettings returns null for
				// it.
				return string.Empty;
			}
		}
		

		/// <summary>
		/// Standard constructor
		/// </summary>
		public FilterDataContainerList()
		{
		}


		/// <summary>
		/// Method used to delete a Filtercontainer
		/// </summary>
		public bool DeleteByKey(string Key2Delete)
		{
			bool rez = false;
			// Only the first container with a matching key is removed.
			foreach (FilterDataContainer filterContainer in FilterList)
			{
				if (filterContainer.Key == Key2Delete)
				{
					FilterList.Remove(filterContainer);
					rez = true;
					// Stopping right after Remove is required. Moving on through the enumerator of
					// a changed list throws InvalidOperationException.
					break;
				}
			}
			return rez;
		}
	}




	/// <summary>
	/// container used to agregate information about filter form
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		/// <summary>
		/// Private variables
		/// </summary>

		private string key_ = string.Empty;
		private string name_ = string.Empty;
		private bool readOnly_ = false;
		private bool filterActivated_ = false;

		/// <summary>
		/// Filter fields collection
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;


		/// <summary>
		/// Property for Key
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = value; }
		}

		/// <summary>
		/// Property for Name
		/// </summary>
		public string Name
		{
			get { return name_; }
			set { name_ = value; }
		}

		/// <summary>
		/// Property for ReadOnly
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly_; }
			set { readOnly_ = value; }
		}

		/// <summary>
		/// Property for FilterActivated
		/// </summary>
		public bool FilterActivated
		{
			get { return filterActivated_; }
			set { filterActivated_ = value; }
		}

        /// <summary>
        /// Property for FilterFieldsList
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
		{
			// Stays null until it is set, AddOrReplaceField runs, or the container is copied.
			get {  return filterFieldsList_; }
			set
			{
				filterFieldsList_ = value;
			}
		}

		/// <summary>
		/// Method used to add a new field to FilterForm
		/// </summary>
		/// <param name="Name"></param>
		/// <param name="Checked"></param>
		/// <param name="XMLData"></param>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			// This new entry is used only when no field with the same name already exists. Its
			// EnvironmentVariable stays NONE.
			FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
			fdfc.Checked = Checked;
			fdfc.FieldName = Name;
			fdfc.XMLValue = XMLData;
			
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			bool bFound = false;
			foreach (FilterDataFieldContainer fdfcResident in filterFieldsList_)
			{
				// There is no break, so every entry with this name is updated. Their
				// EnvironmentVariable values are kept.
				if (fdfcResident.FieldName == Name)
				{
					fdfcResident.Checked = Checked;
					fdfcResident.XMLValue = XMLData;
					bFound = true;
				}
			}

			if (!bFound) 
			{
				filterFieldsList_.Add(fdfc);
			}
		}


		/// <summary>
		/// Method used to make a copy of this object
		/// </summary>
		/// <returns></returns>
		public FilterDataContainer Copy()
		{
			FilterDataContainer fdcc = new FilterDataContainer();
			// A fresh GUID key keeps the copy apart from the source for DeleteByKey.
			fdcc.key_ = Guid.NewGuid().ToString();
			fdcc.readOnly_ = readOnly_;
			// "Open" becomes "Open1", and copying "Open1" gives "Open11". The copy always starts
			// inactive.
			fdcc.name_ = name_ + "1";
			fdcc.filterActivated_ = false;

			fdcc.filterFieldsList_ = new List<FilterDataFieldContainer>();
			
			// A source with no field list gets an empty one as a side effect of copying.
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			foreach (FilterDataFieldContainer fdfs in filterFieldsList_)
			{
				// Fields are copied one by one, so editing the copy never changes the source's
				// field objects.
				FilterDataFieldContainer newfield = new FilterDataFieldContainer();
				newfield.XMLValue = fdfs.XMLValue;
				newfield.FieldName = fdfs.FieldName;
                newfield.EnvironmentVariable = fdfs.EnvironmentVariable;
                newfield.Checked = fdfs.Checked;
				fdcc.filterFieldsList_.Add(newfield);
			}

			return fdcc;
		}

        /// <summary>
	    /// Standard constructor 
	    /// </summary>
	    public FilterDataContainer()
        { 
        }

	}


	/// <summary>
	/// Container used to aggregate information about FilterFieldData
	/// </summary>
    public class FilterDataFieldContainer
    {
        /// <summary>
        /// Private variables
        /// </summary>
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;
        private EnvironmentHelper.EnvironmentVariableType environmentVariable_;


        /// <summary>
        /// Property for FieldName
        /// </summary>
        public string FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }

        /// <summary>
        /// Property for Checked
        /// </summary>
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }

        /// <summary>
        /// Property for XMLValue
        /// </summary>
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }

        /// <summary>
        /// Property for EnvironmentVariable
        /// </summary>
        public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }

        /// <summary>
        /// Stadard constructor
        /// </summary>
        public FilterDataFieldContainer()
        {
                // These defaults are what a field holds when it is created without values.
                fieldName_ = string.Empty;
                checked_ = false;
                xmlValue_ = string.Empty;
                environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }
    }
}
