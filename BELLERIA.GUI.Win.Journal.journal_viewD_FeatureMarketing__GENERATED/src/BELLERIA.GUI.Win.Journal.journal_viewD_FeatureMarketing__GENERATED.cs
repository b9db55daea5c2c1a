/*
 * Builds and serves the "Feature Marketing" journal, which reads the CustomerQuote field of the
 * viewD_FeatureMarketing source, and keeps the saved filter profiles for that journal.
 * JournalManager creates the journal parameter container lazily on first read of
 * JournalParametersContainer; that read also creates the BLL journal manager, the layout helpers
 * and the filter form. The forms and user controls it returns are new instances on each access and
 * are initialised from this manager or its container. The CallerID setter renames the container's
 * code name and settings files per caller. FilterDataContainerList, FilterDataContainer and
 * FilterDataFieldContainer form the XML-serialised tree of filter profiles and their field values.
 */
using System;
using BELLERIA.BLL.Common;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.CSharp;
using System.Resources;
using System.Xml.Serialization;

using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_FeatureMarketing__GENERATED
{
    /// <summary>
    /// Содержит свойства и методы для управления работой журнала
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Cached container, created on the first read of JournalParametersContainer and returned
        /// unchanged afterwards.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        
        protected BLL.IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = String.Empty;
        /// <summary>
        /// Suffix of the journal code name and of the layout file names, so each calling component
        /// gets its own settings files.
        /// </summary>
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Both helpers are created from the same code name; layoutHelper_ supplies the settings
        /// and extra-properties files, and layoutHelper_FilterData_ supplies the filter-data file.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;


        /// <summary>
        /// Менеджер документа, к которому привязан журнал
        /// </summary>
        public BLL.IDocumentManager Manager
        {
            get
            {
                return this.manager_;
            }
            set
            {
                this.manager_ = value;
            }
        }

        /// <summary>
        /// Ссылка на основной GUI менеджер
        /// </summary>
        public IGUIManager GUIManager
        {
            get
            {
                return this.guiManager_;
            }
            set
            {
                this.guiManager_ = value;
            }
        }

        /// <summary>
        /// Тип документа, в рамках которого создается журнал
        /// </summary>
        public string DocumentType
        {
            get
            {
                return this.documentType_;
            }
        }
        
        /// <summary>
        /// Идентификатор вызывающего компонента
        /// </summary>
        public string CallerID
        {
            get
            {
                return this.callerID_;
            }
            set
            {
                // Reading JournalParametersContainer below builds the container on first use, and
                // the code name then already ends with "_" + callerID_, so the rebuild is skipped;
                // it runs only when the caller ID changes after the container exists. manager_
                // must be set, because the rebuild reads manager_.SessionInfo.PathLayouts.
                callerID_ = value;
                // если меняем параметры контейнера только для опр.случая
                if (!((BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
                {
                    ((BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName =
                         "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_;

                    //В случае смены кода - мы должны менять и пути к лейаутам
                    layoutHelper_ = null;
                    // The layout files are named after the code name, so a new caller ID needs new
                    // helpers. For example, callerID "Sales" gives code name
                    // "journal_viewD_FeatureMarketing__GENERATED_Sales", and the three settings
                    // paths below follow it.
                    layoutHelper_ =
                        new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, 
                        "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_, string.Empty,
                         string.Empty, this.manager_.SessionInfo.PathLayouts);

                    // The filter-data helper must be rebuilt too, or SettingsFilterDataFile would
                    // still point at the previous caller's file.
                    layoutHelper_FilterData_ =
                        new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, 
                        "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_, string.Empty,
                         string.Empty, this.manager_.SessionInfo.PathLayouts);
                    
                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFile =
                        layoutHelper_.FileName;
                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterFile =
                        layoutHelper_.FileNameExtraProperties;
                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterDataFile =
                        layoutHelper_FilterData_.FileName;

                }
            }
        }

        /// <summary>
        /// Интерфейс "Контейнер параметров журнала"
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Later reads return this same instance, so settings changed by CallerID or by the
                // forms persist across reads.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                else
                {
                    // The helpers are built before the container because their file names are
                    // copied into it further down; manager_ must be non-null here.
                    layoutHelper_ =
                            new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal,
                                "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_, string.Empty,
                                 string.Empty, this.manager_.SessionInfo.PathLayouts);

                    layoutHelper_FilterData_ =
                        new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData,
                        "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_, string.Empty,
                         string.Empty, this.manager_.SessionInfo.PathLayouts);

                    ComponentResourceManager resources =
                        new ComponentResourceManager(typeof(JournalUserControl));

                    string postFix = String.Empty;

                    postFix = "D_FeatureMarketing";

                    // This is the only place BLLJournalManager is assigned, and the container
                    // below is built from its parameters.
                    BLLJournalManager = new BLL.Journal.journal_viewD_FeatureMarketing__GENERATED.JournalManager(manager_);
                    

                    // The wrapper combines the BLL parameters with the GUI manager; the permission
                    // and naming casts below assume it implements IFDJournalPermissions and
                    // IFDBLLJournalParametersContainer.
                    journalParametersContainer_ =
                        new FDJournalParametersContainerEx(
                            this.BLLJournalManager.JournalParametersContainer, guiManager_);

                    //Выключаем все, что связано с документом

                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowAdd = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowOpen = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowEdit = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowDelete = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowAction = false;
                    

                    //Выключаем все, что связано с журналом
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowFilter = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowReport = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowSearch = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowSettings = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowDrop = false;
                    ((BELLERIA.BLL.IFDJournalPermissions)(this.journalParametersContainer_)).AllowRefresh = false;

                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).CodeName =
                        "journal_viewD_FeatureMarketing__GENERATED" + "_" + callerID_;

                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).JournalName =
                        "Feature Marketing"; 

                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFile =
                        layoutHelper_.FileName;
                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterFile =
                        layoutHelper_.FileNameExtraProperties;
                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterDataFile =
                        layoutHelper_FilterData_.FileName;
                    // Заполняем наименования
                

                    string header = String.Empty;
					try
					{
							header =resources.GetString("journal_viewD_FeatureMarketing__GENERATED_CustomerQuote.HeaderText");
						    if (String.IsNullOrWhiteSpace(header))
                                header = "Customer quote";
					}
					catch
					{	
					}
					

                    ((BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).AddJournalColumn(
                        "CustomerQuote", "Customer quote", 
                         BLL.ColumnSortType.AsString, true, false, string.Empty);
                    
                    
                    //!!! Добавление источников данных
                    IFDFilter FDFilter_Dummy = null;

                    ((BLL.IFDBLLJournalParametersContainer)(journalParametersContainer_)).AddSource(
                        "viewD_FeatureMarketing", FDFilter_Dummy);
                    
                    //Добавляем к источникам данных выводимые колонки
                    
                    ((BLL.IFDBLLJournalParametersContainer)(journalParametersContainer_)).AddViewColumn(
                        "CustomerQuote", "viewD_FeatureMarketing", "CustomerQuote");
                    


                    //Объект формы фильтра журнала
                    JournalFilter jFilter = new JournalFilter();
                    // The filter form is initialised with the finished container after all columns
                    // and sources are added, so it sees the full column set.
                    jFilter.Init(this.journalParametersContainer_);

                    // The container keeps the filter form, and anything later reading FilterForm
                    // gets this instance.
                    this.journalParametersContainer_.FilterForm = jFilter;
                    

                    // Every other read of this property returns this same cached container.
                    return journalParametersContainer_;


                }
            }
        }

        #region Конструкторы

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="manager">Менеджер документа</param>
        /// <param name="guiManager">Ссылка на основной GUI менеджер</param>
        public JournalManager(BLL.IDocumentManager manager, IGUIManager guiManager)
        {
            // Задаем менеджер
            this.manager_ = manager;
            // Unlike Init, the constructor accepts null managers; the form and control accessors
            // then return null or Abort.
            this.guiManager_ = guiManager;
        }

        #endregion

        #region Методы

        /// <summary>
        /// Выполняет инициализацию менеджера параметрами
        /// </summary>
        /// <param name="manager">Менеджер документа</param>
        /// <param name="guiManager">Ссылка на основной GUI менеджер</param>
        /// <returns>В случае успешной инициализации – true, иначе – false</returns>
        public bool Init(BLL.IDocumentManager manager, IGUIManager guiManager)
        {
            // Если параметры переданы неправильно
            if ((manager == null) || (guiManager == null)) return false;

            // Задаем менеджер
            this.manager_ = manager;
            // Both references are replaced together only after both pass the null check, so a
            // failed call leaves the previous pair intact.
            this.guiManager_ = guiManager;

            // The result only reports the null check; nothing else is validated.
            return true;
        }

        /// <summary>
        /// Показывает форму журнала в модальном режиме
        /// </summary>
        public void JournalFormShow()
        {
            // With either manager missing, the method does nothing and shows nothing.
            if ((this.manager_ == null) || (this.guiManager_ == null)) return;
            // The property creates a fresh form, so each call opens a new dialog.
            Form journalForm = this.JournalForm;

            // Blocks until the user closes the modal journal form; the dialog result is discarded.
            journalForm.ShowDialog();
        }

        /// <summary>
        /// Возвращает форму журнала
        /// </summary>
        public Form JournalForm
        {
            get
            {
                // The null return matches the other accessors; callers must check it before use.
                if ((this.manager_ == null) || (this.guiManager_ == null)) return null;
                //Создаем объект формы журнала
                JournalForm jf = new JournalForm();

                // The form receives the whole manager and takes what it needs from its properties.
                jf.Init(this);

                return jf;
            }
        }

        /// <summary>
        /// Возвращает User Control журнала
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                // Each access returns a new control, so a host that keeps one should cache it.
                if ((this.manager_ == null) || (this.guiManager_ == null)) return null;
                //Создаем объект формы журнала
                JournalUserControl juc = new JournalUserControl();

                // BLLJournalManager is null until JournalParametersContainer has been read once,
                // so read that property first if the control needs the BLL manager.
                juc.Init(this, BLLJournalManager);

                return juc;
            }
        }

        #region Фильтр журнала

        /// <summary>
        /// Показывает форму настройки фильтра в модальном режиме
        /// </summary>
        /// <returns>Результат выполнения метода в виде перечисления DialogResult</returns>
        public DialogResult JournalFilterFormShow()
        {
            // Проверяем на null менеджеры 
            if ((this.manager_ == null) || (this.guiManager_ == null))
                return DialogResult.Abort;

            // The managers were checked above, so this property returns a form and not null.
            Form filterForm = this.JournalFilterForm;

            // Returns the user's dialog result; Abort is used only for the missing-manager case
            // above.
            return filterForm.ShowDialog();
        }

        /// <summary>
        /// Возвращает форму настройки фильтра
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                // Проверяем на null менеджеры 
                if ((this.manager_ == null) || (this.guiManager_ == null))
                    return null;

                //Создаем объект формы журнала
                JournalFilterForm ff = new JournalFilterForm();

                // Reading JournalParametersContainer here builds the container if it does not
                // exist yet, which also sets BLLJournalManager.
                ff.Init(this.JournalParametersContainer);

                return ff;
            }
        }

        /// <summary>
        /// Возвращает User Control фильтра журнала
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if ((this.manager_ == null) || (this.guiManager_ == null)) return null;

                //Создаем объект формы журнала
                JournalFilterUserControl jfUC = new JournalFilterUserControl();

                // Shares the cached container with the other forms, so filter edits made in the
                // control are seen by them.
                jfUC.Init(this.JournalParametersContainer);

                return jfUC;
            }
        }

        #endregion
        #endregion

        #region Вспомогательные компоненты

        /// <summary>
        /// Assigned only by the JournalParametersContainer getter and passed to each new
        /// JournalUserControl.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        public ResourceManager JournalResourceManager
        {
            get
            {
                // Returns the project's resource manager, not the JournalUserControl resources
                // used for column headers.
                return Properties.Resources.ResourceManager;
            }
        }


        #endregion
    }

}








namespace BELLERIA.GUI.Win.Journal.journal_viewD_FeatureMarketing__GENERATED
{
    /// <summary>
    /// Класс контейнера для списка параметров фильтра с описанием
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
        /// Kept null until first access; the getter creates it, so FilterList does not return null.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;

        public List<FilterDataContainer> FilterList
        {
            get
            {
                // If the setter assigns null, the next read replaces it with a fresh empty list.
                if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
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


        /// <summary>
        /// Parses XML produced by GetSettings, whose root element is CustomRoot, back into a
        /// profile list.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                // The root name must match the one in GetSettings, or deserialising fails and null
                // is returned.
                XmlRootAttribute xRootC = new XmlRootAttribute();
                xRootC.ElementName = "CustomRoot";
                // The root attribute is used only when the shared serializer is first created;
                // later calls reuse that serializer.
                XmlSerializer xSerialC = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRootC));

                // A null settings string makes the StringReader throw, and the catch turns that
                // into null.
                StringReader tw = new StringReader(settings);
                return (FilterDataContainerList)xSerialC.Deserialize(tw);

            }
            catch (Exception)
            {
                // Any failure, including malformed XML or a wrong root element, gives null, so
                // callers must handle a missing list.
                return null;
            }
        }

        /// <summary>
        /// Serialises this list with root CustomRoot, so the text can be read back by LoadSettings.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                //Создаем объект сериалайзера XML
                XmlRootAttribute xRootC = new XmlRootAttribute();
                xRootC.ElementName = "CustomRoot";
                XmlSerializer xSerialC = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRootC));
                StringWriter tw = new StringWriter();

                // The XmlInclude attributes on this class let the serializer handle the nested
                // profile and field types.
                xSerialC.Serialize(tw, this);
                return tw.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // On failure the error is written only to debug output and callers receive an
                // empty string, not null.
                return String.Empty;
            }
        }

        /// <summary>
        /// Delete filter from the list of filters by its key
        /// </summary>
        /// <param name="Key2Delete">filter key</param>
        /// <returns>sucsess code</returns>
        public bool DeleteByKey(string Key2Delete)
        {
            // False means no profile had the key; the list is then left unchanged.
            bool ret = false;
            // Keys are compared with ordinal string equality, so case must match exactly.
            foreach (FilterDataContainer fdc in this.FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    // Only the first matching profile is removed.
                    FilterList.Remove(fdc);
                    ret = true;
                    // Leaving the loop right after Remove is required, because continuing a
                    // foreach over a modified List throws InvalidOperationException.
                    break;
                }
            }

            return ret;
        }
    }

 
}







namespace BELLERIA.GUI.Win.Journal.journal_viewD_FeatureMarketing__GENERATED
{
    using static BELLERIA.BLL.Common.EnvironmentHelper;

    /// <summary>
    /// Класс представляет собой контейнер с одним профилем фильтра
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        /// <summary>
        /// Unlike FilterDataContainerList.FilterList, this list is not created on read and can be
        /// null until a field is added or a list is assigned.
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        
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

        /// <summary>
        /// Can return null; AddOrReplaceField and Copy create the list when it is missing.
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

        /// <summary>
        /// Keeps one entry per field name. For example, adding "CustomerQuote" twice updates the
        /// first entry's Checked and XMLValue instead of adding a second entry.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            // Built in advance but added only when no entry has this name; a new entry gets
            // EnvironmentVariable None from its constructor.
            FilterDataFieldContainer filterFieldContainer = new FilterDataFieldContainer();
            filterFieldContainer.Checked = Checked;
            filterFieldContainer.FieldName = Name;
            filterFieldContainer.XMLValue = XMLData;

            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool isFound = false;

            // The loop does not stop at the first match, so if duplicates were loaded from XML,
            // every entry with the name is updated.
            foreach (FilterDataFieldContainer fieldContainer in filterFieldsList_)
            {
                if (fieldContainer.FieldName == Name)
                {
                    // An existing entry keeps its EnvironmentVariable; only Checked and XMLValue
                    // are replaced.
                    fieldContainer.Checked = Checked;
                    fieldContainer.XMLValue = XMLData;
                    isFound = true;
                }
            }

            if (!(isFound))
            {
                filterFieldsList_.Add(filterFieldContainer);
            }

        }

        /// <summary>
        /// Returns a separate profile whose field list and field objects are new, so editing the
        /// copy leaves this profile unchanged.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer tmpFilterDataContainer = new FilterDataContainer();
            // A new GUID key keeps the copy from clashing with the source in DeleteByKey and other
            // key lookups.
            tmpFilterDataContainer.key_ = System.Guid.NewGuid().ToString();
            tmpFilterDataContainer.readOnly_ = readOnly_;
            // The copy's name is the source name plus "1", for example "Default" becomes
            // "Default1"; repeated copies add another "1" each time.
            tmpFilterDataContainer.name_ = name_ + "1";
            // The copy always starts inactive, whatever the source's state.
            tmpFilterDataContainer.filterActivated_ = false;
            tmpFilterDataContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Side effect: a source profile with a null field list gets an empty list here, and
            // the copy then has no fields.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach (FilterDataFieldContainer fieldContainer in filterFieldsList_)
            {
                FilterDataFieldContainer tmpFilterDataFieldContainer = new FilterDataFieldContainer();
                tmpFilterDataFieldContainer.XMLValue = fieldContainer.XMLValue;
                tmpFilterDataFieldContainer.FieldName = fieldContainer.FieldName;
                tmpFilterDataFieldContainer.EnvironmentVariable = fieldContainer.EnvironmentVariable;
                tmpFilterDataFieldContainer.Checked = fieldContainer.Checked;
                tmpFilterDataContainer.filterFieldsList_.Add(tmpFilterDataFieldContainer);
            }
            return tmpFilterDataContainer;
        }
    }

}





namespace BELLERIA.GUI.Win.Journal.journal_viewD_FeatureMarketing__GENERATED
{
    using static BELLERIA.BLL.Common.EnvironmentHelper;

    /// <summary>
    /// One field value inside a filter profile: the field name, whether it is checked, its value as
    /// XML text, and an environment-variable setting.
    /// </summary>
    public class FilterDataFieldContainer
    {
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;
        /// <summary>
        /// Copied by FilterDataContainer.Copy but not changed by AddOrReplaceField.
        /// </summary>
        private EnvironmentVariableType environmentVariable_;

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
        /// Defaults are empty strings, false and None, so fields not set stay non-null when
        /// serialised.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = EnvironmentVariableType.None;
        }
    }
}
