/*
 * Stores the whole collection of filter sets together with a flag for whether filtering is active,
 * and converts it to and from an XML string whose root element is named CustomRoot. GetSettings
 * and LoadSettings share one XmlSerializer cached in a static field, so both directions use the
 * same root name. Errors on either path are swallowed: loading returns null and saving returns an
 * empty string. DeleteByKey removes a filter set by its Key.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Sozdana_GENERATED
{
    [XmlInclude( typeof( FilterDataFieldContainer ) )]
    [XmlInclude( typeof( FilterDataContainer ) )]
    [XmlInclude( typeof( FilterDataContainerList ) )]
	public class FilterDataContainerList
	{
		/// <summary>
		/// Список нод фильтров
		/// </summary>
		public List<FilterDataContainer> FilterList
		{
			get
			{
				// Creates the list lazily, so callers and DeleteByKey never see null; a null
				// assigned through the setter is replaced on the next read.
				if( filterList_ == null ) filterList_ = new List<FilterDataContainer>();
            	return filterList_;
			}
			set
			{
				filterList_ = value;
			}
		}
		protected List<FilterDataContainer> filterList_ = null;

		private bool isFilterActive_ = false;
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
		private static XmlSerializer serializer_ = null;
		/// <summary>
		/// Only the first call's rootAttrib takes effect; later arguments are ignored. Both callers
		/// pass the same CustomRoot name, so the cached serializer fits each of them.
		/// </summary>
		private static XmlSerializer GetSerializer( XmlRootAttribute rootAttrib )
		{
			// One serializer is kept for the process, since each new one with a root attribute
			// builds an assembly that is never unloaded.
			if( serializer_ == null ) serializer_ = new XmlSerializer( typeof( FilterDataContainerList ), rootAttrib );
			return serializer_;
		}
		/// <summary>
		/// Десериализация настроек фильтров
		/// </summary>
		public static FilterDataContainerList LoadSettings( string settings )
		{
			try
			{
                XmlRootAttribute rootAttrib = new XmlRootAttribute();
                // Must match the root name that GetSettings writes; XML with another root element
                // fails to deserialize and yields null.
                rootAttrib.ElementName = "CustomRoot";
                XmlSerializer serializer = GetSerializer( rootAttrib );
				StringReader sr = new StringReader( settings );
			    FilterDataContainerList wfdcl = (FilterDataContainerList)serializer.Deserialize( sr );
			    return wfdcl;
			}
			catch( System.Exception )
			{
				// Any failure, such as null input (StringReader throws ArgumentNullException) or
				// malformed XML, returns null, so callers must check for null before use.
				return null;
			}
		}
		//-------------------------------------------------
		/// <summary>
		/// Сериализация настроек фильтров в строку
		/// </summary>
		public string GetSettings()
		{
			try
			{
                XmlRootAttribute rootAttrib = new XmlRootAttribute();
                rootAttrib.ElementName = "CustomRoot";
                XmlSerializer serializer = GetSerializer( rootAttrib );
                StringWriter sw = new StringWriter();
				serializer.Serialize( sw, this );
				return sw.ToString();
			}
			catch( System.Exception ex )
			{
				// The error goes only to debug output. The empty string returned here would come
				// back as null if passed to LoadSettings.
				Debug.WriteLine( ex.Message );
				return string.Empty;
			}
		}
		//-------------------------------------------------
		// Удаляет из списка нод фильтров запись с заданным ключом
		public bool DeleteByKey( string Key2Delete )
		{
			bool isDeleteDone = false;
			// Removing inside foreach works only because break follows at once; continuing to
			// enumerate after changing the list would throw InvalidOperationException.
			foreach( FilterDataContainer currentContainer in FilterList )
			{
				// Only the first set with a matching key is removed. The method returns false when
				// the list is empty or no key matched.
				if( currentContainer.Key == Key2Delete )
				{
					FilterList.Remove( currentContainer );
					isDeleteDone = true;
					break;
				}
			}
			return isDeleteDone;
		}
	}
}
