using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Common.Types;




namespace BELLERIA.GUI.Win.Journal.journal_viewPOwner_POBanned_GENERATED
{
/// <summary>
	/// Контейнер, содержащий описание всех фильтров (для данного журнала)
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
		/// Public parameterless constructor required by XmlSerializer.
		/// </summary>
		public FilterDataContainerList()
		{

		}
		/// <summary>
		/// Список фильтров (к-во проекций на описание одного фильтра)
		/// </summary>
		public List<FilterDataContainer> FilterList
		{
			get
			{
				// A null assigned through the setter is replaced by an empty list on the next
				// read, so callers never see null here.
				if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
				return filterList_;
			}
			set
			{
				filterList_ = value;
			}
		}
		protected List<FilterDataContainer> filterList_ = null;

		private bool isFilterActive_ = false;
        /// <summary>
        /// Признак - применяется фильтр в журнале
        /// </summary>
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        /// <summary>
        /// XMLLoadSettings
        /// </summary>
        /// <param name="settings">Формализованное описание</param>
        /// <returns> Объект FilterDataContainerList, полученный из XML</returns>
        public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				XmlRootAttribute xmlRoot = new XmlRootAttribute();
				xmlRoot.ElementName = "CustomRoot";

				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
				StringReader reader = new StringReader(settings);

				return (FilterDataContainerList)serializer.Deserialize(reader);
			}
			catch (Exception)
			{
                
				return null;
			}
		}

		/// <summary>
		/// XMLGetSettings
		/// </summary>
		/// <returns>Формализованное описание объекта FilterDataContainerList</returns>
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xmlRoot = new XmlRootAttribute();
				xmlRoot.ElementName = "CustomRoot";

				XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
				StringWriter backServerLayoutWrite = new StringWriter();
				serializer.Serialize(backServerLayoutWrite, this);
				return backServerLayoutWrite.ToString();
			}
			catch (Exception XMLEx)
			{
                Debug.WriteLine(XMLEx.Message);
				return string.Empty;
			}
		}

        /// <summary>
        /// удаляет фильтр по ключу из списка
        /// </summary>
        /// <param name="Key2Delete">ключ</param>
        /// <returns>Удалось или нет</returns>
        public bool DeleteByKey(string Key2Delete)
        {
            bool res = false;
            foreach (FilterDataContainer item in FilterList)
            {
                if (item.Key == Key2Delete)
                {
                    FilterList.Remove(item);
                    res = true;
                    break;
                }
            }

            return res;
        }
	}

	/// <summary>
	/// Контейнер, содержащий описание одного фильтра
	/// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		/// <summary>
		/// Ключ фильтра (уникальный)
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
		private string key_ = string.Empty;
		
		/// <summary>
		/// Название фильтра(пользовательское)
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
		private string name_ = string.Empty;
		
        /// <summary>
        /// Является ли фильтр нередактируемым?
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
		private bool readOnly_ = false;
		
		/// <summary>
		/// Активен ли фильтр для выдачи в журнал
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
		private bool filterActivated_ = false;
		
		/// <summary>
		/// Список элементов фильтра
		/// </summary>
		public List<FilterDataFieldContainer> FilterFieldsList
		{
			// Can be null until AddOrReplaceField or Copy creates the list.
			get
			{
				return filterFieldsList_;
			}
			set
			{
				filterFieldsList_ = value;
			}
		}
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;

		public FilterDataContainer()
		{

		}
		
		/// <summary>
		/// Добдавить(заменить) новый элемент фильтра
		/// </summary>
		/// <param name="Name">Имя элемента фильтра</param>
		/// <param name="Checked">Активен ли элемент фильтра</param>
		/// <param name="XMLData">Формализованное описание элемента фильтра</param>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			FilterDataFieldContainer container = new FilterDataFieldContainer();
			container.Checked = Checked;
			container.FieldName = Name;
			container.XMLValue = XMLData;

			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

			// Every entry with a matching name is updated, not just the first. The new container
			// is added only when none matched.
			bool find = false;
			foreach (FilterDataFieldContainer item in filterFieldsList_)
			{
				if (item.FieldName == Name)
				{
					item.Checked = Checked;
					item.XMLValue = XMLData;
					find = true;
				}
			}

			if (!find)
			{
				filterFieldsList_.Add(container);
			}
		}

		/// <summary>
		/// Копирует (создает копию) объект фильтра
		/// </summary>
		/// <returns></returns>
		public FilterDataContainer Copy()
		{
			FilterDataContainer result = new FilterDataContainer();
			result.key_ = System.Guid.NewGuid().ToString();
			result.readOnly_ = readOnly_;
			// Example: a filter named "Mine" is copied as "Mine1".
			result.name_ = name_ + "1";
			// A copy always starts inactive, whatever the source's state.
			result.filterActivated_ = false;
			result.filterFieldsList_ = new List<FilterDataFieldContainer>();

			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

			foreach (FilterDataFieldContainer container in filterFieldsList_)
			{
				FilterDataFieldContainer newContainer = new FilterDataFieldContainer();
				
				newContainer.XMLValue = container.XMLValue;
				newContainer.FieldName = container.FieldName;
				newContainer.EnvironmentVariable = container.EnvironmentVariable;
				newContainer.Checked = container.Checked;
				
				result.filterFieldsList_.Add(newContainer);
			}

			return result;
		}

	}


	
	/// <summary>
	/// Описание одного из параметров фильтра
	/// </summary>
	public class FilterDataFieldContainer
	{
		/// <summary>
		/// Defaults give an unchecked field with empty name and XML, and the Unknown environment
		/// variable.
		/// </summary>
		public FilterDataFieldContainer()
		{
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}
		
		/// <summary>
		/// Имя контрола параметра фильтра
		/// </summary>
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
		private string fieldName_;
		
		/// <summary>
		/// Признак - активен(используется) ли данный контрол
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
		private bool checked_;
		
		/// <summary>
		/// Xml-описание данного параметра фильтра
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
		private string xmlValue_;


		/// <summary>
		/// Переменная окружения для данного параметра фильтра
		/// </summary>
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

		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;
    }	
	
}
