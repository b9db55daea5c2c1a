#if !GEN_PROJECT
#pragma warning	disable 1591
#endif

using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Decline_GENERATED
{
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		private string key_ = string.Empty;
		private string name_ = string.Empty;
		private bool readOnly_ = false;
		
		//если фильтр включен то FilterActivated = true
		private bool filterActivated_ = false;

		protected List<FilterDataFieldContainer> filterFieldsList_ = null; //список полей фильтра

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = value; }
		}
		/// <summary>
		/// Название фильтра
		/// </summary>
		public string Name
		{
			get { return name_; }
			set { name_ = value; }
		}
		/// <summary>
		/// Признак, только для чтения (на редактирование)
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly_; }
			set { readOnly_ = value; }
		}
		/// <summary>
		/// Фильтр включен
		/// </summary>
		public bool FilterActivated
		{
			get { return filterActivated_; }
			set { filterActivated_ = value; }
		}
		/// <summary>
		/// Список полей фильтра
		/// </summary>
		public List<FilterDataFieldContainer> FilterFieldsList
		{
			get { return filterFieldsList_; }
			set { filterFieldsList_ = value; }
		}

		//ф-ция добавления поля фильтра, если такое поле уже есть то параметры поля заменяются на новые
		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			//это для добавления в список
			FilterDataFieldContainer filter = new FilterDataFieldContainer();
			filter.Checked = Checked; //значение для чек-бокса
			filter.FieldName = Name; //имя поля 
			filter.XMLValue = XMLData; //XML описание значения данного контрола

			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();

			//фильтр который мы добавляем уже есть в списке
			bool isFound = false;

			//перебираем фильтры в списке и если полученный фильтр == имеющемуся в списке меняем значения
			foreach (FilterDataFieldContainer fdc in filterFieldsList_)
			{
				if ((fdc.FieldName == Name))
				{
					fdc.Checked = Checked;
					fdc.XMLValue = XMLData;
					isFound = true;
				}
			}
			//если не нашли добавляем
			if (!isFound)
			{
				filterFieldsList_.Add(filter);
			}
		}

		//ф-ция сделать копию текущего фильтра
		public FilterDataContainer Copy()
		{
			FilterDataContainer filterCopy = new FilterDataContainer();
			
			filterCopy.key_ = Guid.NewGuid().ToString(); //значения уникального ключа должны быть уникальными, поэтому генерим новое имя
			filterCopy.readOnly_ = this.readOnly_;
			filterCopy.name_ = this.name_ + @"1"; //к имени копии добавляется "1"
			filterCopy.filterActivated_ = false;
			filterCopy.filterFieldsList_ = new List<FilterDataFieldContainer>();

			if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

			foreach (FilterDataFieldContainer filter in filterFieldsList_)
			{
				FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
				fdfc.XMLValue = filter.XMLValue;
				fdfc.FieldName = filter.FieldName;
				fdfc.EnvironmentVariable = filter.EnvironmentVariable;
				fdfc.Checked = filter.Checked;
				filterCopy.filterFieldsList_.Add(fdfc);
			}

			return filterCopy;
		}
	}

	public class FilterDataFieldContainer //выбранное значение для табсека фильтров (имя поля и его чек бокс состояние)
	{
		private string fieldName_; //для каких полей устанавливаем фильтр
		private bool checked_; //значение для чек-бокса(если true то фильтр для данного поля включен)
		private string xmlValue_; //XML свойства контрола

		private BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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

		public BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		}

		public FilterDataFieldContainer()
		{
			fieldName_ = string.Empty;
			checked_ = false;
			xmlValue_ = string.Empty;
			environmentVariable_ = BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
		}
	}
}
