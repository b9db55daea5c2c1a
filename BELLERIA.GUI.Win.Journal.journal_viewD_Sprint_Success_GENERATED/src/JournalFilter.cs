/*
 * Holds saved journal filters as plain objects that XmlSerializer turns into a string and back.
 * Each list holds named filters, and each filter holds per-field entries. LoadSettings and
 * GetSettings share one cached serializer whose root element is CustomRoot, so text written by one
 * reads back with the other. Filters are found by Key and fields within a filter by FieldName.
 * Copy clones a filter under a fresh key as a new, inactive variant.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.Constants;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL;
using BELLERIA.BLL.Journal;
using static BELLERIA.BLL.Common.EnvironmentHelper;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using static BELLERIA.GUI.Win.Common.CommonButtons;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlClient;

using WeifenLuo = System.Windows;    // for namespace WeifenLuo.WinFormsUI.Docking
using BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED.Properties;
using BELLERIA.BLL.Fields;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED
{
	#region xml filter containers
	
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))] 
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		/// <summary>
		/// Stays null until FilterList is first read, which creates it. The setter may put null
		/// back, and the next read replaces it with an empty list.
		/// </summary>
		protected List<FilterDataContainer> filterList_ = null;

		public List<FilterDataContainer> FilterList
		{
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
		
		private bool isFilterActive_ = false;

		public bool IsFilterActive
		{
			get { return isFilterActive_; }
			set { isFilterActive_ = value; }
		}

		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";

				// Whichever method runs first builds the serializer. Later calls reuse it, and the
				// root attribute made just above is then not used.
				XmlSerializer xmlSerializer_ = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				StringReader sr = new StringReader(settings);
				
				return (FilterDataContainerList)xmlSerializer_.Deserialize(sr);	
			}
			catch(Exception)
			{
				// Any failure, such as malformed XML or a null string (StringReader rejects null),
				// yields null instead of an exception, so callers must check the result.
				return null;
			}
		}

		/// <summary>
		/// Сериализация массива контейнеров.
		/// </summary>
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";

				XmlSerializer xmlSerializer_ = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				StringWriter sw = new StringWriter();
				
				xmlSerializer_.Serialize(sw, this);
				return sw.ToString();	
			}
			catch(Exception ex)
			{
				// On failure the message goes only to debug output, and the caller gets an empty
				// string rather than null.
				Debug.WriteLine(ex.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Удаление контейнера по ключу.
		/// </summary>
		public bool DeleteByKey(string Key2Delete)
		{
			bool res = false;

			// Removes only the first filter whose Key matches. Breaking right after Remove keeps
			// the foreach from moving on over a changed list. Returns false when no key matches.
			foreach(FilterDataContainer user in FilterList)
			{
				if(user.Key == Key2Delete)
				{
					FilterList.Remove(user);
					res = true;
					break;
				}
			}

			return res;
		}
	}
	
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		private string key_ = string.Empty;
		private string name_ = string.Empty;
		private bool readOnly_ = false;
		private bool filterActivated_ = false;

		/// <summary>
		/// Unlike FilterList, this getter creates nothing, so FilterFieldsList can be null until
		/// AddOrReplaceField or Copy fills it or the setter assigns it.
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;
		
		public string Key
		{
			get { return key_; }
			set { key_ = value; }
		}

		public string Name
		{
			get { return name_; }
			set { name_ = value; }
		}

		public bool ReadOnly
		{
			get { return readOnly_; }
			set { readOnly_ = value; }
		}
		
		public bool FilterActivated
		{
			get { return filterActivated_; }
			set { filterActivated_ = value; }
		}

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

		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
			fdfc.Checked = Checked;
			fdfc.FieldName = Name;
			fdfc.XMLValue = XMLData;

			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			
				
			bool exist = false;
			// Updates every entry whose FieldName equals Name, because the loop does not stop at
			// the first one. The new fdfc is added only when none matched. The comparison is
			// ordinal and case-sensitive, so "Date" and "date" are kept apart.
			foreach(FilterDataFieldContainer existFdfc in filterFieldsList_)
			{
				if(existFdfc.FieldName == Name)
				{
					existFdfc.Checked = Checked;
					existFdfc.XMLValue = XMLData;
					exist = true;
				}
			}
			if(!exist)
			{
				filterFieldsList_.Add(fdfc);
			}
		}

		public FilterDataContainer Copy()
		{
			FilterDataContainer fdc = new FilterDataContainer();
										
			// Example: a filter named "Open" copies to "Open1" under a new GUID key, with the same
			// ReadOnly, FilterActivated false and its own new field objects. Editing the copy's
			// fields leaves the original untouched.
			fdc.key_ = System.Guid.NewGuid().ToString();
			fdc.readOnly_ = readOnly_;
			fdc.name_ = name_ + "1";
			fdc.filterActivated_ = false;
			fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();

			// As a side effect, this also gives the source filter an empty field list when it had
			// none.
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			foreach(FilterDataFieldContainer fdfc in filterFieldsList_)
			{
				FilterDataFieldContainer fdfc2 = new FilterDataFieldContainer();
				fdfc2.XMLValue = fdfc.XMLValue;
				fdfc2.FieldName = fdfc.FieldName;
				fdfc2.EnvironmentVariable = fdfc.EnvironmentVariable;
				fdfc2.Checked = fdfc.Checked;
				fdc.filterFieldsList_.Add(fdfc2);
			}

			return fdc;
		}
	}

	public class FilterDataFieldContainer
	{
		private string fieldName_;
		private bool checked_;
		private string xmlValue_;
		private EnvironmentVariableType environmentVariable_;

		public string FieldName
		{
			get { return fieldName_; }
			set { fieldName_ = value; }
		}

		public bool Checked
		{
			get { return checked_; }
			set { checked_ = value; }
		}

		public string XMLValue
		{
			get { return xmlValue_; }
			set { xmlValue_ = value; }
		}

		public EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		}

		public FilterDataFieldContainer()
		{
			// Every entry starts with empty strings instead of null, Checked false and the Empty
			// environment variable.
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = EnvironmentVariableType.Empty;
		}
	}
	#endregion
}
