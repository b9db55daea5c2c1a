using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace BELLERIA.GUI.Win.Journal.journal_viewFDApplication__GENERATED
{
  /// <summary>
  /// Коллекция контейнеров данных фильтра
  /// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
    // One serializer is kept for the process: each new one with a root attribute builds an
    // assembly that is never unloaded.
    private static XmlSerializer serializer_ = null;
    protected List<FilterDataContainer> filterList_ = null;
		public List<FilterDataContainer> FilterList
		{
			get {
        // The getter never returns null: a null assigned through the setter or left by
        // deserialisation is replaced by an empty list.
        if (filterList_ == null)
          filterList_ = new List<FilterDataContainer>();
        
        return filterList_; 
      }
			set { filterList_ = value; }
		}

    private bool isFilterActive_ = false;
    public bool IsFilterActive
    {
      get { return isFilterActive_; }
      set { isFilterActive_ = value; }
    }

		/// <summary>
		/// Загрузить коллекцию настроек из строки
		/// </summary>
		/// <param name="settings">Строка с настройками</param>
		/// <returns>Коллекция настроек или null</returns>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				// The root element name must be the same in LoadSettings and GetSettings, or
				// stored settings no longer deserialise.
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";
        XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				// Null, empty or malformed settings all end in the catch, so callers get null
				// rather than an exception.
				StringReader reader = new StringReader(settings);
				return (FilterDataContainerList)serializer.Deserialize(reader);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Получить настроечную строку из контейнера
		/// </summary>
    /// <returns>Настроечная строка или пустая</returns>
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
			catch (Exception exc)
			{
        // Serialisation failures reach only debug output; callers see an empty string.
        System.Diagnostics.Debug.WriteLine(exc.Message);
				return string.Empty;
			}
		}

    /// <summary>
    /// Удаляет определенный набор данных по ключу
    /// </summary>
    /// <param name="Key2Delete"></param>
    /// <returns>true - удаление успешно</returns>
    public bool DeleteByKey(string Key2Delete)
    {
      bool isDeleted = false;

      // Only the first container with a matching key is removed. The break right after Remove is
      // required, because continuing the foreach over the changed list would throw
      // InvalidOperationException.
      foreach (FilterDataContainer list in FilterList)
      {
        if (list.Key == Key2Delete)
        {
          FilterList.Remove(list);
          isDeleted = true;
          break;
        }
      }

      return isDeleted;
    }
	}

  /// <summary>
  /// Класс контейнера настроек фильтра
  /// </summary>
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
    public FilterDataContainer() {}

    /// <summary>
    /// Уникальный ключ фильтра
    /// </summary>
    private string key_ = string.Empty;
    public string Key
		{
			get { return key_; }
			set { key_ = value; }
		}

    /// <summary>
    /// Имя фильтра
    /// </summary>
    private string name_ = string.Empty;
    public string Name
    {
      get { return name_; }
      set { name_ = value; }
    }

    /// <summary>
    /// Фильтр только для чтения (поставляемый вместе с приложением)
    /// </summary>
    private bool readOnly_ = false;
    public bool ReadOnly
    {
      get { return readOnly_; }
      set { readOnly_ = value; }
    }

    /// <summary>
    /// Признак активности фильтра
    /// </summary>
    private bool filterActivated_ = false;
    public bool FilterActivated
    {
      get { return filterActivated_; }
      set { filterActivated_ = value; }
    }

    /// <summary>
    /// Создает копию фильтра с новым ключом
    /// </summary>
    public FilterDataContainer Copy()
    {
      FilterDataContainer newContainer = new FilterDataContainer();
      // The copy gets a fresh GUID key so it never shares a key with its source. Its name gains
      // "1", so "Main" becomes "Main1", and it starts inactive.
      newContainer.key_ = Guid.NewGuid().ToString();
      newContainer.readOnly_ = readOnly_;
      newContainer.name_ = name_ + "1";
      newContainer.filterActivated_ = false;
      newContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();
      
      // A null field list on the source is replaced with an empty one, so Copy also changes the
      // source.
      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();

      // Fields are copied one by one, so editing the copy leaves the source's fields untouched.
      foreach (FilterDataFieldContainer fieldContainer in filterFieldsList_)
      {
        FilterDataFieldContainer newfieldContainer = new FilterDataFieldContainer();
        newfieldContainer.XMLValue = fieldContainer.XMLValue;
        newfieldContainer.FieldName = fieldContainer.FieldName;
        newfieldContainer.EnvironmentVariable = fieldContainer.EnvironmentVariable;
        newfieldContainer.Checked = fieldContainer.Checked;

        newContainer.filterFieldsList_.Add(newfieldContainer);
      }

      return newContainer;
    }

    /// <summary>
    /// Добавляет или изменяет поля сохраняемого фильтра
    /// </summary>
    /// <param name="Name">Название поляю</param>
    /// <param name="Checked">Признак Checked</param>
    /// <param name="XMLData">Данные поля в виде xml</param>
    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
      // This container is used only when no existing field has this name.
      FilterDataFieldContainer fieldContainer = new FilterDataFieldContainer();
      fieldContainer.Checked = Checked;
      fieldContainer.FieldName = Name;
      fieldContainer.XMLValue = XMLData;

      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();
      bool Finded = false;
      // There is no break, so every field with a matching name is updated. Names compare ordinally
      // and case-sensitively, and EnvironmentVariable is left as it was.
      foreach (FilterDataFieldContainer field in filterFieldsList_)
        if (field.FieldName == Name)
        {
          field.Checked = Checked;
          field.XMLValue = XMLData;
          Finded = true;
        }
      if (!Finded)
      {
        filterFieldsList_.Add(fieldContainer);
      }
    }

    /// <summary>
    /// Контейнер со значениями фильтра, который мы сохраняем
    /// </summary>
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    public List<FilterDataFieldContainer> FilterFieldsList
    {
      // Unlike FilterList, this may return null.
      get { return filterFieldsList_; }
      set { filterFieldsList_ = value; }
    }
  }

  /// <summary>
  /// Класс контейнер для сохранения полей фильтра журнала
  /// </summary>
	public class FilterDataFieldContainer
	{
    public FilterDataFieldContainer()
    {
      // New fields start unchecked, with an empty name and value and no environment variable.
      fieldName_ = string.Empty;
      checked_ = false;
      xmlValue_ = string.Empty;
      environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
    }

    private string fieldName_;
		public string FieldName
		{
			get { return fieldName_; }
			set { fieldName_ = value; }
		}

		private bool checked_;
		public bool Checked
		{
			get { return checked_; }
			set { checked_ = value; }
		}

		private string xmlValue_;
		public string XMLValue
		{
			get { return xmlValue_; }
			set { xmlValue_ = value; }
		}

		private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;
		public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return environmentVariable_; }
			set { environmentVariable_ = value; }
		}
	}
}
