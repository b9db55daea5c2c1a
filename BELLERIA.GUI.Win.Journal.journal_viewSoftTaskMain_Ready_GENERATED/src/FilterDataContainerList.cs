using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Ready_GENERATED
{
	/// <summary>
	/// По сути является версией множества. Служит для обработки настроек фильтров.
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer)),
	XmlInclude(typeof(FilterDataContainer)),
	XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		#region Детерминанты класса

		/// <summary>
		/// Бокс коллекции входящих в множество элементов.
		/// </summary>
		protected List<FilterDataContainer> filterList_ = null;

		/// <summary>
		/// Активность фильтра.
		/// </summary>
		private bool isFilterActive_ = false;
		#endregion Детерминанты класса

		#region Публичные свойства

		/// <summary>
		/// Свойство коллекции входящих в множество элементов.
		/// </summary>
		public List<FilterDataContainer> FilterList
		{
			get
			{
				// Never returns null. A list set to null is replaced by an empty one on the next
				// read.
				if (filterList_ == null)
					filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			set { filterList_ = value; }
		}

		/// <summary>
		/// Активность фильтра в множестве.
		/// </summary>
		public bool IsFilterActive
		{
			get { return isFilterActive_; }
			set { isFilterActive_ = value; }
		}

		#endregion Публичные свойства

		#region Методы класса

		/// <summary>
		/// Метод для заливки разметки.
		/// </summary>
		/// <param name="settings">Разметка в строковом формате.</param>
		/// <returns>Множество фильтров или null в случае ошибки.</returns>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				// The root element must be "CustomRoot" in both LoadSettings and GetSettings. XML
				// written with another root fails to deserialize and yields null.
				var root = new XmlRootAttribute();
				root.ElementName = "CustomRoot";
				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), root));
				StringReader reader = new StringReader(settings);
				return (FilterDataContainerList)serializer.Deserialize(reader);
			}
			catch (Exception)
			{
				// Null input, malformed XML or a wrong root all end here as null, so callers must
				// check for it.
				return null;
			}
		}

		/// <summary>
		/// Метод для получения текущих настроек в виде разметки.
		/// </summary>
		/// <returns>Разметка в виде строки.</returns>
		public string GetSettings()
		{
			try
			{
				var root = new XmlRootAttribute();
				root.ElementName = "CustomRoot";
				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), root));
				StringWriter writer = new StringWriter();
				serializer.Serialize(writer, this);
				return writer.ToString();
			}
			catch (Exception ex)
			{
				// Debug.WriteLine is compiled only into DEBUG builds. In release the failure shows
				// only as the empty return value.
				Debug.WriteLine(ex.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Метод для удаления фильтра из коллекции по заданному ключу.
		/// </summary>
		/// <param name="Key2Delete">Ключ, по которому нужно найти фильтр для удаления.</param>
		public bool DeleteByKey(string Key2Delete)
		{
			// Comparison is ordinal and case-sensitive. Only the first matching key is removed,
			// and false means nothing matched.
			bool OpFlag = false;
			foreach (FilterDataContainer filter in FilterList)
				if (filter.Key == Key2Delete)
				{
					FilterList.Remove(filter);
					OpFlag = true;
					// Required: leaving the loop right after Remove keeps the enumerator from
					// being advanced over a modified list, which would throw.
					break;
				}
			return OpFlag;
		}

		#endregion Методы класса
	}
}
