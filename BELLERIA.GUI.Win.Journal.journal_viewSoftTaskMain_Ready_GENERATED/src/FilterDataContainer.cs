using System;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Ready_GENERATED
{
	/// <summary>
	/// Класс контейнера фильтра.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
	[System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		#region Детерминанты класса
		/// <summary>
		/// Ключ фильтра.
		/// </summary>
		private string key_ = string.Empty;
		/// <summary>
		/// Имя фильтра.
		/// </summary>
		private string name_ = string.Empty;
		/// <summary>
		/// Признак "только для чтения".
		/// </summary>
		private bool readOnly_ = false;
		/// <summary>
		/// Признак "фильтр включён или нет".
		/// </summary>
		private bool filterActivated_ = false;
		/// <summary>
		/// Коллекция полей фильтра
		/// </summary>
		protected List<FilterDataFieldContainer> filterFieldsList_ = null;
		#endregion Детерминанты класса

		#region Публичные свойства

		/// <summary>
		/// Ключ фильтра.
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = value; }
		}

		/// <summary>
		/// Имя.
		/// </summary>
		public string Name
		{
			get { return name_; }
			set { name_ = value; }
		}

		/// <summary>
		/// Признак "только для чтения".
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly_; }
			set { readOnly_ = value; }
		}

		/// <summary>
		/// Признак "фильтр включён или нет".
		/// </summary>
		public bool FilterActivated
		{
			get { return filterActivated_; }
			set { filterActivated_ = value; }
		}

		/// <summary>
		/// Коллекция полей фильтра
		/// </summary>
		public List<FilterDataFieldContainer> FilterFieldsList
		{
			// Can be null until AddOrReplaceField or Copy creates the list.
			get { return filterFieldsList_; }
			set { filterFieldsList_ = value; }
		}

		#endregion Публичные свойства

		#region Методы класса

		/// <summary>
		/// Метод, добавляющий поле в коллекцию.
		/// </summary>
		/// <param name="Name">Имя поля.</param>
		/// <param name="Checked">Включено(отмечено) поле, или нет.</param>
		/// <param name="XMLData">Строка с данными в ХМЛ формате.</param>
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			FilterDataFieldContainer List = new FilterDataFieldContainer();
			List.Checked = Checked;
			List.FieldName = Name;
			List.XMLValue = XMLData;
			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();
			bool FieldExists = false;
			// There is no break, so every field with the same name is updated. A name not found is
			// appended once.
			foreach (FilterDataFieldContainer Field in filterFieldsList_)
			{
				if (Field.FieldName == Name)
				{
					Field.Checked = Checked;
					Field.XMLValue = XMLData;
					FieldExists = true;
				}
			}
			if (!FieldExists)
			{
				filterFieldsList_.Add(List);
			}
		}

		/// <summary>
		/// Метод, копирующий полезную информацию из фильтра. Используется в том случае, когда текущий фильтр Read Only,
		/// и пользователь хочет создать новый фильтр, но не с нуля,
		/// а сделав copy-paste одного из существующих фильтров.
		/// </summary>
		/// <returns>Фильтр в виде отдельного экземпляра класса.</returns>
		public FilterDataContainer Copy()
		{
			FilterDataContainer fdc = new FilterDataContainer();
			// A copy always gets a new Guid key, so it never collides with the source in
			// DeleteByKey.
			fdc.key_ = Guid.NewGuid().ToString();
			// The copy is always editable, even when the source is read-only.
			fdc.readOnly_ = false;
			// For example, a filter named "Мой" is copied as "Мой1".
			fdc.name_ = name_ + "1";
			// The copy starts inactive even when the source is active.
			fdc.filterActivated_ = false;
			fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();
			// As a side effect, a source with no field list gets an empty one.
			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();
			// Each field is copied into a new object, so editing the copy leaves the source fields
			// unchanged.
			foreach (FilterDataFieldContainer fd in filterFieldsList_)
			{
				FilterDataFieldContainer newFd = new FilterDataFieldContainer();
				newFd.XMLValue = fd.XMLValue;
				newFd.FieldName = fd.FieldName;
				newFd.EnvironmentVariable = fd.EnvironmentVariable;
				newFd.Checked = fd.Checked;
				fdc.filterFieldsList_.Add(newFd);
			}
			return fdc;
		}

		#endregion Методы класса
	}

	/// <summary>
	/// Служебный класс для хранения данных фильтра.
	/// </summary>
	public class FilterDataFieldContainer
	{
		private string fieldName_;

		/// <summary>
		/// Имя поля
		/// </summary>
		public string FieldName
		{
			get { return fieldName_; }
			set { fieldName_ = value; }
		}

		private bool checked_;

		/// <summary>
		/// Включено(отмечено) поле, или нет.
		/// </summary>
		public bool Checked
		{
			get { return checked_; }
			set { checked_ = value; }
		}


		private string xmlValue_;

		/// <summary>
		/// (Ранее) Выбранное значение для включенного поля. 
		/// Данные сериализуются в ХМЛ строку.
		/// Кроме того, есть одно фиксированное значение - 
		/// EnvironmentVariable типа BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.
		/// В этом случае они тоже будут сериализованы в ХМЛ строку
		/// </summary>
		public string XMLValue
		{
			get { return xmlValue_; }
			set { xmlValue_ = value; }
		}

		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

		/// <summary>
		/// Значение EnvironmentVariable типа 
		/// BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType 
		/// для включенного поля. 
		/// Данные сериализуются в ХМЛ строку
		/// </summary>
		public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. Fields missing from the XML
		/// keep these defaults, with EnvironmentVariable as UNDEFINED.
		/// </summary>
		public FilterDataFieldContainer()
		{
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}
	}
}
