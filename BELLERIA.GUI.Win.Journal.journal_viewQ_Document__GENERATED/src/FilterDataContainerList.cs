	/*
	 * Groups the saved filters with one overall active flag and converts the whole set to and from
	 * an XML string whose root element is CustomRoot. LoadSettings and GetSettings share one
	 * static serializer, so text written by one can be read by the other. Both swallow failures
	 * and return null or an empty string instead of throwing.
	 */
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Serialization;
	using System.Diagnostics;

	namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document__GENERATED
	{
		[XmlInclude(typeof(FilterDataFieldContainer))]
		[XmlInclude(typeof(FilterDataContainer))]
		[XmlInclude(typeof(FilterDataContainerList))]
		public class FilterDataContainerList
		{
			// One serializer is kept for the process: each new one with a root attribute builds an
			// assembly that is never unloaded.
			private static XmlSerializer serializer_ = null;
			public List<FilterDataContainer> FilterList 
			{
				get
				{
					// The list is created on demand, so FilterList is never null for callers,
					// including DeleteByKey.
					if(filterList_ == null)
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
			
			public static FilterDataContainerList LoadSettings(string settings)
			{
				try
				{
					XmlRootAttribute xRoot = new XmlRootAttribute();
					xRoot.ElementName = "CustomRoot";
					// The root attribute only takes effect when the shared serializer is first
					// created; later calls reuse that serializer and the xRoot built here goes
					// unused.
					XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
					StringReader sr = new StringReader(settings);
					return (FilterDataContainerList)serializer.Deserialize(sr);
				}
				catch(Exception)
				{
					// Any failure, including a null or malformed settings string, gives null
					// rather than an exception, so callers must check for null.
					return null;
				}   
			}
			
			public string GetSettings()
			{
				try
				{
					XmlRootAttribute xRoot = new XmlRootAttribute();
					xRoot.ElementName = "CustomRoot";
					XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
					StringWriter sw = new StringWriter();
					serializer.Serialize(sw, this);
					return sw.ToString();
				}
				catch(Exception ex)
				{
					// The failure is only written to debug output; the caller just sees an empty
					// string.
					Debug.WriteLine(ex.Message);
					return string.Empty;
				}
			}
			
			public bool DeleteByKey(string Key2Delete)
			{
				bool result = false;
				foreach(FilterDataContainer filterDataItem in this.FilterList)
				{
					if(filterDataItem.Key == Key2Delete)
					{
						// Only the first entry with the key is removed. Breaking right after
						// Remove stops the foreach from moving on through a list it has just
						// changed, which would throw.
						this.FilterList.Remove(filterDataItem);
						result = true;
						break;
					}
				}
				
				return result;
			}
			
			protected List<FilterDataContainer> filterList_ = null;
			private bool isFilterActive_ = false;
		}
	}
