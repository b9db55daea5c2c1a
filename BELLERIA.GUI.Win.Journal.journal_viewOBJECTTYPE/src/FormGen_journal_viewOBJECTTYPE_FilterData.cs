/*
 * Builds and hands out the Windows Forms views of an object-type journal, and holds the
 * XML-serializable saved filter sets that those views use. JournalManager keeps a document manager
 * and a GUI manager. Its JournalParametersContainer getter lazily creates the business-layer
 * journal manager, the layout file names, eleven string-sorted columns bound one to one to the
 * viewOBJECTTYPE source, and the smart filter form, then caches the result. Each form and
 * user-control getter builds a new control and initialises it with this manager or with that
 * cached container. FilterDataContainerList holds named FilterDataContainer entries, each a list
 * of per-field FilterDataFieldContainer values, and turns the whole set into or out of an XML
 * string under a CustomRoot element.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using static BELLERIA.BLL.Common.EnvironmentHelper;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;

#endregion
namespace BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE
	{
		/// <summary>
		/// Both managers must be set, through the constructor or Init, before any getter below
		/// returns a control. manager_ must also be non-null before the parameters container is
		/// first read, because its layout paths come from manager_.SessionInfo.
		/// </summary>
		public class JournalManager : IGUIJournalManager
		{
			#region Properties
			/// <summary>
			/// Unlike Init, these setters accept null, and a null value makes every form and
			/// control getter return null.
			/// </summary>
			public IDocumentManager Manager { get { return manager_; } set { manager_= value; } }
			public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_= value; } }
			public string DocumentType { get { return documentType_; } }
			public string CallerID { 
				get { return callerID_; } 
				set 
					{ 
						// The ID is stored before the check below so that a first-time build of
						// the container picks it up.
						callerID_= value; 

						// On first use, reading JournalParametersContainer here builds the
						// container with the new callerID_. Its CodeName then already ends with
						// "_" + callerID_, so the block is skipped. Only a later change of ID
						// rebuilds both layout helpers and repoints the settings files. For
						// example, ID "A" followed by "B" turns CodeName from ..._GENERATED_A into
						// ..._GENERATED_B.
						if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
						{
							this.JournalParametersContainer.CodeName = "journal_viewOBJECTTYPE__GENERATED_" + callerID_;
							this.layoutHelper_ = null;
							this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewOBJECTTYPE__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
							this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewOBJECTTYPE__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

							// The journal layout supplies both the settings file and the
							// extra-properties file used as the filter file. The filter-data
							// layout supplies the saved filter data file.
							journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
							journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
							journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;
						}
					} 
			}
			/// <summary>
			/// Built once and then cached. A later caller-ID change only updates the code name and
			/// file names through the CallerID setter. Columns, permissions, the source and the
			/// filter form stay as first built.
			/// </summary>
			public IFDJournalParametersContainer JournalParametersContainer
				{
					get
					{
						if (journalParametersContainer_ != null)
							return journalParametersContainer_;
				
						// Layout names are keyed by the callerID_ current at this moment; an ID
						// set afterwards is handled by the CallerID setter instead.
						this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewOBJECTTYPE__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
						this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewOBJECTTYPE__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				
						//Ресурсы для формы журнала. Текст для поиска папки с текстовыми шаблонами.
						System.ComponentModel.ComponentResourceManager localizableResources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
						string sGeneratorTextTemplateString = string.Empty;
						sGeneratorTextTemplateString = "OBJECTTYPE";

						//Менеджер журнала.
						BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewOBJECTTYPE.JournalManager(manager_);
				
						// BLLJournalManager is assigned only here, so JournalUserControl hands
						// null to its control until this getter has run once.
						journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

						((IFDJournalPermissions) journalParametersContainer_).AllowAdd = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowOpen = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowEdit = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowDelete = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowAction = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowFilter = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowReport = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowSearch = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowSettings = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowDrop = false;
						((IFDJournalPermissions) journalParametersContainer_).AllowRefresh = false;

						// Every permission set just above is false, from add through refresh, so
						// the container reports no journal action as allowed.
						journalParametersContainer_.CodeName = "journal_viewOBJECTTYPE__GENERATED_" + callerID_;
						journalParametersContainer_.JournalName = "Тип объекта (документа)";
						journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
						journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
						journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

						//Объявление колонок и настройка параметров журнала. 
						string localizableColumnHeaderText = string.Empty;

						// "Представление для выбора"
						try
						{
							// Any lookup failure is swallowed, and an empty or whitespace result
							// falls back to the Russian header.
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_ChooseView.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Представление для выбора";}
						}
						catch
						{
						}
						// The key ChooseView is the same name that AddViewColumn later binds to a
						// source field, so the column list and the binding list must stay in step.
						journalParametersContainer_.AddJournalColumn("ChooseView", "Представление для выбора", ColumnSortType.AsString, true, false, string.Empty);

						// "Тип репликации"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_ReplicaType.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Тип репликации";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("ReplicaType", "Тип репликации", ColumnSortType.AsString, true, false, string.Empty);

						// "Приложение"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_Package.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Приложение";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("Package", "Приложение", ColumnSortType.AsString, true, false, string.Empty);

						// "Название"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_Caption.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Название";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("Caption", "Название", ColumnSortType.AsString, true, false, string.Empty);

						// "Вести журнал изменений"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_IsJournalChange.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Вести журнал изменений";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("IsJournalChange", "Вести журнал изменений", ColumnSortType.AsString, true, false, string.Empty);

						// "Отображать при выборе ссылки"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_AllowRefToObject.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Отображать при выборе ссылки";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("AllowRefToObject", "Отображать при выборе ссылки", ColumnSortType.AsString, true, false, string.Empty);

						// "Отображать при поиске"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_AllowSearch.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Отображать при поиске";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("AllowSearch", "Отображать при поиске", ColumnSortType.AsString, true, false, string.Empty);

						// "Код"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_Name.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Код";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("Name", "Код", ColumnSortType.AsString, true, false, string.Empty);

						// "Шаблон для краткого отображения"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_shablonBrief.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Шаблон для краткого отображения";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("shablonBrief", "Шаблон для краткого отображения", ColumnSortType.AsString, true, false, string.Empty);

						// "Допускается только один объект"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_IsSingleInstance.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Допускается только один объект";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("IsSingleInstance", "Допускается только один объект", ColumnSortType.AsString, true, false, string.Empty);

						// "Описание"
						try
						{
							localizableColumnHeaderText = localizableResources.GetString("journal_viewOBJECTTYPE__GENERATED_TheComment.HeaderText");
							if (string.IsNullOrWhiteSpace(localizableColumnHeaderText)) {localizableColumnHeaderText="Описание";}
						}
						catch
						{
						}
						journalParametersContainer_.AddJournalColumn("TheComment", "Описание", ColumnSortType.AsString, true, false, string.Empty);
				
						//Объявление источников колонок
						IFDFilter journalFilter_ = null;
						// A single source, declared with a null filter, feeds every view column
						// bound below.
						journalParametersContainer_.AddSource("viewOBJECTTYPE", journalFilter_);

						//Объявление представления данных и привязки к источнику
						journalParametersContainer_.AddViewColumn("ChooseView", "viewOBJECTTYPE", "ChooseView");
						journalParametersContainer_.AddViewColumn("ReplicaType", "viewOBJECTTYPE", "ReplicaType");
						journalParametersContainer_.AddViewColumn("Package", "viewOBJECTTYPE", "Package");
						journalParametersContainer_.AddViewColumn("Caption", "viewOBJECTTYPE", "Caption");
						journalParametersContainer_.AddViewColumn("IsJournalChange", "viewOBJECTTYPE", "IsJournalChange");
						journalParametersContainer_.AddViewColumn("AllowRefToObject", "viewOBJECTTYPE", "AllowRefToObject");
						journalParametersContainer_.AddViewColumn("AllowSearch", "viewOBJECTTYPE", "AllowSearch");
						journalParametersContainer_.AddViewColumn("Name", "viewOBJECTTYPE", "Name");
						journalParametersContainer_.AddViewColumn("shablonBrief", "viewOBJECTTYPE", "shablonBrief");
						journalParametersContainer_.AddViewColumn("IsSingleInstance", "viewOBJECTTYPE", "IsSingleInstance");
						journalParametersContainer_.AddViewColumn("TheComment", "viewOBJECTTYPE", "TheComment");
				
						//Форма "умного" фильтра
						JournalFilter journalFilter = new JournalFilter();
						// Init receives the finished container, so all columns and the source are
						// already in place when it runs.
						journalFilter.Init(journalParametersContainer_);
					
						journalParametersContainer_.FilterForm = journalFilter;

						return journalParametersContainer_;
					}
				}
			#endregion
			#region Protected data
			/// <summary>
			/// Cache filled by the JournalParametersContainer getter; it stays null until that
			/// getter is first read.
			/// </summary>
			protected IFDJournalParametersContainer journalParametersContainer_ = null;
			protected IDocumentManager manager_ = null;
			protected IGUIManager guiManager_ = null;
			protected string documentType_ = string.Empty;
			protected string callerID_ = string.Empty;
			/// <summary>
			/// Rebuilt on each caller-ID change so that file names follow the current ID.
			/// </summary>
			protected LayoutHelper layoutHelper_ = null;
			protected LayoutHelper layoutHelper_FilterData_ = null;	
			/// <summary>
			/// Set by the JournalParametersContainer getter and passed on to each
			/// JournalUserControl.
			/// </summary>
			protected IBLLJournalManager BLLJournalManager = null;
			#endregion
			#region Methods
			/// <summary>
			/// Stores both managers as given, with no null check.
			/// </summary>
			public JournalManager(IDocumentManager manager, IGUIManager guiManager)
				{
					manager_ = manager;
					guiManager_ = guiManager;
				}
			/// <summary>
			/// Returns false and leaves the current managers untouched when either argument is
			/// null; otherwise it replaces both. A container already cached with the old manager is
			/// kept as it is.
			/// </summary>
			public bool Init(IDocumentManager manager, IGUIManager guiManager)
				{
					if (manager == null || guiManager == null)
						return false;

					manager_ = manager;
					guiManager_ = guiManager;

					return true;
				}
			/// <summary>Отображает журнал в качестве формы</summary>
			public void JournalFormShow()
				{
					// Returns silently when a manager is missing; JournalForm would return null in
					// that case and ShowDialog would then fail.
					if (manager_ == null || guiManager_ == null)
						return;
			
					Form frmForm = this.JournalForm;
					// Shown modally, so the call blocks until the dialog closes.
					frmForm.ShowDialog();
				}
			public Form JournalForm
				{
					get
					{
						if (manager_ == null || guiManager_ == null)
							return null;
					
						// A new form is created on every read and initialised with this manager.
						JournalForm frmForm = new JournalForm();
						frmForm.Init(this);
			
						return frmForm;
					}
				}
			/// <summary>Возвращает журнал </summary>
			public UserControl JournalUserControl
				{
					get
					{
						if (manager_ == null || guiManager_ == null)
							return null;
					
						// A new control is created on every read. It gets whatever
						// BLLJournalManager holds at this moment.
						JournalUserControl frmForm = new JournalUserControl();
						frmForm.Init(this,BLLJournalManager);
						return frmForm;
					}
				}
			/// <summary>Отображает форму умного фильтра обычным способом</summary>
			public DialogResult JournalFilterFormShow()
				{
					// Abort signals that no dialog was shown because a manager is missing.
					if (manager_ == null || guiManager_ == null)
						return DialogResult.Abort;

					Form frmFilterForm = this.JournalFilterForm;
					return frmFilterForm.ShowDialog();
				}
			public Form JournalFilterForm
				{
					get
					{
						if (manager_ == null || guiManager_ == null)
							return null;
					
						JournalFilterForm frmFilterForm = new JournalFilterForm();
						// Reading JournalParametersContainer here builds the cached container on
						// first use.
						frmFilterForm.Init(this.JournalParametersContainer);
			
						return frmFilterForm;
					}
				}
			/// <summary>Отображает фильтр в формате UserControl</summary>
			public UserControl JournalFilterUserControl
				{
					get
					{
						if (manager_ == null || guiManager_ == null)
							return null;
					
						JournalFilterUserControl frmFilterForm = new JournalFilterUserControl();
						// Shares the same cached container as JournalFilterForm, so both views
						// work on one set of columns and files.
						frmFilterForm.Init(this.JournalParametersContainer);
			
						return frmFilterForm;
					}
				}
			/// <summary>Предоставляет ресурсный менеджер для формирования и автоопределения локализованных заголовков</summary>
			public System.Resources.ResourceManager JournalResourceManager
				{
					get
					{
						return Properties.Resources.ResourceManager;
					}
				}
			#endregion
		}
		/// <summary>Класс для более удобного управления полями, по которым выполняется фильтрация</summary>
		[XmlInclude(typeof(FilterDataFieldContainer))]
		[XmlInclude(typeof(FilterDataContainer))]
		[XmlInclude(typeof(FilterDataContainerList))]
		public class FilterDataContainerList
			{
				// One serializer is kept for the process: each new one with a root attribute builds an
				// assembly that is never unloaded.
				private static XmlSerializer serializer_ = null;
				#region Properties
				/// <summary>
				/// Never returns null: a missing list, including one set to null, is replaced by an
				/// empty list on read.
				/// </summary>
				public List<FilterDataContainer> FilterList
					{
						get
							{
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
				#endregion
				#region Protected data
				protected List<FilterDataContainer> filterList_ = null;
				#endregion
				#region Private data
				private bool isFilterActive_ = false;															// Активирован ли фильтр или нет
				#endregion
				#region Methods for class
				/// <summary>
				/// Reads a list from an XML string whose root element is CustomRoot. Any failure,
				/// such as malformed XML or a null argument rejected by StringReader, yields null
				/// rather than an exception.
				/// </summary>
				public static FilterDataContainerList LoadSettings(string settings)
					{
						try
							{
								XmlRootAttribute xRoot = new XmlRootAttribute();
								xRoot.ElementName = "CustomRoot";

								// The first call in the process creates the shared serializer.
								// LoadSettings and GetSettings use the same CustomRoot root, so
								// text written by one reads back in the other.
								XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

								StringReader srSettings = new StringReader(settings);
								return (FilterDataContainerList)serializer.Deserialize(srSettings);
							}
						catch (Exception)
							{
								return null;
							}
					}
				/// <summary>
				/// Serialises this list, including IsFilterActive and every FilterDataContainer
				/// with its fields, to XML. On failure it writes the message to debug output and
				/// returns an empty string.
				/// </summary>
				public string GetSettings()
					{
						try
							{

								XmlRootAttribute xRoot = new XmlRootAttribute();
								xRoot.ElementName = "CustomRoot";

								XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

								StringWriter swSettings = new StringWriter();
								serializer.Serialize(swSettings, this);

								return swSettings.ToString();

							}
						catch (Exception exc)
							{
								System.Diagnostics.Debug.WriteLine(exc.Message);

								return string.Empty;
							}
					}
				public bool DeleteByKey(string Key2Delete)
					{
						bool b = false;
						// Removes only the first entry whose Key matches. The break after Remove
						// is required, because continuing a foreach over a modified List throws.
						// Returns false when nothing matches, for example on an empty list.
						foreach(FilterDataContainer fdcTemp in FilterList)
							{
								if (fdcTemp.Key == Key2Delete)
								{
									FilterList.Remove(fdcTemp);
									b = true;
									break;
								}
							}
						return b;
					}
				#endregion
			}
		/// <summary>Один источник данных для фильтра. Набор этих контейнеров хранится в FilterDataContainerList</summary>
		[XmlInclude(typeof(FilterDataFieldContainer))]
		[XmlInclude(typeof(FilterDataContainer))]
		public class FilterDataContainer
			{
				#region Private data
				private string key_ = string.Empty;												// Ключ для интегрирования настроек в контейнер настроек
				private string name_ = string.Empty;											// Имя для записи в настройки (пользовательское)
				private bool readOnly_ = false;													// Установлен флаг "только для чтения" или нет
				private bool filterActivated_ = false;											// Активен ли фильтр или нет
				#endregion
				#region Protected data
				/// <summary>
				/// Unlike FilterList, this list has no lazy creation and can be null;
				/// AddOrReplaceField and Copy create it when needed.
				/// </summary>
				protected List<FilterDataFieldContainer> filterFieldsList_ = null;			// Список параметров из каждого контрола
				#endregion
				#region Properties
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
				#region Methods
				// Добавление или замена контейнера с данными о фильтре. Если контейнер еще не создан, то он будет инициализирован
				public void AddOrReplaceField(string Name, bool Checked, string XMLData)
					{
						// Создание нового контейнера
						FilterDataFieldContainer fdcTemp = new FilterDataFieldContainer();
						fdcTemp.Checked = Checked;
						fdcTemp.FieldName = Name;
						fdcTemp.XMLValue = XMLData;

						// Если коллекция не создана, то создаем ее
						if (filterFieldsList_ == null)
							filterFieldsList_ = new List<FilterDataFieldContainer>();

						// Заменяем только те контейнеры с данными, которые уже присутствуют, флаг замены
						bool b = false;
						// Every entry with the same FieldName is updated, not just the first, and
						// its EnvironmentVariable is left as it was. For example, with fields A
						// and B, a call for B changes B in place, while a call for C appends a new
						// entry.
						foreach(FilterDataFieldContainer fdcTempWork in filterFieldsList_)
							{
								if (fdcTempWork.FieldName == Name)
									{
										// Заменяем нужный контейнер данными для фильтра
										fdcTempWork.Checked = Checked;
										fdcTempWork.XMLValue = XMLData;
										
										// Замена выполнена
										b = true;
									}
							}
						// Если заменить контейнер не удалось, то значит, что контейнер новый для такого фильтра
						if (!b)
							{
								// Appended only when no name matched, so this method never adds a
								// second entry for a name already present.
								filterFieldsList_.Add(fdcTemp);
							}
					}
				// Копирование выбранного фильтра (по умолчанию создание его же имени с единицей на конце)
				public FilterDataContainer Copy()
					{
						FilterDataContainer fdcTemp = new FilterDataContainer();
						// A fresh GUID key keeps the copy distinct from its source for
						// DeleteByKey.
						fdcTemp.key_ = System.Guid.NewGuid().ToString();
						fdcTemp.readOnly_ = readOnly_;
						// For example, the name "Default" becomes "Default1", and copying that
						// copy gives "Default11".
						fdcTemp.name_ = name_ + "1";
						// The copy always starts inactive, whatever the state of the source.
						fdcTemp.filterActivated_ = false;

						// Новый список данных в новом объекте
						fdcTemp.filterFieldsList_ = new List<FilterDataFieldContainer>();

						// When the source list was null it is created here, so Copy can change the
						// source as well as return the copy.
						if (filterFieldsList_ == null)
							filterFieldsList_ = new List<FilterDataFieldContainer>();

						foreach (FilterDataFieldContainer fdcTempWork in filterFieldsList_)
							{
								// Each field is copied into a new object, so later edits to the
								// copy's fields leave the source's fields untouched.
								FilterDataFieldContainer fdcDataCopy = new FilterDataFieldContainer();
								fdcDataCopy.XMLValue = fdcTempWork.XMLValue;
								fdcDataCopy.FieldName = fdcTempWork.FieldName;
								fdcDataCopy.EnvironmentVariable = fdcTempWork.EnvironmentVariable;
								fdcDataCopy.Checked = fdcTempWork.Checked;

								fdcTemp.filterFieldsList_.Add(fdcDataCopy);
							}

						return fdcTemp;
					}
				#endregion
			}
		/// <summary>Сам контейнер с данными для одного поля фильтра, сериализуется через XmlSerializer</summary>
		public class FilterDataFieldContainer
			{
				private string fieldName_;
				private bool checked_;
				private string xmlValue_;
				private EnvironmentVariableType environmentVariable_;	// Установленная переменная окружения, если она есть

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
				public EnvironmentVariableType EnvironmentVariable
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

				/// <summary>
				/// Gives every field a non-null default, so a fresh entry has empty strings and
				/// EnvironmentVariableType.Empty rather than nulls.
				/// </summary>
				public FilterDataFieldContainer()
					{
						fieldName_ = string.Empty;
						checked_ = false;
						xmlValue_ = string.Empty;
						environmentVariable_ = EnvironmentVariableType.Empty;
					}
			}        
	}
