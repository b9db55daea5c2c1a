/*
 * Builds the Windows Forms side of a journal over the "viewSoftTaskMain" source, and stores saved
 * filter sets as XML. JournalManager holds a document manager and a GUI manager. It builds one
 * parameters container on first use (columns, source filter, layout file paths, filter form) and
 * caches it. It creates a new form or user control on every request and hands each one either
 * itself or that container. CallerID ties the container's code name and layout files to the
 * caller, and both paths that use it read manager_.SessionInfo, so manager_ must be non-null.
 * FilterDataContainerList, FilterDataContainer and FilterDataFieldContainer form a three-level
 * tree that XmlSerializer writes and reads under a "CustomRoot" element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED;
using System.ComponentModel;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED
{
    /// <summary>
    /// Each form or control getter creates a new view per call, while the parameters container is
    /// built once and reused. While either manager is null, the view getters return null,
    /// JournalFormShow does nothing and JournalFilterFormShow returns Abort.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        #region public BELLERIA.BLL.IDocumentManager Manager
        /// <summary>        
        /// Менеджер журнала
        /// </summary>   
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get { return manager_; }
            // Replacing the manager does not rebuild a container that was already built; its
            // layout paths still come from the previous manager's SessionInfo.
            set { manager_ = value; }
        }
        #endregion

        #region public BELLERIA.GUI.Win.IGUIManager GUIManager
        /// <summary>        
        /// GUI-менеджер
        /// </summary>   
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }
        #endregion

        #region public string DocumentType
        /// <summary>        
        /// Вид документа
        /// </summary>   
        public string DocumentType
        {
            // Read-only; documentType_ is assigned nowhere in this class, so it keeps its
            // empty-string initial value unless a derived class sets the protected field.
            get { return documentType_; }
        }
        #endregion

        #region public string CallerID
        /// <summary>        
        /// Уникальный идентификатор журнала
        /// </summary>   
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                // Stored before the container is touched, so a first build triggered by the check
                // below already uses the new ID and its suffix check then passes.
                callerID_ = value;
                // Reading JournalParametersContainer builds the container if needed. Example: a
                // container built while callerID_ was empty has a CodeName ending in
                // "_GENERATED_". Setting CallerID to "7" finds no "_7" suffix and rebuilds the
                // layout data; setting "7" again matches and changes nothing.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // Both layout helpers are recreated from the new code name, so the settings,
                    // extra-properties and filter-data file names below follow the caller;
                    // manager_ must be non-null here.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // Only the file paths in the cached container are updated; its columns,
                    // source, flags and filter form stay as first built.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }
        #endregion

        #region public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        /// <summary>
        /// Параметры журнала
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Built once per instance; later reads, including those from CallerID and from the
                // filter views, return this same object.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Both helpers are keyed by the journal code name plus callerID_ and rooted at the
                // session's layout path, so manager_ must already be set when this first runs.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));
                string s = string.Empty;

                s = @"SoftTask";
                // The business-layer journal manager is created here and nowhere else in this
                // class; the GUI container is then constructed from its parameters container
                // together with guiManager_.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every Allow flag is turned off for this journal: adding, opening, editing,
                // deleting, actions, filtering, reports, search, settings, drop and refresh.
                journalParametersContainer_.AllowAdd = false;
                journalParametersContainer_.AllowOpen = false;
                journalParametersContainer_.AllowEdit = false;
                journalParametersContainer_.AllowDelete = false;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = false;
                journalParametersContainer_.AllowReport = false;
                journalParametersContainer_.AllowSearch = false;
                journalParametersContainer_.AllowSettings = false;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = false;
                // The same prefix-plus-caller pattern that the CallerID setter tests by suffix, so
                // the two stay consistent.
                journalParametersContainer_.CodeName = "journal_viewSoftTaskMain_Zakrita_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "SoftTask:  'Закрыта'";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                string temp = string.Empty;
                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Performer.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Исполнитель";
                }
                catch { }
                // Ten columns are registered in this order, each with a key, a fixed header text
                // and a sort type: text for names and the two flags, numeric for Weight and
                // Sequence, and date for the two dates.
                journalParametersContainer_.AddJournalColumn(@"Performer", @"Исполнитель", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Кратко";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"Name", @"Кратко", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Weight.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Оценка, в баллах";
                }
                catch { }
                // Weight sorts as a number, so 10 comes after 9 rather than before 2, as it would
                // in a text sort.
                journalParametersContainer_.AddJournalColumn(@"Weight", @"Оценка, в баллах", ColumnSortType.AsNumeric, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Sequence.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"N";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"Sequence", @"N", ColumnSortType.AsNumeric, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Responsible.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Ответственный";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"Responsible", @"Ответственный", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_IsImportant.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Важно";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"IsImportant", @"Важно", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_Creator.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Инициатор";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"Creator", @"Инициатор", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_IsQuick.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Срочно";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"IsQuick", @"Срочно", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_DateOfCreation.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Дата";
                }
                catch { }
                // DateOfCreation and DateOfEnd sort as dates rather than as their text.
                journalParametersContainer_.AddJournalColumn(@"DateOfCreation", @"Дата", ColumnSortType.AsDate, true, false, string.Empty);

                try
                {
                    temp = resources.GetString(@"journal_viewSoftTaskMain_Zakrita_GENERATED_DateOfEnd.HeaderText");
                    if (string.IsNullOrWhiteSpace(temp))
                        temp = @"Нужно выполнить к сроку";
                }
                catch { }
                journalParametersContainer_.AddJournalColumn(@"DateOfEnd", @"Нужно выполнить к сроку", ColumnSortType.AsDate, true, false, string.Empty);

                IFDFilter filter = null;
                // A single source is registered with a simple filter that keeps only rows whose
                // Document_StatusID equals the fixed Guid. CreateSimpleFilter is passed null as
                // its starting filter, and its result is stored in filter as well as handed to
                // AddSource.
                journalParametersContainer_.AddSource("viewSoftTaskMain",
                filter = FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", FDFilter_operand.equal,
                    new System.Guid("09f6b1b7-f022-48f4-a4e6-a3130bf9a358")));

                // Each journal column key is bound to the field of the same name in the source
                // registered just above; the keys repeat those given to AddJournalColumn.
                journalParametersContainer_.AddViewColumn("Performer", "viewSoftTaskMain", "Performer");
                journalParametersContainer_.AddViewColumn("Name", "viewSoftTaskMain", "Name");
                journalParametersContainer_.AddViewColumn("Weight", "viewSoftTaskMain", "Weight");
                journalParametersContainer_.AddViewColumn("Sequence", "viewSoftTaskMain", "Sequence");
                journalParametersContainer_.AddViewColumn("Responsible", "viewSoftTaskMain", "Responsible");
                journalParametersContainer_.AddViewColumn("IsImportant", "viewSoftTaskMain", "IsImportant");
                journalParametersContainer_.AddViewColumn("Creator", "viewSoftTaskMain", "Creator");
                journalParametersContainer_.AddViewColumn("IsQuick", "viewSoftTaskMain", "IsQuick");
                journalParametersContainer_.AddViewColumn("DateOfCreation", "viewSoftTaskMain", "DateOfCreation");
                journalParametersContainer_.AddViewColumn("DateOfEnd", "viewSoftTaskMain", "DateOfEnd");

                // The filter form is created last, so Init receives a container with its columns,
                // source and view mapping already in place; the container then keeps that form.
                JournalFilter form = new JournalFilter();
                form.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = form;

                return journalParametersContainer_;
            }
        }
        #endregion

        #region protected fields

        /// <summary>
        /// Cached result of JournalParametersContainer; null until its first read.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Менеджер журнала
        /// </summary> 
        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        /// <summary>
        /// GUI-менеджер
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

        /// <summary>
        /// Вид документа
        /// </summary> 
        protected string documentType_ = string.Empty;

        /// <summary>
        /// Уникальный идентификатор журнала
        /// </summary>    
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Layout helpers for the journal layout and for its filter data. Both
        /// JournalParametersContainer and the CallerID setter create them, and they supply the
        /// three settings file names.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Set only on the first build in JournalParametersContainer, so it stays null until that
        /// property has been read.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        #endregion
        #region public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="guiManager"></param>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // No null check here, unlike Init; with a null argument every view getter below
            // returns null.
            manager_ = manager;
            guiManager_ = guiManager;
        }
        #endregion

        #region public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // If either argument is null, both existing references are left untouched and false is
            // returned.
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }
        #endregion

        #region public void JournalFormShow()
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;
            // A new journal form each time, shown modally; the call returns only when the dialog
            // closes.
            System.Windows.Forms.Form form = JournalForm;
            form.ShowDialog();
        }
        #endregion

        #region public System.Windows.Forms.Form JournalForm
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalForm journalForm
                    = new JournalForm();
                // Init receives this whole manager, unlike the filter views below, which receive
                // only the parameters container.
                journalForm.Init(this);
                return journalForm;
            }
        }
        #endregion

        #region public System.Windows.Forms.UserControl JournalUserControl
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalUserControl journalUserControl
                    = new JournalUserControl();
                // BLLJournalManager is passed as it stands; it is non-null only if
                // JournalParametersContainer has already been read on this instance.
                journalUserControl.Init(this, BLLJournalManager);
                return journalUserControl;
            }
        }
        #endregion

        #region public System.Windows.Forms.DialogResult JournalFilterFormShow()
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;
            System.Windows.Forms.Form form = JournalFilterForm;
            return form.ShowDialog();
        }
        #endregion

        #region public System.Windows.Forms.Form JournalFilterForm
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalFilterForm journalFilterForm
                    = new JournalFilterForm();
                // Reading JournalParametersContainer here builds it on first use, so opening the
                // filter form can be what triggers the build.
                journalFilterForm.Init(JournalParametersContainer);
                return journalFilterForm;
            }
        }
        #endregion

        #region public System.Windows.Forms.UserControl JournalFilterUserControl
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalFilterUserControl journalFilterUserControl
                    = new JournalFilterUserControl();
                // Receives the same cached container instance as the filter form and the journal
                // views.
                journalFilterUserControl.Init(JournalParametersContainer);
                return journalFilterUserControl;
            }
        }
        #endregion

        #region public System.Resources.ResourceManager JournalResourceManager
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Returns the resource manager of this project's Properties.Resources, not the
                // per-control resources read while building columns.
                return Properties.Resources.ResourceManager;
            }
        }
        #endregion
    }
    #region public class FilterDataContainerList
    /// <summary>
    /// XmlInclude lists the nested types so that XmlSerializer handles them when the list is
    /// written or read.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// Never returns null: a missing list, including one set to null through the setter, is
        /// replaced by a new empty list on the next read.
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get
            {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();
                return filterList_;
            }
            set { filterList_ = value; }
        }

        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        #region public static FilterDataContainerList LoadSettings(string settings)
        /// <summary>
        /// Deserializes XML such as GetSettings produces. Any failure, including null or malformed
        /// input or a root element other than CustomRoot, yields null instead of an exception, so
        /// callers must check the result.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                // The root attribute is built on every call but used only when the shared
                // serializer is first created; both methods create it with the same CustomRoot
                // root, so either may run first.
                XmlSerializer deserializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                System.IO.StringReader reader = new System.IO.StringReader(settings);
                return (FilterDataContainerList)deserializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region public string GetSettings()
        /// <summary>
        /// Serializes this list under a CustomRoot element. On failure the message goes to debug
        /// output and an empty string is returned, which LoadSettings would turn into null.
        /// </summary>
        public string GetSettings()
        {
            try
            {

                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                System.IO.StringWriter writer = new System.IO.StringWriter();
                serializer.Serialize(writer, this);

                return writer.ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Removes only the first container whose Key equals Key2Delete by ordinal string
        /// comparison and reports whether one was found; later containers with the same key stay in
        /// the list.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool result = false;

            foreach (FilterDataContainer container in FilterList)
            {
                if (container.Key == Key2Delete)
                {
                    FilterList.Remove(container);
                    result = true;
                    // Leaving the loop right after Remove is required, because continuing to
                    // enumerate a List that changed during foreach throws
                    // InvalidOperationException.
                    break;
                }
            }
            return result;
        }

        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;
    }
    #endregion

    #region public class FilterDataContainer
    /// <summary>
    /// One named filter set; its public read/write properties are what XmlSerializer stores for
    /// each entry of FilterDataContainerList.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        public string Key
        {
            get { return key_; }
            set { key_ = value; }
        }
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        public bool ReadOnly
        {
            get { return readOnly_; }
            set { readOnly_ = value; }
        }
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }

        /// <summary>
        /// Unlike FilterList, this getter can return null; AddOrReplaceField and Copy create the
        /// list when it is missing.
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }

        /// <summary>
        /// Updates every field already stored under Name, compared ordinally, or appends one new
        /// field when none matches. Example: with [A, B], a call for "B" overwrites B's Checked and
        /// XMLValue in place, and a call for "C" appends C, giving [A, B, C].
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            // Built up front but added only when no existing field matched. A new field keeps the
            // default EnvironmentVariable of None, and matched fields keep the value they already
            // had.
            FilterDataFieldContainer fdfContainer = new FilterDataFieldContainer();
            fdfContainer.Checked = Checked;
            fdfContainer.FieldName = Name;
            fdfContainer.XMLValue = XMLData;

            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
            bool isAdded = false;
            // There is no break, so if the list holds duplicate names, all of them receive the new
            // values.
            foreach (FilterDataFieldContainer container in filterFieldsList_)
            {
                if (container.FieldName == Name)
                {
                    container.Checked = Checked;
                    container.XMLValue = XMLData;
                    isAdded = true;
                }
            }
            if (!isAdded)
            {
                filterFieldsList_.Add(fdfContainer);
            }
        }

        /// <summary>
        /// Deep copy for a new filter set. It gets a fresh Guid key and the name with "1" appended
        /// ("Default" becomes "Default1"). ReadOnly is kept and activation is cleared. Every field
        /// is duplicated, so edits to the copy's fields leave the source's fields alone.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer result = new FilterDataContainer();
            result.key_ = System.Guid.NewGuid().ToString();
            result.readOnly_ = this.readOnly_;
            result.name_ = this.name_ + "1";
            result.filterActivated_ = false;
            result.filterFieldsList_ = new List<FilterDataFieldContainer>();
            // Side effect on the source: if it has no field list, it gets an empty one, so both
            // objects end up with non-null lists.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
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

        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    }
    #endregion

    #region public class FilterDataFieldContainer
    /// <summary>
    /// XmlSerializer needs the public parameterless constructor below. It also fixes the values
    /// that a freshly deserialized field keeps when its XML lacks an element, and the values a new
    /// field starts from.
    /// </summary>
    public class FilterDataFieldContainer
    {
        #region public string FieldName
        private string fieldName_;
        public string FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }
        #endregion

        #region public bool Checked       
        private bool checked_;
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }
        #endregion

        #region public string XMLValue        
        private string xmlValue_;
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }
        #endregion

        #region public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable     
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }
        #endregion

        #region public FilterDataFieldContainer()
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            // None is only the starting value; Copy carries over whatever value a field holds,
            // while AddOrReplaceField never sets it.
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
        #endregion
    }
    #endregion

}
