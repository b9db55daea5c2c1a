/*
 * Defines a generated journal for the "viewFDGeneratorTaskMain" view and the XML-serializable
 * filter data its filter forms keep. JournalManager builds one IFDJournalParametersContainer on
 * first use and caches it. That container has every user action switched off, three columns
 * (creation date, name, creator) bound to the view, settings file names from LayoutHelper, and a
 * JournalFilter form. The form and control properties create a new window or control on each read
 * and hand it this manager or its container. FilterDataContainerList, FilterDataContainer and
 * FilterDataFieldContainer form a tree of named filters and per-field values that is written to
 * and read from XML with the root "CustomRoot".
 */
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED
{
    /// <summary>
    /// Класс JournalManager предоставляет методы для работы с журналом документов и отображения формы журнала.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Cached container, built once by the JournalParametersContainer getter and then only
        /// changed in place by the CallerID setter.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Both helpers are created with the code name plus callerID_ and supply the settings file
        /// names, so they are rebuilt whenever that suffix changes.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;

        public IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        public IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }

        public string DocumentType
        {
            get { return documentType_; }
        }

        /// <summary>
        /// Assigned only inside the JournalParametersContainer getter, so it stays null until that
        /// property has been read.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

        /// <summary>
        /// The setter reads JournalParametersContainer, so it builds the container on first use and
        /// needs manager_ to be set beforehand.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;

                // Example: first setting "A" builds the container with CodeName ending in "_A",
                // the test is false and nothing more runs; later setting "B" finds "_A" and
                // renames everything to end in "_B".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_;

                    layoutHelper_ = null;
                    // New helpers are built from the new code name so that the settings file names
                    // follow the caller.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The container's file names are reassigned here; otherwise it would keep
                    // pointing at the files of the earlier caller.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Lazily builds and caches the container; every later read returns the same instance and
        /// ignores later changes to callerID_ except those made through the CallerID setter.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // Reads manager_.SessionInfo, so a null manager_ gives a NullReferenceException
                // here.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED.JournalUserControl));

                // The business-layer journal manager supplies the base parameters that the GUI
                // container wraps together with guiManager_.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewFDGeneratorTaskMain__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every action flag is turned off, including refresh, so this journal is built
                // only for viewing.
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

                // Uses the current callerID_, so when the CallerID setter triggers this build the
                // suffix already matches and the setter skips its rebuild.
                journalParametersContainer_.CodeName = "journal_viewFDGeneratorTaskMain__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Генератор задание";

                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                //Заголовок колонки, полученный из ресурсов
                string strHeaderText = string.Empty;

                // Each header comes from the JournalUserControl resources; a null or whitespace
                // value, or any exception, falls back to the built-in Russian text.
                try { strHeaderText = resourceManager.GetString("journal_viewFDGeneratorTaskMain__GENERATED_CreationDate.HeaderText"); if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Дата создания"; } } catch (Exception exCol) { strHeaderText = "Дата создания"; }

                // The first argument is the column key that AddViewColumn below refers to; the
                // sort type decides how values are compared, here as dates.
                journalParametersContainer_.AddJournalColumn("CreationDate", strHeaderText, ColumnSortType.AsDate, true, false, string.Empty);

                try { strHeaderText = resourceManager.GetString("journal_viewFDGeneratorTaskMain__GENERATED_Name.HeaderText"); if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Название"; } } catch (Exception exCol) { strHeaderText = "Название"; }

                journalParametersContainer_.AddJournalColumn("Name", strHeaderText, ColumnSortType.AsString, true, false, string.Empty);

                try { strHeaderText = resourceManager.GetString("journal_viewFDGeneratorTaskMain__GENERATED_Creator.HeaderText"); if (string.IsNullOrWhiteSpace(strHeaderText)) { strHeaderText = "Создал"; } } catch (Exception exCol) { strHeaderText = "Создал"; }

                journalParametersContainer_.AddJournalColumn("Creator", strHeaderText, ColumnSortType.AsString, true, false, string.Empty);

                // No extra filter is attached to the source.
                IFDFilter filterExt = null;

                journalParametersContainer_.AddSource("viewFDGeneratorTaskMain", filterExt);

                // Each journal column key is mapped to the field of the same name in the
                // "viewFDGeneratorTaskMain" source.
                journalParametersContainer_.AddViewColumn("CreationDate", "viewFDGeneratorTaskMain", "CreationDate");
                journalParametersContainer_.AddViewColumn("Name", "viewFDGeneratorTaskMain", "Name");
                journalParametersContainer_.AddViewColumn("Creator", "viewFDGeneratorTaskMain", "Creator");

                // The filter form is initialised with the finished container, so it has to be
                // created after all columns and sources are added.
                JournalFilter journalForm = new JournalFilter();
                journalForm.Init(journalParametersContainer_);

                journalParametersContainer_.FilterForm = journalForm;

                return journalParametersContainer_;
            }
        }

        /// <summary>
        /// Stores the managers as given without checking them; the property getters below test for
        /// null instead.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Returns false and leaves the current managers unchanged if either argument is null.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        public void JournalFormShow()
        {
            // Returns quietly if either manager is missing, so no dialog is shown.
            if (manager_ == null || guiManager_ == null) return;

            // The JournalForm getter creates a new form on each read, so each call opens a new
            // modal window.
            System.Windows.Forms.Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }

        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                // The form receives this manager and reaches the container and other members
                // through it.
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);

                return journalForm;
            }
        }

        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl journalUserControl = new JournalUserControl();
                // BLLJournalManager is passed as it is, so it is null unless
                // JournalParametersContainer was read earlier.
                journalUserControl.Init(this, BLLJournalManager);

                return journalUserControl;
            }
        }

        public DialogResult JournalFilterFormShow()
        {
            // Abort stands for "not shown" when a manager is missing; otherwise the dialog's own
            // result is returned.
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;

            System.Windows.Forms.Form journalForm = this.JournalFilterForm;

            return journalForm.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterForm journalFilterForm = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container if it does not
                // exist yet.
                journalFilterForm.Init(this.JournalParametersContainer);

                return journalFilterForm;
            }
        }

        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
                // Uses the same cached container as the filter form, so both work on one set of
                // parameters.
                journalFilterUserControl.Init(this.JournalParametersContainer);

                return journalFilterUserControl;
            }
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Resources of this journal's own assembly, separate from the JournalUserControl
                // resources used for column headers.
                return BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }

    /// <summary>
    /// XmlInclude lists the nested types so that XmlSerializer knows them when it is built for this
    /// class.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        protected List<FilterDataContainer> filterList_ = null;

        public List<FilterDataContainer> FilterList
        {
            get
            {
                // Never returns null: a list is created on first read, also after the setter was
                // given null.
                if (filterList_ == null) filterList_ = new List<FilterDataContainer> { };
                return filterList_;
            }
            set
            {
                filterList_ = value;
            }
        }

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

        /// <summary>
        /// Returns null on any failure, such as malformed XML, a root other than "CustomRoot" or a
        /// null argument, which StringReader rejects.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                System.Xml.Serialization.XmlRootAttribute xmlRoot = new System.Xml.Serialization.XmlRootAttribute();
                // The root name must be the same as in GetSettings, or XML written there cannot be
                // read back here.
                xmlRoot.ElementName = "CustomRoot";

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FilterDataContainerList), xmlRoot);
                System.IO.StringReader stringReader = new System.IO.StringReader(settings);

                return (FilterDataContainerList)serializer.Deserialize(stringReader);
            }
            catch (Exception exc)
            {
            }

            return null;
        }

        public string GetSettings()
        {
            try
            {
                System.Xml.Serialization.XmlRootAttribute xmlRoot = new System.Xml.Serialization.XmlRootAttribute();
                xmlRoot.ElementName = "CustomRoot";

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FilterDataContainerList), xmlRoot);
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                // Serializes the whole list, including IsFilterActive and every filter with its
                // fields, under the "CustomRoot" element.
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
            catch (Exception excLoad)
            {
                // Failures are only written to the debug output; the caller sees an empty string.
                System.Diagnostics.Debug.WriteLine(excLoad.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Removes the first filter whose Key equals the argument and reports whether one was
        /// found; later duplicates remain.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool bDeleted = false;
            foreach (FilterDataContainer filterTmp in FilterList)
            {
                if (filterTmp.Key == Key2Delete)
                {
                    FilterList.Remove(filterTmp);
                    bDeleted = true;
                    // Leaving the loop right after Remove is needed, because continuing to
                    // enumerate a List after changing it throws InvalidOperationException.
                    break;
                }
            }
            return bDeleted;
        }
    }

    /// <summary>
    /// One saved filter: a key, a display name, flags and the list of per-field values.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;

        /// <summary>
        /// Unlike FilterList, this list is not created on read and can be null until
        /// AddOrReplaceField or Copy sets it.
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
        /// Updates the checked state and XML value of fields with this name, or appends a new field
        /// when none match.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer filterFieldData = new FilterDataFieldContainer();
            filterFieldData.Checked = Checked;
            filterFieldData.FieldName = Name;
            filterFieldData.XMLValue = XMLData;

            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer> { };
            bool fieldFinded = false;

            // The loop does not stop at the first match, so every field with the same name is
            // updated; EnvironmentVariable of those fields is kept.
            foreach (FilterDataFieldContainer fieldTmp in filterFieldsList_)
            {
                if (fieldTmp.FieldName == Name)
                {
                    fieldTmp.Checked = Checked;
                    fieldTmp.XMLValue = XMLData;
                    fieldFinded = true;
                }
            }

            if (!fieldFinded)
            {
                // A newly added field keeps the default EnvironmentVariable of None.
                filterFieldsList_.Add(filterFieldData);
            }
        }

        /// <summary>
        /// Makes a separate copy: each field is recreated, so changing the copy's fields does not
        /// change this filter.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer filterCloneData = new FilterDataContainer();
            // A new GUID gives the copy its own key, so DeleteByKey on the copy cannot remove the
            // source filter.
            filterCloneData.key_ = Guid.NewGuid().ToString();
            filterCloneData.readOnly_ = this.readOnly_;
            // Example: a filter named "Main" is copied as "Main1"; copying that gives "Main11".
            filterCloneData.name_ = this.name_ + "1";
            // The copy starts inactive whatever the state of the source.
            filterCloneData.filterActivated_ = false;
            filterCloneData.filterFieldsList_ = new List<FilterDataFieldContainer> { };

            // A null list on the source is replaced by an empty one, so this also changes the
            // source filter.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer> { };

            foreach (FilterDataFieldContainer fieldTmp in filterFieldsList_)
            {
                FilterDataFieldContainer filterFieldData = new FilterDataFieldContainer();
                filterFieldData.XMLValue = fieldTmp.XMLValue;
                filterFieldData.FieldName = fieldTmp.FieldName;
                filterFieldData.EnvironmentVariable = fieldTmp.EnvironmentVariable;
                filterFieldData.Checked = fieldTmp.Checked;

                filterCloneData.filterFieldsList_.Add(filterFieldData);
            }

            return filterCloneData;
        }
    }

    /// <summary>
    /// One field of a filter: the field name, whether it is checked, its value as XML text and an
    /// environment variable type.
    /// </summary>
    public class FilterDataFieldContainer
    {
        string fieldName_;
        bool checked_;
        string xmlValue_;
        EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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

        public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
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
        /// XmlSerializer uses this parameterless constructor, so members missing from the stored
        /// XML keep these defaults instead of null.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }
    }
}
