using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vipolnena_GENERATED
{
	#region ======  ==========================================================================

	/// <summary>
	/// Класс дополнительных настроек для журнала
	/// Он по идее должен сериализоваться. Он закидывается в файл или в базу, 
	/// в зависимости от настроек в журнале. 
	/// Для этого поле LayoutType элемента настроек журнала
	/// должно быть вот такого типа: FormLayout.LayoutHelper.LayoutTypeEnum.FilterSettingsDinamic
	/// </summary>
	[
		XmlInclude(typeof(FilterDataFieldContainer)),
		XmlInclude(typeof(FilterDataContainer)),
		XmlInclude(typeof(FilterDataContainerList))
	]
	public class FilterDataContainerList
	{
		#region ===================== Поля класса =====================

		/// <summary>
		/// Left null until first read through FilterList, so an instance that was never read
		/// serializes with no list element.
		/// </summary>
		protected List<FilterDataContainer> filterList_ = null;
		private bool isFilterActive_ = false;

		#endregion

		#region ======================= Свойства ==============================

		public List<FilterDataContainer> FilterList
		{
			get
			{
				// The getter never returns null; deserialized or fresh instances get an empty list
				// on first access.
				if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			set
			{
				filterList_ = value;
			}
		}

		/// <summary>
		/// Свойство отвечает за состояние кнопки с бинокоором
		/// </summary>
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

		#endregion

		#region ========= Сериализация ==========================

		/// <summary>
		/// Загрузка настроек из строки в формате XML
		/// </summary>
		/// <returns>Десериализованный объект или null при ошибке</returns>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				// The root element name must match the one used in GetSettings, or stored strings
				// fail to load.
				xRoot.ElementName = "CustomRoot";

				XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FilterDataContainerList), xRoot);
				
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				// DTDs are prohibited and the resolver removed so stored XML cannot pull in
				// external entities or files.
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;

				StringReader stream = new StringReader(settings);
				// Any failure, including null or malformed input, yields null rather than an
				// exception, so callers must test for null.
				return (FilterDataContainerList)ser.Deserialize(XmlReader.Create(stream, readerSettings));
			}
			catch (Exception)
			{
				return null;
			}
		}


		/// <summary>
		/// Запись настроек в строку в формате XML
		/// </summary>
		/// <returns>Сериализованный объэкт в строковом представлении (формате XML)</returns>
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";

				XmlSerializer xmlSerializer =
					new System.Xml.Serialization.XmlSerializer(
						typeof(FilterDataContainerList),
						xRoot);

				StringWriter stringWriter = new StringWriter();
				xmlSerializer.Serialize(stringWriter, this);

				return stringWriter.ToString();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.Message);
				// An empty string marks a serialization failure; LoadSettings on it returns null.
				return string.Empty;
			}
		}

		#endregion

		#region ============ Методы  =================================================

		/// <summary>
		/// Only the first preset with a matching key is removed; the loop breaks at once because
		/// removing during foreach would otherwise throw. Returns false when no key matches.
		/// </summary>
		public bool DeleteByKey(string Key2Delete)
		{
			bool bReturn = false;
			foreach (FilterDataContainer fdc in FilterList)
			{
				if (fdc.Key == Key2Delete)
				{
					FilterList.Remove(fdc);
					bReturn = true;
					break;
				}
			}
			return bReturn;
		}

		#endregion
	}

	#endregion

	/// <summary>
	/// Контейнер со всей информацией для фильтрации
	/// </summary>
	[
		XmlInclude(typeof(FilterDataFieldContainer)), 
		XmlInclude(typeof(FilterDataContainer))
	]

	public class FilterDataContainer
	{
		#region ================== Поля класса ==============================

		private string key_ = string.Empty;
		private string name_ = string.Empty;
		private bool readOnly_ = false;
		private bool filterActivated_ = false;

		protected List<FilterDataFieldContainer> filterFieldsList_ = null;

		#endregion

		#region ======================== Свойства =========================================

		/// <summary>
		/// Ключ фильтра
		/// </summary>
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

		/// <summary>
		/// Наименование фильтра
		/// </summary>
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
		/// Запрет редактализации(показывает, возможность удаления в общем случае, 
		/// чтобы например удалять пресеты выбора)
		/// </summary>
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
		/// Свойство, которое отображает в базе активен ли фильтр сейчас или нет
		/// </summary>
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
		/// Лист с элементами фильтра
		/// </summary>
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

		#endregion

		/// <summary>
		/// Метод добавляет элемент контейнера в список контейнеров
		/// </summary>
		/// <param name="Name"></param>
		/// <param name="Checked"></param>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			// fd is built up front but added only when no existing field has this name.
			FilterDataFieldContainer fd = new FilterDataFieldContainer();
			fd.Checked = Checked;
			fd.FieldName = Name;
			fd.XMLValue = XMLData;
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

			bool bReplaced = false;
			// Every entry with a matching name is updated, so duplicates already in the list stay
			// in sync; EnvironmentVariable of an existing entry is left unchanged.
			foreach (FilterDataFieldContainer fdfc in filterFieldsList_)
			{
				if (fdfc.FieldName == Name)
				{
					fdfc.Checked = Checked;
					fdfc.XMLValue = XMLData;
					bReplaced = true;
				}
			}
			if (!bReplaced)
			{
				filterFieldsList_.Add(fd);
			}
		}

		public FilterDataContainer Copy()
		{
			FilterDataContainer fdc = new FilterDataContainer();
			// The copy gets a fresh Guid key so DeleteByKey cannot hit the original, a name with
			// "1" appended (e.g. "My filter" gives "My filter1") and is never marked active.
			fdc.key_ = Guid.NewGuid().ToString();
			fdc.readOnly_ = readOnly_;
			fdc.name_ = name_ + "1";
			fdc.filterActivated_ = false;
			
			fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();
			// A null field list on the source is replaced by an empty one, so Copy also modifies
			// the original.
			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
			foreach (FilterDataFieldContainer fdfc in filterFieldsList_)
			{
				// Fields are cloned one by one so editing the copy's fields does not change the
				// original preset.
				FilterDataFieldContainer fdfcClone = new FilterDataFieldContainer();
				fdfcClone.XMLValue = fdfc.XMLValue;
				fdfcClone.FieldName = fdfc.FieldName;
				fdfcClone.EnvironmentVariable = fdfc.EnvironmentVariable;
				fdfcClone.Checked = fdfc.Checked;
				fdc.filterFieldsList_.Add(fdfcClone);
			}
			return fdc;
		}
	}

	/// <summary>
	/// Класс-контейнер в котором хранятся все наобходимые данные о каждом из полей в фильтре
	/// </summary>
	public class FilterDataFieldContainer
	{
		private string fieldName_;
		private bool checked_;
		private string xmlValue_;
		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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

		public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		}

		public FilterDataFieldContainer()
		{
			// Defaults are empty strings rather than null, so a field created without values still
			// serializes with empty elements.
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}
	}
}
