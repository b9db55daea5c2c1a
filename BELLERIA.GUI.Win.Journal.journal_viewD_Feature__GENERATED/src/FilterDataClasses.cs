/*
 * Holds saved journal filters and converts them to XML and back. A FilterDataContainerList owns
 * FilterDataContainer entries, each keyed by a string and holding FilterDataFieldContainer entries
 * that pair a field name with a checked flag and an XML value. LoadSettings and GetSettings share
 * one static XmlSerializer with the root element CustomRoot, so text written by GetSettings reads
 * back through LoadSettings. AddOrReplaceField and Copy build or update field entries, and
 * DeleteByKey removes a filter by its key.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature__GENERATED
{
	// This contains list of filters: this is the class to be serialized
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		////////////////////////////////////////
		#region private vars

		protected List<FilterDataContainer> filterList_ = null;
		/// <summary>
		/// Only stored and returned here; it is serialized along with the filter list.
		/// </summary>
		private bool isFilterActive_ = false;

		#endregion private vars

		////////////////////////////////////////
		#region properties

		public List<FilterDataContainer> FilterList
		{
			get
			{
				// The list is created on first read, so callers and the serializer get an empty
				// list rather than null, even after the setter stored null.
				if (filterList_ == null)
					filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			set
			{
				filterList_ = value;
			}
		}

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

		#endregion properties

		////////////////////////////////////////
		#region public methods


		/// <summary>
		/// returns FilterDataContainerList  from XML string
		/// </summary>
		/// <param name="settings"></param>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();

				xRoot.ElementName = "CustomRoot";
				// One serializer, created on first use by either method, serves both reading and
				// writing, so both agree on the CustomRoot element name.
				XmlSerializer s = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

				// A null settings string makes the StringReader constructor throw, which lands in
				// the catch below.
				StringReader sr = new StringReader(settings);
				return (FilterDataContainerList)s.Deserialize(sr);
			}
			catch (Exception)
			{
				// Any failure, such as malformed XML or a different root element, yields null
				// rather than an exception, so callers must test for null.
				return null;
			}
		}

		/// <summary>
		///  serializes object to XML string
		/// </summary>
		/// <returns></returns>
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();

				xRoot.ElementName = "CustomRoot";
				XmlSerializer s = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

				StringWriter sw = new StringWriter();

				s.Serialize(sw, this);
				return sw.ToString();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.Message);
				// On failure the message goes only to debug output and the caller gets an empty
				// string, which LoadSettings would turn into null.
				return string.Empty;
			}
		}

		//-----------------------------------------------------------

		public bool DeleteByKey(string Key2Delete)
		{
			bool isDeleted = false;

			foreach (FilterDataContainer dataContainer in FilterList)
			{
				if (dataContainer.Key == Key2Delete)
				{
					// Removing from the list being enumerated would make the next loop step throw,
					// so the loop stops right after the removal; only the first filter with a
					// matching key is removed, and later duplicates stay.
					FilterList.Remove(dataContainer);
					isDeleted = true;
					break;
				}
			}
			// False when no filter has the key, including when the list is empty.
			return isDeleted;
		}


		#endregion public methods
	}

	// A container for one filter
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		////////////////////////////////////////
		#region private vars

		private string key_ = string.Empty;
		private string name_ = string.Empty;
		private bool readOnly_ = false;
		private bool filterActivated_ = false;
		/// <summary>
		/// Unlike FilterList, this getter does not create the list, so it can return null until
		/// AddOrReplaceField, Copy or the setter supplies one.
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;

		#endregion


		////////////////////////////////////////
		#region properties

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

		// Field pieces  list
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

		#endregion properties



		////////////////////////////////////////
		#region public methods
		/// <summary>
		/// Wrapper to execute adding or replacing field in the list
		/// </summary>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			// The new entry is added only when no existing field has this name; its
			// EnvironmentVariable keeps the constructor default None.
			FilterDataFieldContainer item = new FilterDataFieldContainer();
			item.Checked = Checked;
			item.FieldName = Name;
			item.XMLValue = XMLData;
			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();

			bool found = false;
			// There is no break, so if several entries share the name, every one of them gets the
			// new checked flag and XML value. An existing entry's EnvironmentVariable is left as
			// it was. Names are compared by exact, case-sensitive match.
			foreach (FilterDataFieldContainer fitem in filterFieldsList_)
			{
				if (fitem.FieldName == Name)
				{
					fitem.Checked = Checked;
					fitem.XMLValue = XMLData;
					found = true;
				}
			}
			if (!found)
			{
				filterFieldsList_.Add(item);
			}
		}

		public FilterDataContainer Copy()
		{
			FilterDataContainer newContainer = new FilterDataContainer();
			// The copy gets a fresh GUID key, so DeleteByKey can tell it apart from its source.
			newContainer.key_ = System.Guid.NewGuid().ToString();
			newContainer.readOnly_ = readOnly_;
			// A 1 is appended: a filter named Open items becomes Open items1, and copying that
			// copy gives Open items11.
			newContainer.name_ = name_ + "1";
			newContainer.filterActivated_ = false;
			newContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();

			// A null field list on the source is replaced with an empty one on the source itself,
			// so Copy can also change this instance.
			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();
		
			// Each field entry is rebuilt as a new object, so editing the copy's fields leaves the
			// source's fields unchanged.
			foreach (FilterDataFieldContainer item in filterFieldsList_)
			{
				FilterDataFieldContainer newItem = new FilterDataFieldContainer();

				newItem.XMLValue = item.XMLValue;
				newItem.FieldName = item.FieldName;
				newItem.EnvironmentVariable = item.EnvironmentVariable;
				newItem.Checked = item.Checked;

				newContainer.filterFieldsList_.Add(newItem);
			}
			return newContainer;
		}

		#endregion
	}


	/// <summary>
	/// A single field setting of a filter. The constructor sets every member, so a new entry starts
	/// with empty strings rather than null, unchecked, and None as its environment variable.
	/// </summary>
	public class FilterDataFieldContainer
	{
		////////////////////////////////////////
		#region private vars

		private string fieldName_;
		private bool   checked_;
		private string xmlValue_;
		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

		#endregion

		////////////////////////////////////////
		#region properties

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


		#endregion

		////////////////////////////////////////
		#region constructors

		public FilterDataFieldContainer()
		{
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}
		#endregion

	}

}
